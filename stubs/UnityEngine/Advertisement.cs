// A stand-in for the Unity Ads service, not the service: it shows no ad and tells that one was asked for.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported { get { return true; } }

        public static void Initialize(string appId)
        {
        }

        public static void Show()
        {
            Engine.output.WriteLine("ad");
        }
    }
}

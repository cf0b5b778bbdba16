/*
 * Shows a paged mission picker with Unity's immediate-mode GUI. The index i picks which
 * full-screen mission picture is drawn, arrow buttons step it, and Update pulls it back into 0..4
 * on the next frame. Page 0 is always playable and loads build index 2. Pages 1 and 2 load indexes
 * 3 and 4 only once PlayerPrefs holds "true" under "level1cleared" or "level2cleared"; otherwise
 * they draw the lock icon. Button clicks sound only when "SoundOn" holds exactly "True".
 */
using UnityEngine;
using System.Collections;

public class SelectLevel : MonoBehaviour {
	
	
    private float SW = Screen.width;
    private float SH = Screen.height;
    public AudioClip buttonClick;
	public Texture mission1;
    public Texture mission2;	
	public Texture mission3;
	public Texture mission4;
	public Texture mission5;
    public Texture mission6;
    
 int i;
	
	public Texture lockLevel;
	public Texture PreText;
	public Texture nextText;
	public GUISkin gamelevelsSkins;
	
	
	// Use this for initialization
	void Start () 
	{
		
		
        
	}
    /// <summary>
    /// Starts the activity indicator and a one-second wait coroutine; callers request the scene
    /// load right after, so the wait does not hold the load back.
    /// </summary>
    void  Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        StartCoroutine(DoSomething());
    }
    IEnumerator DoSomething()
    {
        yield return new WaitForSeconds(1f);
    }
	
	// Update is called once per frame
void Update () 
{
	print(i);
	// Clamping runs here rather than at the click, so a value one past either end lasts until the
	// next frame.
	if(i<0)
	{
		i = 0;
	}
	
	if(i>4)
	{
		i = 4;
	}

	
	
}
	
void OnGUI()
{
	GUI.skin = gamelevelsSkins;
	
	
	
	
	
	// Pages 3 to 5 show only the mission picture under a lock icon and offer no play button.
	if(i == 3)
	{
       GUI.DrawTexture (new Rect(SW * .00f, SH * .00f, SW, SH), mission4);
		 GUI.DrawTexture (new Rect(SW * .47f, SH * .40f, SW*.08f, SH* .13f), lockLevel);
	}
	
	if(i == 4)
	{
        GUI.DrawTexture (new Rect(SW * .00f, SH * .00f, SW, SH), mission5);
		 GUI.DrawTexture (new Rect(SW * .47f, SH * .40f, SW*.08f, SH* .13f), lockLevel);
	}
	
	if(i == 5)
	{
        GUI.DrawTexture (new Rect(SW * .00f, SH * .00f, SW, SH), mission6);
		 GUI.DrawTexture (new Rect(SW * .47f, SH * .40f, SW*.08f, SH* .13f), lockLevel);
	}
	
	if(i == 0)
	{

        GUI.DrawTexture (new Rect(SW * .00f, SH * .00f, SW, SH), mission1);
		
		// The play button sits top right with style 7; page 0 loads without checking any cleared
		// flag.
		if(GUI.Button (new Rect(SW * .87f, SH * .00f, SW*.1f, SH* .14f) , "" , gamelevelsSkins.customStyles[7]))
		{
			if(PlayerPrefs.GetString("SoundOn")=="True")
			    {
			GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			    }
			Load();
			Application.LoadLevel(2);
			
		}
	}
	// The next-page arrow (style 1) is on the right edge, and the previous arrow below is on the
	// left with style 2. Both are drawn after the page picture, so they appear over it.
	if(GUI.Button (new Rect(SW * .87f, SH * .33f, SW*.1f, SH* .23f) , "" , gamelevelsSkins.customStyles[1]))
	{
		            if(PlayerPrefs.GetString("SoundOn")=="True")
			    {
		  GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
		            }
		i++;
	}
	
	if(GUI.Button (new Rect(SW * .03f, SH * .33f, SW*.1f, SH* .23f) , "" , gamelevelsSkins.customStyles[2]))
	{
		            if(PlayerPrefs.GetString("SoundOn")=="True")
			    {
		  GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
		            }
		i--;
	}
	if(i == 1)
	{
            // String comparison is exact, so the flag must be lowercase "true", unlike the "True"
            // expected for SoundOn.
            if (PlayerPrefs.GetString("level1cleared") == "true")
            {


                GUI.DrawTexture(new Rect(SW * .00f, SH * .00f, SW, SH), mission2);

                if (GUI.Button(new Rect(SW * .87f, SH * .00f, SW * .1f, SH * .14f), "", gamelevelsSkins.customStyles[7]))
                {
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                    }
                    Load();
                    Application.LoadLevel(3);

                }

                print("unlocked");

            }
            else
            {

                GUI.DrawTexture(new Rect(SW * .00f, SH * .00f, SW, SH), mission2);
                GUI.DrawTexture(new Rect(SW * .47f, SH * .40f, SW * .08f, SH * .13f), lockLevel);
                print("locked");
            }
	}
	
	if(i == 2)
	{
            if (PlayerPrefs.GetString("level2cleared") == "true")
            {


                GUI.DrawTexture(new Rect(SW * .00f, SH * .00f, SW, SH), mission3);

                if (GUI.Button(new Rect(SW * .87f, SH * .00f, SW * .1f, SH * .14f), "", gamelevelsSkins.customStyles[7]))
                {
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                    }
                    Load();
                    Application.LoadLevel(4);

                }

                print("unlocked");

            }
            else
            {

                GUI.DrawTexture(new Rect(SW * .00f, SH * .00f, SW, SH), mission3);
                GUI.DrawTexture(new Rect(SW * .47f, SH * .40f, SW * .08f, SH * .13f), lockLevel);
                print("locked");
            }
	}
	
	
	
	// The back button, top left, returns to build index 0 without the activity indicator.
	if(GUI.Button (new Rect(SW * .007f, SH * .01f, SW*.1f, SH* .1f) , "" , gamelevelsSkins.customStyles[5]))
		{
		            if(PlayerPrefs.GetString("SoundOn")=="True")
			    {
			GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
		            }
			Application.LoadLevel(0);
		}

}

}

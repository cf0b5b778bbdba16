// The start: plays the engine's part over the stand-in in stubs/UnityEngine. It builds the scenes by
// build index, fills the inspector's fields with blank placeholders, runs frames from the commands
// on standard input, and prints the screen after each command.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    const string usage = "commands: frame | click X Y | key Escape | hit OBJECT TAG | wait SECONDS | load N";
    /// <summary>
    /// Set once by Start and read by BuildScene each time scene 1 is built, so a later "load 1"
    /// rebuilds the same kind of picker.
    /// </summary>
    static bool selectLevel;

    public static void Main(string[] args)
    {
        // The word SelectLevel anywhere among the arguments picks the SelectLevel picker;
        // otherwise SelectLevel1 is built.
        Start(args.Contains("SelectLevel"), Console.Out);
        string line;
        // Commands run until standard input ends, when ReadLine gives null.
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>Boots the engine into scene 1, the level picker (SelectLevel when asked for, else SelectLevel1).</summary>
    public static void Start(bool useSelectLevel, TextWriter writer)
    {
        selectLevel = useSelectLevel;
        Engine.Boot(BuildScene, writer, 1);
        PrintScreen();
    }

    public static void Run(string line)
    {
        // Runs of spaces are dropped, so "click  10 10" still has three words; a blank line has
        // none and gets the usage text.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        float x = 0, y = 0;
        int level;
        // Only three-word commands look up an object, taking the first active one with exactly
        // that name; script holders are named after their type, so "hit Triger car" finds the
        // Triger script's object.
        GameObject target = words.Length == 3 ? Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == words[1]) : null;
        if (command == "frame" && words.Length == 1)
        {
            Engine.Frame(null, null);
        }
        else if (command == "click" && words.Length == 3 && Number(words[1], out x) && Number(words[2], out y))
        {
            Engine.Frame(new Vector2(x, y), null);
        }
        else if (command == "key" && words.Length == 2 && words[1] == "Escape")
        {
            Engine.Frame(null, KeyCode.Escape);
        }
        else if (command == "hit" && target != null)
        {
            Hit(target, words[2]);
            Engine.Frame(null, null);
        }
        else if (command == "wait" && words.Length == 2 && Number(words[1], out x))
        {
            // Runs round(seconds / frameTime) frames, so "wait 1" runs 30 and "wait 7" runs 210;
            // while timeScale is 0 these frames pass no game time, so timers do not come due. A
            // zero or negative wait runs no frame but still prints the screen.
            for (int frame = 0; frame < Math.Round(x / Engine.frameTime); frame++)
            {
                Engine.Frame(null, null);
            }
        }
        else if (command == "load" && words.Length == 2 && int.TryParse(words[1], out level))
        {
            // LoadLevel only marks the level as pending; the frame that follows runs the current
            // scene once and then loads the new one, and the load runs the new scene's first frame
            // itself.
            Application.LoadLevel(level);
            Engine.Frame(null, null);
        }
        else
        {
            Engine.output.WriteLine(usage);
            // A bad command returns before printing, so its only output is the usage line.
            return;
        }
        PrintScreen();
    }

    static bool Number(string word, out float value)
    {
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    /// <summary>0 is the main menu (empty), 1 the level picker, 2 to 8 a level.</summary>
    static void BuildScene(int level)
    {
        // Scene 0 and any index outside 1 to 8 build no objects.
        if (level == 1)
        {
            GameObject picker = new GameObject("LevelPicker");
            picker.AddComponent<AudioSource>();
            Fill(selectLevel ? picker.AddComponent<SelectLevel>() : picker.AddComponent<SelectLevel1>(), false);
        }
        else if (level >= 2 && level <= 8)
        {
            Fill(Script<GamePlay>(), false);
            // The Triger script's GameObject fields are taken out of the scene, so they serve only
            // as templates to copy; the other scripts' fields stay as live scene objects.
            Fill(Script<Triger>(), true);
            Fill(Script<Triger2>(), false);
        }
    }

    static MonoBehaviour Script<T>() where T : MonoBehaviour, new()
    {
        // Each script gets its own holder, with an AudioSource added first, so the script finds a
        // sound source on its object.
        GameObject holder = new GameObject(typeof(T).Name);
        holder.AddComponent<AudioSource>();
        return holder.AddComponent<T>();
    }

    /// <summary>The inspector: each asset field left null gets a blank placeholder named after the field.</summary>
    static void Fill(MonoBehaviour script, bool prefabs)
    {
        // Only public instance fields are filled; a field that already holds a value, including
        // any boxed number, is kept, and fields of other types are left as they are.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            if (field.GetValue(script) != null)
            {
                continue;
            }
            if (type == typeof(GameObject))
            {
                GameObject placeholder = new GameObject(field.Name);
                if (prefabs)
                {
                    // The GameObject constructor always adds the object to the scene, so the
                    // removal has to follow it.
                    Engine.objects.Remove(placeholder);
                }
                field.SetValue(script, placeholder);
            }
            else if (type == typeof(GUISkin))
            {
                // Eight styles, indices 0 to 7, each named after its slot, which is the name
                // GUI.Button prints, e.g. "button customStyles[2]".
                GUIStyle[] styles = Enumerable.Range(0, 8).Select(i => new GUIStyle { name = "customStyles[" + i + "]" }).ToArray();
                field.SetValue(script, new GUISkin { name = field.Name, customStyles = styles });
            }
            else if (type == typeof(Texture) || type == typeof(AudioClip) || type == typeof(AnimationClip))
            {
                // Each of these three types is made through its parameterless constructor.
                UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
                asset.name = field.Name;
                field.SetValue(script, asset);
            }
        }
    }

    /// <summary>A new object tagged tag enters target's trigger; a man is built like the game's enemy prefabs.</summary>
    static void Hit(GameObject target, string tag)
    {
        // The object is named after its tag and joins the scene, so it is printed, e.g. "object
        // man1 [man1] 0.0 0.0 0.0", until something removes it.
        GameObject other = new GameObject(tag);
        other.tag = tag;
        Collider collider = other.AddComponent<Collider>();
        // A trigger collider is not printed as solid.
        collider.isTrigger = true;
        if (tag.StartsWith("man"))
        {
            other.AddComponent<Rigidbody>();
            other.AddComponent<Animation>();
            other.AddComponent<activator>();
            other.AddComponent<MarineTroopHitDownToRun>();
        }
        // No physics runs; OnTriggerEnter goes straight to each script on the target.
        Engine.Trigger(target, collider);
    }

    static void PrintScreen()
    {
        // The screen holds only the last frame's draws, since each frame clears it first.
        foreach (string draw in Engine.screen)
        {
            Engine.output.WriteLine(draw);
        }
        // Inactive objects and those taken out of the scene, such as the Triger templates, are not
        // printed.
        foreach (GameObject shown in Engine.objects.Where(o => o.activeSelf))
        {
            Vector3 p = shown.transform.position;
            Engine.output.WriteLine(string.Format(CultureInfo.InvariantCulture, "object {0} [{1}] {2:0.0} {3:0.0} {4:0.0}", shown.name, shown.tag, p.x, p.y, p.z));
            foreach (Component part in shown.GetComponents<Component>())
            {
                // A line is printed only for a state that differs from the component's default,
                // except a TextMesh, which always shows its text and alpha.
                if (part is Collider collider && !collider.isTrigger)
                    Engine.output.WriteLine("  Collider solid");
                if (part is Rigidbody body && body.constraints != RigidbodyConstraints.None)
                    Engine.output.WriteLine("  Rigidbody " + body.constraints);
                if (part is Animation animation && animation.playing != null)
                    Engine.output.WriteLine("  Animation " + animation.playing);
                if (part is TextMesh text)
                    Engine.output.WriteLine(string.Format(CultureInfo.InvariantCulture, "  TextMesh {0} {1:0.00}", text.text, text.color.a));
                if (part is MonoBehaviour script && !script.enabled)
                    Engine.output.WriteLine("  " + script.GetType().Name + " off");
            }
        }
    }
}

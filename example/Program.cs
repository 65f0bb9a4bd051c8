// The host's part, as the engine would do it: loads the three scenes, runs the frames and reads a
// player's commands from standard input, one a line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Program.Boot hands these builders to Engine.Boot in the order MainMenu, Game, Shop, so build
/// index 1 is Game; ContinueButton and the shop's BackButton use that index. Each builder runs
/// inside Engine.Frame after the previous scene's objects are cleared, and each object it makes
/// joins the new scene at once.
/// </summary>
public static class Program
{
    /// <summary>
    /// Printed for an unknown or blank command, and by the catch below when a word is missing or a
    /// number does not parse.
    /// </summary>
    const string Usage = "commands: click NAME | slide NAME VALUE | wait SECONDS | hit NAME NAME SPEED | show";

    public static void Main()
    {
        Boot();
        string line;
        // The flag is checked before each read, so once a script calls Application.Quit the
        // remaining input lines are left unread; end of input also ends the loop.
        while(!Engine.quitting && (line = Console.ReadLine()) != null){
            Run(line);
        }
        // The engine writes the save when the program ends.
        PlayerPrefs.Save();
    }

    public static void Boot()
    {
        Engine.Boot(("MainMenu", Scenes.MainMenu), ("Game", Scenes.Game), ("Shop", Scenes.Shop));
    }

    /// <summary>
    /// Only active objects of the loaded scene can match, since prefabs are kept out of
    /// Engine.objects; when two match, the one created first wins.
    /// </summary>
    public static GameObject Find(string name)
    {
        return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
    }

    public static void Run(string line)
    {
        // A blank line gives no words, which the switch turns into "" and so into the usage text.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Only a missing word (IndexOutOfRangeException) or a bad number (FormatException) becomes
        // the usage text; any other exception reaches the caller.
        try{
            switch(words.Length == 0 ? "" : words[0]){
                case "click":
                    Click(words[1]);
                    break;
                case "slide":
                    Slide(words[1], Number(words[2]));
                    break;
                case "wait":
                    // Seconds become whole frames of Engine.step: wait 1 gives 1 / 0.02 = 50
                    // frames, and wait 0.1 gives 5.
                    double frames = Math.Round(Number(words[1]) / Engine.step);
                    for(int i = 0; i < frames && !Engine.quitting; i++){
                        Engine.Frame();
                    }
                    break;
                case "hit":
                    Hit(words[1], words[2], Number(words[3]));
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.WriteLine(Usage);
                    break;
            }
        }
        catch(Exception e) when (e is IndexOutOfRangeException || e is FormatException){
            Console.WriteLine(Usage);
        }
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static void Click(string name)
    {
        // This is null both when no active object has the name and when that object has no Button.
        Button button = Find(name)?.GetComponent<Button>();
        if(button == null){
            Console.WriteLine("no active button " + name);
            return;
        }
        if(!button.interactable){
            Console.WriteLine(name + " is not interactable");
            return;
        }
        button.onClick.Invoke();
        // One frame follows, so that anything the listeners asked for, such as a scene load or a
        // new object's Start, takes effect before the next command.
        Engine.Frame();
    }

    static void Slide(string name, float value)
    {
        Slider slider = Find(name)?.GetComponent<Slider>();
        if(slider == null || !slider.interactable){
            Console.WriteLine("no interactable slider " + name);
            return;
        }
        // This goes through the stub's setter, so onValueChanged runs only if the value differs
        // from the current one.
        slider.value = value;
        Engine.Frame();
    }

    // The physics stand-in: both objects' scripts hear of the collision.
    static void Hit(string first, string second, float speed)
    {
        GameObject a = Find(first);
        GameObject b = Find(second);
        if(a == null || b == null){
            Console.WriteLine("no active object " + (a == null ? first : second));
            return;
        }
        // Only a speed is given, so both sides get the same upward relative velocity, whose
        // magnitude is the speed (5.5 gives 5.5).
        Vector3 velocity = new Vector3(0, speed, 0);
        // Each side's Collision names the other object.
        a.SendMessage("OnCollisionEnter", new Collision(b, velocity));
        b.SendMessage("OnCollisionEnter", new Collision(a, velocity));
        Engine.Frame();
    }

    static void Show()
    {
        // Objects print in Engine.objects order, which is their creation order within the loaded
        // scene.
        foreach(GameObject o in Engine.objects){
            if(!o.activeInHierarchy){
                continue;
            }
            string line = o.name + " " + o.transform.position;
            // Angles read back between 0 and 360, so a zero magnitude means there is no rotation
            // at all.
            if(o.transform.eulerAngles.magnitude != 0){
                line += " rotation " + o.transform.eulerAngles;
            }
            Text text = o.GetComponent<Text>();
            if(text != null){
                line += " \"" + text.text + "\"";
            }
            Button button = o.GetComponent<Button>();
            if(button != null){
                line += button.interactable ? " on" : " off";
            }
            Slider slider = o.GetComponent<Slider>();
            if(slider != null){
                // Invariant culture keeps a dot as the decimal separator whatever the machine's
                // locale.
                line += (slider.interactable ? " on" : " off") + " value " + slider.value.ToString(CultureInfo.InvariantCulture);
            }
            Light light = o.GetComponent<Light>();
            if(light != null){
                line += " intensity " + light.intensity.ToString(CultureInfo.InvariantCulture);
            }
            Console.WriteLine(line);
        }
    }
}

// The start: does Unity's part for the game. It builds the scenes, loads SampleScene and runs
// the frames, reading the player's actions from standard input, one a line:
//   press NAME (or press Parent/NAME)   a tap on the active button
//   drag DX                             a finger moved DX pixels sideways during one frame
//   key NAME                            a key pressed for one frame (space)
//   wait SECONDS                        the game runs that long
//   show                                what the screen shows
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

Commands.Begin();
for (string line; (line = Console.ReadLine()) != null;) Commands.Do(line);

public static class Commands
{
    /// <summary>Registers the scenes, loads SampleScene and runs its first frame.</summary>
    public static void Begin()
    {
        Scenes.Register();
        SceneManager.LoadScene("SampleScene");
        Engine.Step();
        Engine.Step();
    }

    public static void Do(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "press":
                // A tap reaches the buttons once the frame's Start calls have run.
                Engine.Step();
                Button button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == arg || b.transform.parent?.gameObject.name + "/" + b.gameObject.name == arg);
                if (button == null) Console.WriteLine("no active button " + arg);
                else button.onClick.Invoke();
                break;
            case "drag":
                Input.Drag(float.Parse(arg, CultureInfo.InvariantCulture));
                Engine.Step();
                break;
            case "key":
                Input.PressKey(arg);
                Engine.Step();
                break;
            case "wait":
                Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
                break;
            case "show":
                foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
                {
                    GameObject g = t.gameObject;
                    Sprite sprite = g.GetComponent<SpriteRenderer>()?.sprite ?? g.GetComponent<Image>()?.sprite;
                    string text = g.GetComponent<Text>()?.text ?? g.GetComponent<TMP_Text>()?.text;
                    Console.WriteLine(g.name + " [" + g.tag + "] " + t.position + (sprite != null ? " sprite " + sprite.name : "") + (text != null ? " text \"" + text + "\"" : ""));
                }
                break;
            default:
                Console.WriteLine("commands: press NAME, drag DX, key NAME, wait SECONDS, show");
                break;
        }
    }
}

// Does the Unity player's part for the scripts in src/Assets/Scripts: builds each scene in code and
// wires the script's fields, runs Start (as a coroutine where it yields) and Update every frame,
// loads the level that Application.LoadLevel asks for, and clicks the buttons typed on standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
    public string scene;
    public MonoBehaviour script; // the scene's script: its public methods are the buttons
    public List<GameObject> objects = new List<GameObject>();
    IEnumerator routine; // Start, where it runs as a coroutine
    float wait; // seconds before the coroutine goes on

    public static void Main()
    {
        Player player = new Player();
        player.Load("MainMenu");
        // Reading on a task keeps frames running while no line has been typed, so counters and
        // coroutines go on between clicks.
        Task<string> input = Task.Run(Console.ReadLine);
        string shown = null;
        DateTime next = DateTime.Now;

        while (!Application.quit)
        {
            string button = null;
            if (input.IsCompleted)
            {
                button = input.Result;
                if (button == null)
                {
                    break; // the input has ended
                }
                input = Task.Run(Console.ReadLine);
            }

            // Every pass counts as 0.1 s of game time, whatever time really passed; the 100 ms
            // sleep keeps the two roughly in step.
            player.Frame(0.1f, button);

            // the screen after every click, and whenever it changes, at most once a second
            string screen = player.Screen();
            // A click always prints, even when the screen stays the same.
            if (button != null || (screen != shown && DateTime.Now >= next))
            {
                Console.WriteLine(screen);
                shown = screen;
                next = DateTime.Now.AddSeconds(1);
            }
            Thread.Sleep(100);
        }
    }

    public void Load(string name)
    {
        scene = name;
        // Objects of the last scene are dropped so Screen shows only the new one.
        objects.Clear();
        Time.timeSinceLevelLoad = 0;

        GameObject holder = Add(name);
        script = name switch
        {
            "MainMenu" => holder.AddComponent<MainMenu>(),
            "Create" => holder.AddComponent<Beatz>(),
            "Rap" => holder.AddComponent<Rap>(),
            _ => throw new ArgumentException("No scene " + name)
        };
        // Added to the holder, so Rap's GetComponent<AudioSource> finds it and Screen lists it
        // under the scene's name.
        if (script is Rap)
        {
            holder.AddComponent<AudioSource>(); // the take that Rap.Start records into
        }

        // each field gets an object of its own, named after it; the beats have no clip
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Add(field.Name));
            }
            else if (field.FieldType == typeof(AudioSource))
            {
                field.SetValue(script, Add(field.Name).AddComponent<AudioSource>());
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, Add(field.Name).AddComponent<Text>());
            }
        }

        // A void Start gives null here, as does a missing one, so only a yielding Start becomes a
        // coroutine.
        routine = Method("Start")?.Invoke(script, null) as IEnumerator;
        wait = 0;
        // Runs Start up to its first yield at once.
        Resume();
    }

    // one frame of the given seconds, with the button clicked in it, if any
    public void Frame(float seconds, string button = null)
    {
        Time.timeSinceLevelLoad += seconds;
        // DeclaredOnly keeps inherited methods from counting as buttons; an unknown one is
        // reported, not thrown.
        if (button != null && Method(button) == null)
        {
            Console.WriteLine("No button " + button);
        }
        else if (button != null)
        {
            Method(button).Invoke(script, null);
        }
        Method("Update")?.Invoke(script, null);
        // With WaitForSeconds(1), one Frame(1) brings wait to 0 and the coroutine goes on in that
        // frame.
        wait -= seconds;
        Resume();

        // The level loads only after the whole frame, so this frame's Update still ran in the old
        // scene. The request is cleared before Load, so a LoadLevel in the new Start waits for the
        // next frame.
        if (Application.levelToLoad != null)
        {
            string level = Application.levelToLoad;
            Application.levelToLoad = null;
            Load(level);
        }
    }

    // the scene's name, its active objects, the texts they show and the sources that play
    public string Screen()
    {
        string screen = scene + ":";
        foreach (GameObject item in objects)
        {
            if (!item.activeSelf)
            {
                continue;
            }
            // An object with no components shows by name alone; the scene's holder shows only
            // through a playing source.
            if (item.components.Count == 0)
            {
                screen += " " + item.name;
            }
            foreach (Component component in item.components)
            {
                if (component is Text text)
                {
                    screen += " " + item.name + " \"" + text.text + "\"";
                }
                else if (component is AudioSource source && source.isPlaying)
                {
                    screen += " " + item.name + " plays";
                    if (source.clip != null)
                    {
                        screen += " (" + source.clip.name + ", " + source.clip.length + " s)";
                    }
                }
            }
        }
        return screen;
    }

    GameObject Add(string name)
    {
        GameObject item = new GameObject(name);
        objects.Add(item);
        return item;
    }

    // a public method of the scene's script, as a button or Unity names it
    MethodInfo Method(string name)
    {
        return script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
    }

    // runs the coroutine on to its next WaitForSeconds once the last one has passed
    void Resume()
    {
        if (routine != null && wait <= 0)
        {
            if (routine.MoveNext())
            {
                // A yield of anything else gives 0, so the coroutine goes on in the next frame.
                wait = (routine.Current as WaitForSeconds)?.seconds ?? 0;
            }
            else
            {
                routine = null;
            }
        }
    }
}

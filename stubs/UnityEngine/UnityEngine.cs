// Stand-in for the Unity engine, which can't run here: only the members that the scripts in
// src/Assets/Scripts call, and the plain fields that example/Player.cs and the tests read and set.
// There is no sound device or microphone: a source that plays and a microphone that records are
// only marked.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            // Components start empty, unlike Unity, where a new GameObject always has a Transform.
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; set; }

        public T GetComponent<T>()
        {
            foreach (Component component in gameObject.components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class AudioClip
    {
        public string name;
        public float length; // seconds
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public static class Microphone
    {
        public static bool recording;

        // the recording's clip, named after the device (null: the default one) and lengthSec long
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            recording = true;
            return new AudioClip { name = deviceName ?? "Microphone", length = lengthSec };
        }

        public static void End(string deviceName)
        {
            recording = false;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> strings = new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            strings[key] = value;
        }

        public static string GetString(string key)
        {
            return strings.TryGetValue(key, out string value) ? value : string.Empty;
        }
    }

    public static class Application
    {
        public static string levelToLoad; // asked for by LoadLevel, loaded by the player
        public static bool quit;

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }

        public static void Quit()
        {
            quit = true;
        }

        // no mail client here: the URL goes to standard output, as the system's URL handler gets it
        public static void OpenURL(string url)
        {
            Console.WriteLine(url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        /// <summary>
        /// A settable field here; in Unity this is a read-only property.
        /// </summary>
        public static float timeSinceLevelLoad;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

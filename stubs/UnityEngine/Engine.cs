// Stand-in for the Unity engine: not Unity. Values, input, saved preferences, levels and the movie player.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }

        // True in the Updates of the one frame after the key is pressed.
        public static bool GetKeyDown(KeyCode key)
        {
            return key == KeyCode.Escape && Host.escape;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Kept in PlayerPrefs.txt in the working directory, written at each change and read at first use.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FileName))
                    {
                        foreach (var line in File.ReadAllLines(FileName))
                        {
                            var cut = line.LastIndexOf('\t');
                            values[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1));
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(FileName, values.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // The level is loaded at the end of the frame.
        public static void LoadLevel(int index)
        {
            Host.load = index;
        }

        public static void Quit()
        {
            foreach (var script in Host.Scripts())
            {
                script.Send("OnApplicationQuit");
            }
            Host.HasQuit = true;
        }
    }

    // Stands in for the device's movie player.
    public static class Handheld
    {
        public static void PlayFullScreenMovie(string path)
        {
            Console.WriteLine("movie: " + path);
        }
    }
}

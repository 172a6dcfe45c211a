// Stand-ins for Unity's assets and Resources: text assets come from the files under src/Resources/
// (copied beside the program); any other asset is a blank placeholder named after its path.
// AudioSource stands in for the audio device: it prints what it plays.
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("[sound] " + (clip == null ? "(none)" : clip.name));
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string stem = Path.GetFileName(path);
            if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)) && Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, stem + ".*"))
                    return new TextAsset { name = stem, text = File.ReadAllText(file) };
            }
            if (systemTypeInstance == typeof(TextAsset) || typeof(Component).IsAssignableFrom(systemTypeInstance) || systemTypeInstance == typeof(GameObject))
                return null;
            Object placeholder = (Object)Activator.CreateInstance(systemTypeInstance, true);
            placeholder.name = path;
            return placeholder;
        }
    }
}

// Stand-in for the Unity engine (UnityEngine.AssetBundle): loading placeholder bundles. Written for this project; no real art.
// A placeholder bundle is a UTF-8 text file, one asset per line: "<Type> <name> [<width> <height>]", Type Sprite or
// Texture2D; the size gives Sprite.rect (default 0 x 0) with the pivot at its centre. Empty lines and lines starting
// with '#' are skipped, so a scene bundle may hold only a comment.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public partial class AssetBundle
    {
        static readonly HashSet<string> loadedFiles = new HashSet<string>();

        string file;
        readonly List<Object> assets = new List<Object>();

        public static AssetBundle LoadFromFile(string path)
        {
            string full = Path.GetFullPath(path);
            if (!File.Exists(full))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            if (loadedFiles.Contains(full))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            AssetBundle bundle = new AssetBundle { file = full, name = Path.GetFileName(full) };
            foreach (string raw in File.ReadAllLines(full))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                float width = parts.Length > 3 ? float.Parse(parts[2]) : 0f;
                float height = parts.Length > 3 ? float.Parse(parts[3]) : 0f;
                switch (parts.Length > 1 ? parts[0] : string.Empty)
                {
                    case "Sprite":
                        bundle.assets.Add(new Sprite { name = parts[1], rect = new Rect(0, 0, width, height), pivot = new Vector2(width / 2f, height / 2f) });
                        break;
                    case "Texture2D":
                        bundle.assets.Add(new Texture2D { name = parts[1] });
                        break;
                    default:
                        Debug.LogError("AssetBundle " + path + ": bad line '" + line + "'");
                        break;
                }
            }
            loadedFiles.Add(full);
            return bundle;
        }

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));

        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));

        public Object LoadAsset(string name, Type type)
        {
            if (file == null)
            {
                Debug.LogError("AssetBundle.LoadAsset on an unloaded bundle: " + name);
                return null;
            }
            return assets.Find(a => a.name == name && type.IsInstanceOfType(a));
        }

        // The bundle's file may be loaded again; with unloadAllLoadedObjects its assets become destroyed objects.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (file == null)
            {
                return;
            }
            loadedFiles.Remove(file);
            file = null;
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in assets)
                {
                    asset.destroyed = true;
                }
            }
            assets.Clear();
            destroyed = true;
        }
    }
}

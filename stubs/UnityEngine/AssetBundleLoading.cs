// Stand-in for the Unity engine (UnityEngine.AssetBundle): loading placeholder bundles. Written for this project; no real art.
// A placeholder bundle is a UTF-8 text file, one asset per line: "<Type> <name> [<width> <height>]", Type Sprite or
// Texture2D; the size gives Sprite.rect (default 0 x 0) with the pivot at its centre. Empty lines and lines starting
// with '#' are skipped, so a scene bundle may hold only a comment.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly List<Object> assets = new List<Object>();

        public static AssetBundle LoadFromFile(string path)
        {
            AssetBundle bundle = new AssetBundle { name = Path.GetFileName(path) };
            foreach (string raw in File.ReadAllLines(path))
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
            return bundle;
        }

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));

        public Object LoadAsset(string name, Type type) => assets.Find(a => a.name == name && type.IsInstanceOfType(a));

        // With unloadAllLoadedObjects the loaded assets become destroyed objects.
        public void Unload(bool unloadAllLoadedObjects)
        {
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

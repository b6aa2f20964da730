// Stands in for Unity's engine: UnityEngine.Resources. A GameObject comes from the layout file
// Assets/Resources/<path>.txt (a prefab template, in no scene); a Sprite, AudioClip, Material or
// Texture is a blank placeholder named after the path's last part when that file exists.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        /// <summary>Untyped: the prefab when the file holds objects, else null.</summary>
        public static Object Load(string path)
        {
            return Load(path, typeof(GameObject));
        }

        public static Object Load(string path, Type type)
        {
            if (path == null || !File.Exists(Layout.ResourceFile(path))) return null;
            bool prefab = type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            string key = (prefab ? "prefab" : type.FullName) + ":" + path;
            if (!s_Loaded.TryGetValue(key, out Object asset))
            {
                if (prefab)
                {
                    asset = Layout.LoadPrefab(path);
                }
                else
                {
                    asset = (Object)Activator.CreateInstance(type, true);
                    asset.name = path.Substring(path.LastIndexOf('/') + 1);
                }
                s_Loaded[key] = asset;
            }
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return asset;
        }
    }
}

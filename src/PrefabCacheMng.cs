/*
 * Keeps two static path-keyed caches, one for prefabs and one for sprites, filled from
 * Resources.Load on first request, so repeat loads of a path return the same asset. The
 * Instantiate methods load through this cache and then clone and rename the copy, leaving the
 * cached asset untouched. A failed load is logged and not cached, so it is tried again on every
 * later call. ClearCache empties both caches and asks Unity to unload unused assets and to run a
 * collection.
 */
using UnityEngine;
using System.Collections.Generic;
using GLOBAL_DEFINE;

public class PrefabCacheMng : Singleton<PrefabCacheMng>
{
    /// <summary>
    /// Static, so every PrefabCacheMng instance and every caller share one cache for the life of
    /// the process.
    /// </summary>
    private static Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>();
    private static Dictionary<string, Sprite> _sprites = new Dictionary<string, Sprite>();

    public static GameObject LoadPrefabWithAssets(string path)
    {
        if(_prefabs.ContainsKey(path))
        {
            return _prefabs[path];
        }

        // A path that holds something other than a GameObject yields null here and is handled like
        // a missing path.
        GameObject prefabs = Resources.Load(path) as Object as GameObject;
        // Only successful loads are stored, so a null result never reaches the cache.
        if(prefabs != null)
        {
            _prefabs.Add(path, prefabs);
            return prefabs;
        }

        Debug.Log("Prefab Load Failed : " + path);

        return null;
    }

    public static Sprite LoadSpriteWithAssets(string path)
    {
        if(_sprites.ContainsKey(path))
        {
            return _sprites[path];
        }

        Sprite sprite = Resources.Load<Sprite>(path);
        if(sprite != null)
        {
            _sprites.Add(path, sprite);
            return sprite;
        }

        Debug.Log("Prefab Load Failed : " + path);

        return null;
    }

    public static void ClearCache()
    {
        _sprites.Clear();
        _prefabs.Clear();

        // The dictionaries are cleared first so their references do not keep the assets alive when
        // the unused ones are unloaded.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public static GameObject Instantiate(string prefabPath, string name)
    {
        GameObject go = LoadPrefabWithAssets(prefabPath);
        if(go != null)
        {
            // Clones the cached prefab, so renaming the clone leaves the cached asset's name as it
            // was.
            GameObject clone = Object.Instantiate(go) as GameObject;
            if (clone != null)
            {
                clone.name = name;
                return clone;
            }
        }
        else
        {
            Debug.Log("Instantiate Failed : " + prefabPath);
        }

        return null;
    }

    public static GameObject Instantiate(string prefabPath, string name, GameObject parent, Vector3 position)
    {
        GameObject go = LoadPrefabWithAssets(prefabPath);
        if(go != null)
        {
            // Quaternion.Euler(Vector3.zero) is the identity rotation, so the clone is placed at
            // position with no rotation.
            GameObject obj = Object.Instantiate(go, position, Quaternion.Euler(Vector3.zero)) as GameObject;
            if (obj != null)
            {
                if (parent != null)
                {
                    // Assigning transform.parent keeps the world position, so position stays the
                    // spawn point in world space rather than an offset from the parent.
                    obj.transform.parent = parent.transform;
                }

                obj.name = name;

                return obj;
            }
        }
        else
        {
            Debug.Log("Instantiate Failed : " + prefabPath);
        }

        return null;
    }

    public static Sprite InstantiateSprite(string prefabPath, string name)
    {
        Sprite sprite = LoadSpriteWithAssets(prefabPath);
        if (sprite != null)
        {
            // Copies the sprite so the new name goes on the copy and not on the cached sprite.
            Sprite clone = Object.Instantiate(sprite);
            if (clone != null)
            {
                clone.name = name;
                return clone;
            }
        }
        else
        {
            Debug.Log("InstantiateSprite Failed : " + prefabPath);
        }

        return null;
    }
}

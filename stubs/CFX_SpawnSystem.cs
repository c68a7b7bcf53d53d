// Stands in for CFX_SpawnSystem, the effect pool of the Cartoon FX asset pack.
using System.Collections.Generic;
using UnityEngine;

public static class CFX_SpawnSystem {
    static readonly Dictionary<GameObject, List<GameObject>> pools = new Dictionary<GameObject, List<GameObject>>();

    /// <summary>A free (inactive) instance of the prefab, else a new one; set active when activate is true.</summary>
    public static GameObject GetNextObject(GameObject prefab, bool activate) {
        if (!pools.TryGetValue(prefab, out List<GameObject> pool)) pools[prefab] = pool = new List<GameObject>();
        pool.RemoveAll(o => o == null);
        GameObject obj = pool.Find(o => !o.activeSelf);
        if (obj == null) {
            obj = Object.Instantiate(prefab);
            pool.Add(obj);
        }
        obj.SetActive(activate);
        return obj;
    }
}

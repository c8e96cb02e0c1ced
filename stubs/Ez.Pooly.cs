// Stand-in for the Pooly pooling plug-in (Ez.Pooly): a pool that reuses despawned clones of a prefab
// and despawns by category, spawners that spawn at their place on their interval, and despawn timers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Ez.Pooly
{
    public static class Pooly
    {
        static readonly List<(Transform prefab, GameObject clone)> clones = new List<(Transform, GameObject)>();
        internal static readonly Dictionary<Transform, string> categories = new Dictionary<Transform, string>();

        static IEnumerable<(Transform prefab, GameObject clone)> Live()
        {
            clones.RemoveAll(c => c.clone == null);
            return clones.ToList();
        }

        /// <summary>
        /// The rotation argument is ignored and every clone is placed unrotated in this stub,
        /// unlike Pooly, which spawns the clone with the rotation it is given.
        /// </summary>
        public static Transform Spawn(Transform prefab, Vector3 position, Vector3 rotation)
        {
            var go = Live().FirstOrDefault(c => c.prefab == prefab && !c.clone.activeSelf).clone;
            if (go is null)
            {
                go = UnityEngine.Object.Instantiate(prefab.gameObject, position, Quaternion.identity);
                clones.Add((prefab, go));
            }
            go.transform.position = position;
            go.SetActive(true);
            return go.transform;
        }

        public static void DespawnAllClones()
        {
            foreach (var c in Live()) c.clone.SetActive(false);
        }

        public static void DespawnAllClonesInCategory(string category)
        {
            foreach (var c in Live().Where(c => categories.TryGetValue(c.prefab, out var k) && k == category)) c.clone.SetActive(false);
        }
    }

    public class PoolySpawner : MonoBehaviour
    {
        public Transform[] Prefabs = new Transform[0];
        public string Category = "";
        public float Interval = 1f;
        public event Action Spawned;
        int next;

        public bool CanSpawn => Prefabs.Length > 0;

        void Awake()
        {
            foreach (var p in Prefabs) Pooly.categories[p] = Category;
        }

        public void StartSpawn() => StartSpawnWithDelay(0f);

        public void StartSpawnWithDelay(float delay)
        {
            StopAllCoroutines();
            StartCoroutine(Spawning(delay));
        }

        public void StopSpawn(bool stopImmediately) => StopAllCoroutines();

        // Spawns the prefabs in turn at this spawner's position.
        IEnumerator Spawning(float delay)
        {
            yield return new WaitForSeconds(delay);
            while (CanSpawn)
            {
                Pooly.Spawn(Prefabs[next++ % Prefabs.Length], transform.position, Vector3.zero);
                Spawned?.Invoke();
                yield return new WaitForSeconds(Interval);
            }
        }
    }

    public class PoolyDespawner : MonoBehaviour
    {
        public void StartTimer(float seconds) => StartCoroutine(Despawn(seconds));

        IEnumerator Despawn(float seconds)
        {
            yield return new WaitForSeconds(seconds);
            gameObject.SetActive(false);
        }

    }
}

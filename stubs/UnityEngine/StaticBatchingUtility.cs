// Stands in for Unity's StaticBatchingUtility: records which objects were combined for static batching.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class StaticBatchingUtility
    {
        // Every GameObject under a root given to Combine, in hierarchy order.
        public static readonly List<GameObject> Batched = new List<GameObject>();

        static StaticBatchingUtility() { Simulator.Resetting += () => Batched.Clear(); }

        public static void Combine(GameObject staticBatchRoot)
        {
            Add(staticBatchRoot.transform);
        }

        static void Add(Transform parent)
        {
            foreach (Transform child in parent)
            {
                Batched.Add(child.gameObject);
                Add(child);
            }
        }
    }
}

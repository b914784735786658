// Stands in for Unity's Renderer, MeshRenderer, SkinnedMeshRenderer and LineRenderer: material, bounds and line positions as state.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        Material[] mats;

        // One material, made on first use; a clone shares it until either is given another.
        public Material material
        {
            get { return Made()[0]; }
            set { mats = new[] { value }; }
        }
        Material[] Made() { if (mats == null || mats.Length == 0) mats = new[] { new Material() }; return mats; }

        // A unit mesh: centred on the transform and as large as its scale.
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        public bool useWorldSpace = true;
        public List<Vector3> positions = new List<Vector3>();

        public int positionCount
        {
            get { return positions.Count; }
            set
            {
                List<Vector3> p = new List<Vector3>(positions);
                while (p.Count > value) p.RemoveAt(p.Count - 1);
                while (p.Count < value) p.Add(Vector3.zero);
                positions = p;
            }
        }

        public void SetVertexCount(int count) { positionCount = count; }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= positions.Count) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
            positions[index] = position;
        }
    }
}

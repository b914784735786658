/*
 * Serializable holder for a named, colored path of Vector3 nodes; a new instance starts with an
 * empty name, cyan color, two zero nodes and visibility on.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PellaVel.Universe.iTween
{
    [System.Serializable]
    public class iTweenPathHelper
    {
        public string pathName;
        public Color pathColor;
        public List<Vector3> nodes = new List<Vector3>();
        public int nodeCount;
        public bool pathVisible;

        public iTweenPathHelper()
        {
            pathName = "";
            pathColor = Color.cyan;
            nodes = new List<Vector3>
            {
                Vector3.zero, Vector3.zero
            };
            pathVisible = true;
        }
    }
}

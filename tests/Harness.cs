using System.Linq;
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Each test starts from a new scene and places its blocks through the runtime stand-in.</summary>
    public abstract class Harness
    {
        protected readonly LogicGraph graph;

        protected Harness()
        {
            Simulator.Reset();
            graph = LogicGraph.Create();
        }

        protected T Place<T>() where T : LogicBlock
        {
            return graph.Place<T>();
        }

        /// <summary>The pin with that field name or label, inputs before outputs.</summary>
        protected static Variable Pin(LogicBlock block, string name)
        {
            return block.variables.Where(v => v.VariableType != VariableType.Out).FirstOrDefault(v => v.Name == name || v.Label == name)
                ?? block.variables.First(v => v.Name == name || v.Label == name);
        }

        protected static void Set(LogicBlock block, string name, object value)
        {
            Pin(block, name).Value = value;
        }

        protected static object Get(LogicBlock block, string name)
        {
            return block.variables.Where(v => v.VariableType == VariableType.Out).FirstOrDefault(v => v.Name == name || v.Label == name)?.Value
                ?? Pin(block, name).Value;
        }

        /// <summary>Wakes the graph, fires the entry and plays frames.</summary>
        protected void Run(LogicBlock block, string entry, int frames = 0, float dt = 0.02f)
        {
            graph.Play();
            if (entry != null) block.Enter(entry);
            for (int i = 0; i < frames; i++) Simulator.Frame(dt);
        }

        protected static void Frames(int n, float dt = 0.02f)
        {
            for (int i = 0; i < n; i++) Simulator.Frame(dt);
        }
    }
}

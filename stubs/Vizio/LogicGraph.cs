// Stand-in for the visual-logic runtime's host component: a MonoBehaviour on a GameObject that holds the placed
// blocks, wires triggers and pins, and passes the engine's events (Start, Update, controller hits) to blocks.
using System;
using System.Collections.Generic;
using System.Reflection;
using Obvobex.Vizio.Runtime.Core;
using UnityEngine;

namespace Obvobex.Vizio.Runtime
{
    public class LogicGraph : MonoBehaviour
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly List<LogicGraph> live = new List<LogicGraph>();

        public readonly List<LogicBlock> blocks = new List<LogicBlock>();
        /// <summary>Raised for every output trigger fired by a block of this graph.</summary>
        public event Action<LogicBlock, string> Fired;
        readonly List<Action> onUpdate = new List<Action>();
        readonly HashSet<LogicBlock> awake = new HashSet<LogicBlock>();

        static LogicGraph()
        {
            Simulator.Resetting += live.Clear;
            CharacterController.Hit += (controller, hit) =>
            {
                foreach (var graph in live.ToArray())
                    if (graph != null) graph.Raise(MonoBehaviourEventType.OnControllerColliderHit, hit);
            };
        }

        /// <summary>A new GameObject carrying a graph, as a scene object with a visual-logic component.</summary>
        public static LogicGraph Create(string name = "Logic")
        {
            return new GameObject(name).AddComponent<LogicGraph>();
        }

        void Awake()
        {
            live.Add(this);
        }

        public T Place<T>() where T : LogicBlock
        {
            return (T)Place(typeof(T));
        }

        /// <summary>Places a block: a Variable for every Variable field, then OnInitializeDefaultData.</summary>
        public LogicBlock Place(Type type)
        {
            var block = (LogicBlock)Activator.CreateInstance(type, true);
            block.Graph = this;
            var chain = new List<Type>();
            for (var t = type; t != null && t != typeof(LogicBlock); t = t.BaseType) chain.Insert(0, t);
            foreach (var t in chain)
                foreach (var field in t.GetFields(Members | BindingFlags.DeclaredOnly))
                    if (field.FieldType == typeof(Variable)) block.variables.Add(MakeVariable(block, field));
            block.OnInitializeDefaultData();
            blocks.Add(block);
            return block;
        }

        static Variable MakeVariable(LogicBlock block, FieldInfo field)
        {
            var p = field.GetCustomAttribute<ParameterAttribute>();
            var v = new Variable(field.Name, p != null ? p.Type : typeof(object));
            if (p != null)
            {
                v.VariableType = p.VariableType;
                v.Label = p.Name ?? field.Name;
                v.showInInspector = p.Show;
                if (p.DefaultValue != null) v.Value = p.DefaultValue;
                else if (v.Type.IsValueType && v.Type != typeof(void)) v.Value = Activator.CreateInstance(v.Type);
            }
            var events = field.GetCustomAttribute<ParameterEventsAttribute>();
            if (events != null && events.OnGetValueDelegate != null)
            {
                var method = block.GetType().GetMethod(events.OnGetValueDelegate, Members);
                v.Getter = variable =>
                {
                    var args = new VariableEventArgs { variable = variable };
                    method.Invoke(block, new object[] { args });
                    return args.variableValue;
                };
            }
            field.SetValue(block, v);
            return v;
        }

        /// <summary>Wires an output trigger of one block to an entry trigger of another.</summary>
        public void Connect(LogicBlock from, string trigger, LogicBlock to, string entry)
        {
            List<Action> list;
            if (!from.Wires.TryGetValue(trigger, out list)) from.Wires[trigger] = list = new List<Action>();
            list.Add(() => to.Enter(entry));
        }

        /// <summary>Wires an input pin to another block's output pin: reading the input reads the output.</summary>
        public void Connect(Variable input, Variable output)
        {
            input.Source = output;
        }

        /// <summary>Wires the frame event (Update) to an entry trigger, so it runs on every played frame.</summary>
        public void ConnectUpdate(LogicBlock to, string entry)
        {
            onUpdate.Add(() => to.Enter(entry));
        }

        /// <summary>Calls Awake once on every block not yet awake; the runtime does this when play starts.</summary>
        public void Play()
        {
            foreach (var block in blocks.ToArray())
                if (awake.Add(block)) block.Awake();
        }

        internal void OnFired(LogicBlock block, string trigger)
        {
            if (Fired != null) Fired(block, trigger);
        }

        void Start()
        {
            Play();
            Raise(MonoBehaviourEventType.Start);
        }

        void Update()
        {
            Raise(MonoBehaviourEventType.Update);
            foreach (var run in onUpdate.ToArray()) run();
        }

        void Raise(MonoBehaviourEventType type, params object[] args)
        {
            foreach (var block in blocks.ToArray())
                foreach (var m in block.GetType().GetMethods(Members))
                {
                    var a = m.GetCustomAttribute<MonoBehaviourEventAttribute>();
                    if (a == null || a.EventType != type) continue;
                    try { m.Invoke(block, new object[] { args }); }
                    catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                }
        }
    }
}

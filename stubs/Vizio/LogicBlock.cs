// Stand-in for the visual-logic runtime's block base class: pins, output triggers and the virtual hooks that
// blocks override. LogicGraph places blocks and wires them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Obvobex.Vizio.Runtime
{
    public abstract class LogicBlock
    {
        public List<Variable> variables = new List<Variable>();
        /// <summary>Every output trigger fired so far, in order.</summary>
        public readonly List<string> FiredTriggers = new List<string>();
        public LogicGraph Graph { get; internal set; }
        public int StackDepth { get; private set; }

        readonly List<string> outputTriggers = new List<string>();
        readonly List<string> customTriggers = new List<string>();
        internal readonly Dictionary<string, List<Action>> Wires = new Dictionary<string, List<Action>>();

        public string Title
        {
            get
            {
                var a = GetType().GetCustomAttribute<VisualLogicBlockAttribute>();
                return a != null ? a.Title : GetType().Name;
            }
        }

        public virtual void OnInitializeDefaultData() { }
        public virtual void Awake() { }
        public virtual bool GetUseCustomTriggers() { return false; }
        public virtual Type GetBlockType(int index) { return null; }
        public virtual void SetBlockType(int index, Type type) { }
        public virtual string GetBlockTypeDescription(int index) { return null; }
        public virtual bool IsSupportedType(Type type) { return true; }
        public virtual bool IsGeneric { get { return false; } }
        public virtual int CountGenericParameters { get { return 0; } }

        public void RegisterOutputTrigger(string name)
        {
            if (!outputTriggers.Contains(name)) outputTriggers.Add(name);
        }

        /// <summary>A user-added output trigger, as the editor allows on blocks that use custom triggers.</summary>
        public void AddCustomTrigger(string name)
        {
            if (!GetUseCustomTriggers())
                throw new InvalidOperationException(GetType().Name + " takes no custom triggers");
            customTriggers.Add(name);
        }

        public void ActivateTrigger()
        {
            ActivateTrigger(0);
        }

        public void ActivateTrigger(int index)
        {
            if (index < 0 || index >= outputTriggers.Count)
                throw new InvalidOperationException(GetType().Name + " has no output trigger #" + index);
            Fire(outputTriggers[index]);
        }

        public void ActivateTrigger(string name)
        {
            if (!outputTriggers.Contains(name) && !customTriggers.Contains(name))
                throw new InvalidOperationException(GetType().Name + " has no output trigger \"" + name + "\"");
            Fire(name);
        }

        public void ActivateCustomTriggers()
        {
            foreach (var name in customTriggers.ToArray()) Fire(name);
        }

        public void StackOff() { StackDepth++; }

        public void StackOn() { StackDepth--; }

        void Fire(string name)
        {
            FiredTriggers.Add(name);
            if (Graph != null) Graph.OnFired(this, name);
            List<Action> targets;
            if (Wires.TryGetValue(name, out targets))
                foreach (var run in targets.ToArray()) run();
        }

        /// <summary>Runs the entry trigger with that title.</summary>
        public void Enter(string title)
        {
            foreach (var m in EntryMethods())
                if (m.Key == title)
                {
                    try { m.Value.Invoke(this, null); }
                    catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                    return;
                }
            throw new InvalidOperationException(GetType().Name + " has no entry trigger \"" + title + "\"");
        }

        IEnumerable<KeyValuePair<string, MethodInfo>> EntryMethods()
        {
            foreach (var m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var a = m.GetCustomAttribute<EntryTriggerAttribute>();
                if (a != null) yield return new KeyValuePair<string, MethodInfo>(a.Title ?? m.Name, m);
            }
        }

        public Variable GetVariable(string name)
        {
            return variables.Find(v => v.Name == name);
        }
    }
}

// Stand-in for the visual-logic runtime's pins: a Variable holds one value of a block; an input may be wired to
// another block's output, and a pin with an OnGetValueDelegate is read through its block's method.
using System;
using UnityEngine;

namespace Obvobex.Vizio.Runtime
{
    public enum VariableType
    {
        In,
        Input = In,
        IN = In,
        INPUT = In,
        DataIn = In,
        Out,
        Output = Out,
        OUT = Out,
        OUTPUT = Out,
        DataOut = Out,
        Dynamic,
        Inline
    }

    public class VariableEventArgs : EventArgs
    {
        public Variable variable;
        public object variableValue;
    }

    public class Variable
    {
        /// <summary>The field's name; blocks compare it with names such as "error" and "target".</summary>
        public string Name;
        /// <summary>The label the editor shows (the [Parameter] Name).</summary>
        public string Label;
        public VariableType VariableType = VariableType.Dynamic;
        public bool showInInspector = true;
        public Type Type { get; set; }
        /// <summary>The output this input is wired to; reading the input reads it.</summary>
        public Variable Source;
        internal Func<Variable, object> Getter;
        object value;

        public Variable(string name, Type type)
        {
            Name = name;
            Label = name;
            Type = type ?? typeof(object);
        }

        public object Value
        {
            get
            {
                if (Source != null) return Source.Value;
                if (Getter != null) return Getter(this);
                return value;
            }
            set { this.value = Convert(value, Type); }
        }

        static object Convert(object v, Type type)
        {
            if (v == null || type == null || type.IsInstanceOfType(v)) return v;
            if (type == typeof(LayerMask) && v is int mask) return (LayerMask)mask;
            if (IsNumber(v.GetType()) && IsNumber(type)) return System.Convert.ChangeType(v, type);
            return v;
        }

        static bool IsNumber(Type t)
        {
            return t.IsPrimitive && t != typeof(bool) && t != typeof(char) && t != typeof(IntPtr) && t != typeof(UIntPtr);
        }

        public override string ToString()
        {
            return Name + " = " + Value;
        }
    }
}

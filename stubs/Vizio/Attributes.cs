// Stand-in for the visual-logic runtime's attributes: the editor reads them to list blocks, their pins and
// entry triggers; LogicGraph reads them to place a block.
using System;

namespace Obvobex.Vizio.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public class VisualLogicBlockAttribute : Attribute
    {
        public string Title;
        public string Category;
        public string ParentName;
        public bool HideInHierarchy;

        public VisualLogicBlockAttribute(string title, string category)
        {
            Title = title;
            Category = category;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class VisualLogicBlockDescriptionAttribute : Attribute
    {
        public string Text;
        public string Url;

        public VisualLogicBlockDescriptionAttribute(string text)
        {
            Text = text;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class ParameterAttribute : Attribute
    {
        public VariableType VariableType;
        public Type Type;
        public string Name;
        public object DefaultValue;
        public bool Show = true;

        public ParameterAttribute(VariableType variableType, Type type)
        {
            VariableType = variableType;
            Type = type;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class ParameterEventsAttribute : Attribute
    {
        public string OnGetValueDelegate;
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class EntryTriggerAttribute : Attribute
    {
        public string Title;

        public EntryTriggerAttribute() { }

        public EntryTriggerAttribute(string title)
        {
            Title = title;
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoBehaviourEventAttribute : Attribute
    {
        public Core.MonoBehaviourEventType EventType;

        public MonoBehaviourEventAttribute(Core.MonoBehaviourEventType eventType)
        {
            EventType = eventType;
        }
    }
}

namespace Obvobex.Vizio.Runtime.Core
{
    public enum MonoBehaviourEventType
    {
        Start,
        Update,
        OnControllerColliderHit
    }
}

// Stand-in for AutoCAD: Autodesk.AutoCAD.Runtime, the command attribute, AutoCAD's exception and
// the overrule registry that Entity.Delete goes through (see README, "AutoCAD stand-in").
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
        public string GlobalName { get; }
    }

    public enum ErrorStatus
    {
        NotApplicable = 3,
        InvalidInput = 5,
        OnLockedLayer = 6,
        WasErased = 7,
        DuplicateRecordName = 8,
        KeyNotFound = 9,
        CannotBeErasedByCaller = 11,
        UserBreak = 13,
    }

    public class Exception : System.Exception
    {
        public Exception(ErrorStatus errorStatus) : base(errorStatus.ToString()) { ErrorStatus = errorStatus; }
        public ErrorStatus ErrorStatus { get; }
    }

    public class RXClass
    {
        internal RXClass(Type type) { Type = type; }
        internal Type Type { get; }
    }

    public class RXObject
    {
        public static RXClass GetClass(Type type) => new RXClass(type);
    }

    public abstract class Overrule : IDisposable
    {
        private static readonly List<KeyValuePair<Type, Overrule>> registered = new List<KeyValuePair<Type, Overrule>>();

        public static bool Overruling { get; set; }

        public static void AddOverrule(RXClass targetClass, Overrule overrule, bool addAtHead)
        {
            var entry = new KeyValuePair<Type, Overrule>(targetClass.Type, overrule);
            if (addAtHead) registered.Insert(0, entry); else registered.Add(entry);
        }

        public static void RemoveOverrule(RXClass targetClass, Overrule overrule) =>
            registered.RemoveAll(e => e.Key == targetClass.Type && e.Value == overrule);

        /// <summary>The first registered overrule of type T that applies to the object, while overruling is on.</summary>
        internal static T Find<T>(object target) where T : Overrule
        {
            if (!Overruling) return null;
            foreach (var entry in registered)
                if (entry.Key.IsInstanceOfType(target) && entry.Value is T rule) return rule;
            return null;
        }

        /// <summary>
        /// Dispose does nothing in this stub, whereas in AutoCAD it releases the wrapped native
        /// object.
        /// </summary>
        public void Dispose() { }
    }
}

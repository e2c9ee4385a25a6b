using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// The forms share static state (StructureData) and the X display, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PowerBooster.Tests
{
    /// <summary>
    /// Reaches the program's private fields and handlers, the way its own designer code does.
    /// </summary>
    internal static class Reach
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any);
                if (field != null) return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(Any).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                if (method != null)
                {
                    try { return method.Invoke(target, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>Raises a mouse event on a control as a click on it would.</summary>
        public static void Mouse(Control control, string onEvent, MouseButtons button, int x, int y)
        {
            Call(control, onEvent, new MouseEventArgs(button, 1, x, y, 0));
        }
    }
}

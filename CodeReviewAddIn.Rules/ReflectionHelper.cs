using System;
using System.Collections.Generic;
using System.Reflection;

namespace CodeReviewAddIn.Rules
{
    public static class ReflectionHelper
    {
        /// <summary>
        /// Looks on obj's runtime type, inherited attributes included. It returns null rather than
        /// an empty array when none are found.
        /// </summary>
        public static V[] GetAttribute<T, V>(T obj, Type attributeType)
            where T : class
            where V : Attribute
        {
            object[] attrs = obj.GetType().GetCustomAttributes(attributeType, true);
            if (attrs == null || attrs.Length == 0) return null;

            // The cast fails with InvalidCastException unless the array is really of type V[]. It
            // works when V is exactly attributeType, since GetCustomAttributes returns an array of
            // that element type.
            return (V[])attrs;
        }

        /// <summary>
        /// Creates one instance of each concrete type that is typeToFind or implements an interface
        /// with its name. Each match needs a public parameterless constructor, and an abstract
        /// match throws.
        /// </summary>
        public static T[] Find<T>(Assembly asm, Type typeToFind)
        {
            List<T> found = new List<T>();

            // GetTypes throws ReflectionTypeLoadException if any type in the assembly cannot load.
            Type[] types = asm.GetTypes();
            foreach (Type t in types)
            {
                if (t.IsInterface) continue;
                // The interface is matched by short name only, so an interface of the same name in
                // another namespace also matches. Subclasses of a class typeToFind are not
                // matched.
                if (t == typeToFind || t.GetInterface(typeToFind.Name) != null)
                {
                    object o = Activator.CreateInstance(t);
                    // Throws InvalidCastException if a matched type is not assignable to T.
                    found.Add((T)o);
                }
            }

            return found.ToArray();
        }

        /// <summary>
        /// This method will find all the types that are the given type or implement the given interface, 
        /// The found types will be also created and returned in an array.
        /// </summary>
        public static T[] FindInCurrent<T>(Type typeToFind)
        {
            // Searches the assembly holding this code, not the caller's.
            return Find<T>(Assembly.GetExecutingAssembly(), typeToFind);
        }
    }
}

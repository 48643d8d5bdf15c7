/*
 * Copies and compares public properties between objects through reflection. The copies are
 * shallow: each readable value is assigned as-is to a writable property of the same name, so
 * reference-type values end up shared between source and target. GetPublicProperties supplies the
 * property list for the same-type copy and for the comparison. It walks interfaces itself because
 * GetProperties on an interface type does not return members declared on the interfaces it
 * extends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class ReflectionCopyExtension
    {
        /// <summary>
        /// Only different types!
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <typeparam name="S"></typeparam>
        /// <typeparam name="T"></typeparam>
        public static void CopyPublicPropertiesDifferentType<S, T>(this S source, T target)
        {
            // The property sets come from the static type arguments S and T, not the runtime
            // types, so properties that exist only on a derived runtime type are skipped.
            var targetType = typeof(T);
            var sourcePropertyInfos = typeof(S).GetProperties();
            foreach (var propertyInfo in sourcePropertyInfos)
            {
                // Indexers are skipped because they cannot be read without index arguments.
                if (!propertyInfo.CanRead || propertyInfo.GetIndexParameters().Length != 0)
                {
                    continue;
                }

                var targetProperty = targetType.GetProperty(propertyInfo.Name);

                if (targetProperty == null || !targetProperty.CanWrite)
                {
                    continue;
                }

                var value = propertyInfo.GetValue(source, null);
                // SetValue throws if the source value cannot be assigned to the target property
                // type, so properties that share a name must have compatible types.
                targetProperty.SetValue(target, value, null);
            }
        }

        /// <summary>
        /// Only same types!
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="type"></param>
        /// <typeparam name="T"></typeparam>
        public static void CopyPublicPropertiesSameType<T>(this T source, T target, Type type = null)
        {
            if (source == null || target == null)
            {
                return;
            }

            // An explicit type replaces typeof(T) as the source of the property list. Those
            // properties must still exist on both objects, or GetValue and SetValue throw.
            if (type == null)
            {
                type = typeof(T);
            }

            var publicProperties = type.GetPublicProperties();
            foreach (var propertyInfo in publicProperties.Where(x => x.CanWrite && x.CanRead))
            {
                var value = propertyInfo.GetValue(source);
                propertyInfo.SetValue(target, value);
            }
        }

        public static PropertyInfo[] GetPublicProperties(this Type type)
        {
            if (type.IsInterface)
            {
                var propertyInfos = new List<PropertyInfo>();
                var considered = new List<Type>();
                var queue = new Queue<Type>();
                // This is a breadth-first walk over the interface hierarchy. The considered list
                // keeps an interface that is reached along two paths from being queued twice.
                considered.Add(type);
                queue.Enqueue(type);

                while (queue.Count > 0)
                {
                    var subType = queue.Dequeue();

                    foreach (var subInterface in subType.GetInterfaces())
                    {
                        if (considered.Contains(subInterface)) continue;

                        considered.Add(subInterface);
                        queue.Enqueue(subInterface);
                    }

                    var typeProperties = subType.GetProperties(BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.Instance);

                    var newPropertyInfos = typeProperties
                        .Where(x => !propertyInfos.Contains(x));

                    // Each interface's properties are inserted at the front of the list. For IB :
                    // IA, the result lists IA's properties before IB's.
                    propertyInfos.InsertRange(0, newPropertyInfos);
                }

                return propertyInfos.ToArray();
            }

            return type.GetProperties(BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.Instance);
        }

        public static bool ArePublicPropertiesDifferent<T>(this T source, T target)
        {
            if (source == null || target == null)
            {
                // A null on either side, including both being null, counts as different.
                return true;
            }

            var publicProperties = typeof(T).GetPublicProperties();
            foreach (var propertyInfo in publicProperties.Where(x => x.CanWrite && x.CanRead))
            {
                var sourceValue = propertyInfo.GetValue(source);
                var targetValue = propertyInfo.GetValue(target);

                // Values implementing IComparable are compared with Compare; all others fall back
                // to Equals.
                var compare = sourceValue is IComparable || targetValue is IComparable
                    ? Comparer.Default.Compare(sourceValue, targetValue)
                    : (Equals(sourceValue, targetValue) ? 0 : 1);
                // Returns at the first differing property. For example, a source Count of 3
                // against a target Count of 5 gives a negative Compare result, so the method
                // returns true.
                if (compare != 0)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

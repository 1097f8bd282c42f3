/*
 * Wraps a reflected property as a member entry, caching its name and a display label made from the
 * name and a rendered form of its type, and reporting it as a non-primitive property kind. Related
 * properties are found by reflection from one of the property's accessors, through interfaces and
 * through the overridden base declaration, and they drive the cross-assembly check. Children are
 * kept in a private list and handed out as copies.
 */
namespace Metadata {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Navigation;

    internal class PropertyMember : cv {
        private readonly PropertyInfo property;
        private readonly ec<PropertyMember> memberSet;
        /// <summary>
        /// Children returns a fresh array built from this list, so callers cannot change the list
        /// through that property.
        /// </summary>
        private readonly List<dt> children = new List<dt>();
        private string propertyName;
        private string displayName;

        public PropertyInfo ReflectedProperty {
            get {
                return property;
            }
        }

        public string PropertyName {
            get {
                if (propertyName == null) {
                    propertyName = property.Name;
                }
                return propertyName;
            }
        }

        public override string DisplayName {
            get {
                if (displayName == null) {
                    // For example, a property Count of type int yields "Count : " followed by
                    // whatever ed.aey returns for Int32; the result is cached after the first
                    // read.
                    displayName = string.Concat(property.Name, " : ", ed.aey(property.PropertyType));
                }
                return displayName;
            }
        }

        public override dw MemberKind {
            get {
                return dw.Property;
            }
        }

        public override dt[] Children {
            get {
                return children.ToArray();
            }
        }

        public PropertyMember(PropertyInfo property, cu owner) : base(property, owner) {
            this.property = property;
            // Each instance starts its own set, which holds only itself.
            memberSet = new ec<PropertyMember>();
            memberSet.aew(this);
        }

        public override bool IsPrimitive {
            get {
                return false;
            }
        }

        /// <summary>
        /// Returns false when no related properties are found, for example for a non-virtual
        /// property that overrides nothing.
        /// </summary>
        public override bool IsCrossAssembly {
            get {
                foreach (PropertyInfo related in GetRelatedProperties()) {
                    if (property.ReflectedType.Assembly != related.ReflectedType.Assembly) {
                        return true;
                    }
                }
                return false;
            }
        }

        public PropertyInfo[] GetRelatedProperties() {
            List<PropertyInfo> result = new List<PropertyInfo>();
            // The getter is preferred, so a read-write property is resolved through its get
            // method; a write-only property falls back to the setter, and non-public accessors
            // count too.
            MethodInfo accessor = property.GetGetMethod(true);
            if (accessor == null) {
                accessor = property.GetSetMethod(true);
            }
            if (accessor == null) {
                return result.ToArray();
            }
            // DeclaredOnly limits each scan to the members that a single type declares itself,
            // leaving out inherited ones.
            const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            if (accessor.IsVirtual) {
                Type type = (Type)(object)yg.xt;
                foreach (Type interfaceType in type.GetInterfaces()) {
                    foreach (MemberInfo member in interfaceType.GetMembers(flags)) {
                        // Matching is by name alone, so every indexer or same-named property the
                        // interface declares is added.
                        if (member is PropertyInfo && member.Name == ReflectedProperty.Name) {
                            result.Add((PropertyInfo)member);
                        }
                    }
                }
            }
            MethodInfo baseDefinition = accessor.GetBaseDefinition();
            // GetBaseDefinition returns the accessor itself unless it overrides a base method, so
            // this branch runs only for overrides.
            if (accessor != baseDefinition) {
                foreach (MemberInfo member in baseDefinition.ReflectedType.GetMembers(flags)) {
                    if (member is PropertyInfo && member.Name == ReflectedProperty.Name) {
                        result.Add((PropertyInfo)member);
                    }
                }
            }
            return result.ToArray();
        }
    }
}

/*
 * Builds parent links for a path over reflection members. A parameter node's parent is a node for
 * the member that owns the parameter, and a member node's parent is a node for its declaring type,
 * continuing outward until the declaring type is null. Each Parent read creates a new node rather
 * than returning a stored one.
 */
namespace Navigation {
    using System.Reflection;

    internal partial class MemberPath {
        private class DeclaringTypeNode : MemberPath.fe {
            private readonly MemberInfo member;

            public override MemberPath.fe Parent {
                get {
                    if (member.DeclaringType != null) {
                        return new MemberPath.DeclaringTypeNode(member.DeclaringType);
                    }
                    return null;
                }
            }

            public DeclaringTypeNode(MemberInfo member) : base(member) {
                this.member = member;
            }
        }

        private class ParameterNode : MemberPath.fe {
            private readonly ParameterInfo parameter;

            public override MemberPath.fe Parent {
                get {
                    if (parameter.Member != null) {
                        return new MemberPath.DeclaringTypeNode(parameter.Member);
                    }
                    return null;
                }
            }

            public ParameterNode(ParameterInfo parameter) : base(parameter) {
                this.parameter = parameter;
            }
        }
    }
}

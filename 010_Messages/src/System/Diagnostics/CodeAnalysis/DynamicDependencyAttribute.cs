/*
 * Declares an internal attribute that keeps a member-type set and a type given to its constructor
 * and exposes both through read-only properties.
 */
namespace System.Diagnostics.CodeAnalysis
{
    internal class DynamicDependencyAttribute : Attribute
    {
        private DynamicallyAccessedMemberTypes m_memberTypes;
        private Type m_type;
        [System.Diagnostics.DebuggerNonUserCode]
        public DynamicDependencyAttribute(DynamicallyAccessedMemberTypes MemberType, Type Type)
        {
            m_memberTypes = MemberType;
            m_type = Type;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        public Type? Type => m_type;
        [System.Diagnostics.DebuggerNonUserCode]
        public DynamicallyAccessedMemberTypes MemberType => m_memberTypes;
    }
}

namespace System.Diagnostics.CodeAnalysis
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Declared internal in the System.Diagnostics.CodeAnalysis namespace so that trimming tools
    /// can match it by full name on .NET Standard 2.0, where the framework does not provide it.
    /// </summary>
    internal class DynamicDependencyAttribute : System.Attribute
    {
        private DynamicallyAccessedMemberTypes memberTypes;
        private Type type;

        /// <param name="MemberType">A bitwise combination of the enumeration values that specifies which members to preserve.</param>
        /// <param name="Type">The type that contains the specified members.</param>
        [DebuggerNonUserCode]
        public DynamicDependencyAttribute(DynamicallyAccessedMemberTypes MemberType, Type Type)
        {
            // Both values are stored unchecked, so a null type or an empty flag combination passes
            // through unchanged.
            this.memberTypes = MemberType;
            this.type = Type;
        }

        /// <summary>
        ///  Gets the <see cref="T:System.Type" /> that contains the members specified by <see cref="P:System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute.MemberType" />.
        /// </summary>
        [DebuggerNonUserCode]
        public Type Type => this.type;

        /// <summary>
        /// Gets a bitwise combination of the enumeration values that specifies which members to preserve.
        /// </summary>
        [DebuggerNonUserCode]
        public DynamicallyAccessedMemberTypes MemberType => this.memberTypes;

    }
}

// Stand-in for the T4TS package (TypeScript interface generation), which no registry serves.
// It holds only the three attributes the Foundation library puts on its contracts; they mark
// classes, enums and members for a code generator and carry no behaviour at run time.
using System;

namespace T4TS
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    public class TypeScriptInterfaceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Enum)]
    public class TypeScriptEnumAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class TypeScriptMemberAttribute : Attribute
    {
        public bool Ignore { get; set; }
    }
}

using System;
using System.Reflection;
using System.Runtime.InteropServices;

//
// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//
[assembly: AssemblyTitleAttribute("Ixreto.AmbLibcpp.platform.x64")]
[assembly: AssemblyDescriptionAttribute("")]
[assembly: AssemblyConfigurationAttribute("")]
[assembly: AssemblyCompanyAttribute("Ixreto")]
[assembly: AssemblyProductAttribute("Ixreto.AmbLibcpp.platform.x64")]
[assembly: ComVisible(false)]
[assembly: System.CLSCompliant(true)]

[assembly: AssemblyVersionAttribute("2.0.4.31199")]

namespace vc.cppcli.attributes.First
{
    /// <summary>
    /// Five same-named classes differ only by namespace, so each is a distinct attribute type;
    /// moving any two into one namespace would fail to compile as duplicate definitions.
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        /// <summary>
        /// The argument is never stored, and the class is internal; any reader must take the string
        /// from the attribute's constructor-argument metadata, not from a property.
        /// </summary>
        public CppInlineNamespaceAttribute(string namespace_names)
        { }
    }
}

namespace vc.cppcli.attributes.Second
{
    /// <summary>
    /// AllowMultiple lets the assembly carry several instances, one per namespace string, without a
    /// duplicate-attribute compile error.
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string namespace_names)
        { }
    }
}

namespace vc.cppcli.attributes.Third
{
    [AttributeUsageAttribute(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string namespace_names)
        { }
    }
}

namespace vc.cppcli.attributes.Fourth
{
    [AttributeUsageAttribute(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string namespace_names)
        { }
    }
}

namespace vc.cppcli.attributes.Fifth
{
    [AttributeUsageAttribute(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string namespace_names)
        { }
    }
}

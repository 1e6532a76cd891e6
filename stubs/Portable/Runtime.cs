// Stand-in for the maker's portable platform: the code-generation marker attributes
// (Infragistics.Portable.Runtime). They carry no behaviour.
using System;

namespace Infragistics.Portable.Runtime
{
    public class DontObfuscateAttribute : Attribute { }

    public class WeakAttribute : Attribute { }

    public class WidgetElementAttribute : Attribute { }

    public class WidgetDependencyPropertyAttribute : Attribute { }

    public class XamWrapperAttribute : Attribute { }

    public class PixelBasedMemberAttribute : Attribute { }

    public class SuppressWidgetMemberAttribute : Attribute { }

    public class JAVASuppressWidgetMemberAttribute : Attribute { }

    public class WFSuppressWidgetMemberAttribute : Attribute { }

    public class XamiOSSuppressWidgetMemberAttribute : Attribute { }

    public class XamWPSuppressWidgetMemberAttribute : Attribute { }

    public class WidgetAttribute : Attribute { public WidgetAttribute(string name) { } }

    public class MainWidgetAttribute : Attribute { public MainWidgetAttribute(string name) { } }

    public class WidgetModuleAttribute : Attribute { public WidgetModuleAttribute(string name) { } }

    public class XamWrapperWidgetAttribute : Attribute { public XamWrapperWidgetAttribute(string name) { } }

    public class XamiOSWidgetAttribute : Attribute { public XamiOSWidgetAttribute(string name) { } }

    public class XamAndroidWidgetAttribute : Attribute { public XamAndroidWidgetAttribute(string name) { } }

    public class WidgetDefaultNumberAttribute : Attribute { public WidgetDefaultNumberAttribute(double value) { } }

    public class WidgetDefaultStringAttribute : Attribute { public WidgetDefaultStringAttribute(string value) { } }

    public class WidgetDefaultBooleanAttribute : Attribute { public WidgetDefaultBooleanAttribute(bool value) { } }
}

using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
internal sealed class Resources2
{
    private static ResourceManager _resourceManager;
    private static CultureInfo _resourceCulture;

    internal Resources2()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (_resourceManager == null)
        {
            _resourceManager = new ResourceManager("", typeof(Resources2).Assembly);
        }
        return _resourceManager;
    }

    internal static CultureInfo GetResourceCulture()
    {
        return _resourceCulture;
    }

    internal static void SetResourceCulture(CultureInfo culture)
    {
        _resourceCulture = culture;
    }

    internal static Icon GetAppIcon()
    {
        return (Icon)GetResourceManager().GetObject("", _resourceCulture);
    }
}

using System.Drawing;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Resources2
{
    private static System.Resources.ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal Resources2()
    {
    }

    internal static System.Resources.ResourceManager ResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("bramelin_man.ej", typeof(Resources2).Assembly);
            resourceMan = resourceManager;
        }
        return resourceMan;
    }

    internal static global::System.Globalization.CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(global::System.Globalization.CultureInfo culture)
    {
        resourceCulture = culture;
    }

    internal static Bitmap FirstBitmap()
    {
        return (Bitmap)ResourceManager().GetObject("icoMinus16x16", resourceCulture);
    }

    internal static Bitmap SecondBitmap()
    {
        return (Bitmap)ResourceManager().GetObject("icoPlus16x16", resourceCulture);
    }

    internal static Bitmap ThirdBitmap()
    {
        return (Bitmap)ResourceManager().GetObject("im48", resourceCulture);
    }

    internal static Bitmap FourthBitmap()
    {
        return (Bitmap)ResourceManager().GetObject("im96", resourceCulture);
    }

    internal static Bitmap FifthBitmap()
    {
        return (Bitmap)ResourceManager().GetObject("im", resourceCulture);
    }
}

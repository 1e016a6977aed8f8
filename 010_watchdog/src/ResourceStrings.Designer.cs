using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
internal sealed class ResourceStrings
{
  private static ResourceManager resourceMan;
  private static CultureInfo resourceCulture;

  internal ResourceStrings()
  {
  }

  internal static ResourceManager GetResourceManager()
  {
    if (ResourceStrings.resourceMan == null)
      ResourceStrings.resourceMan = new ResourceManager(ResourceText.hb(-1241560699), typeof (ResourceStrings).Assembly);
    return ResourceStrings.resourceMan;
  }

  internal static CultureInfo GetCulture()
  {
    return ResourceStrings.resourceCulture;
  }

  internal static void SetCulture(CultureInfo value)
  {
    ResourceStrings.resourceCulture = value;
  }
}

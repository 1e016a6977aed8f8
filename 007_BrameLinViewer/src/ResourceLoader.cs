using System;
using System.IO;
using System.Reflection;

/// <summary>
/// Loads a resource (an icon) by trying each given name as an embedded resource of the program,
/// matched whole or as the end of the manifest name, and then as a file path. Returns the default
/// value when none of them is found or the stream cannot be read.
/// </summary>
internal static class ResourceLoader
{
    internal static T LoadResource<T>(string name, string alternateName, string pathOrName, Func<Stream, T> reader)
    {
        Assembly assembly = typeof(ResourceLoader).Assembly;
        string[] candidates = new string[] { name, alternateName, pathOrName };
        foreach (string candidate in candidates)
        {
            if (string.IsNullOrEmpty(candidate))
                continue;
            foreach (string resourceName in assembly.GetManifestResourceNames())
            {
                if (resourceName == candidate || resourceName.EndsWith(candidate, StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                            return reader(stream);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        foreach (string candidate in candidates)
        {
            try
            {
                if (!string.IsNullOrEmpty(candidate) && File.Exists(candidate))
                {
                    using (Stream stream = File.OpenRead(candidate))
                        return reader(stream);
                }
            }
            catch (Exception)
            {
            }
        }
        return default(T);
    }
}

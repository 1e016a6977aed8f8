namespace BramelinDrvAPI
{
    /// <summary>
    /// The parts of the obfuscator's runtime class ag (XmlDoklady.cs) that are not in the repository:
    /// only what makes it compile. Nothing in the product calls ag.
    /// </summary>
    internal static partial class ag
    {
        private sealed partial class ah
        {
            internal long ew()
            {
                return ((long)ev << 32) | (uint)eu;
            }

            internal void ew(long value)
            {
                eu = (int)value;
                ev = (int)(value >> 32);
            }
        }

        private sealed partial class ak
        {
            internal static int fc()
            {
                return GetMetadataToken(typeof(ak));
            }
        }

        private sealed partial class ao
        {
            internal static int fg()
            {
                return GetMetadataToken(typeof(ao));
            }
        }

        private static class aj
        {
            internal static int ez(int a, int b)
            {
                return a ^ b;
            }

            internal static int fa(int a, int b)
            {
                return a + b;
            }

            internal static int fb(int a, int b)
            {
                return unchecked(a * 31 + b);
            }
        }
    }
}

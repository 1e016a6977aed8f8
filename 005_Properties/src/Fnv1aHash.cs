/// <summary>
///     Implements the 32 bit FNV-1a hash of a string
/// </summary>
internal sealed class Fnv1aHash{
    /// <summary>
    /// Returns 0 for null; non-null input, even empty, starts from the offset basis 2166136261, so
    /// an empty string hashes to 2166136261.
    /// </summary>
    internal static uint ComputeHash(string str) {
        uint num2 = 0;
        int index;
        if (str != null) {
            num2 = 2166136261u;
            for (index = 0; index < str.Length; index++) {
                // XOR with the UTF-16 char before multiplying by the prime; multiplication wraps
                // modulo 2^32 in an unchecked context.
                num2 = (str[index] ^ num2) * 16777619U;
            }
        }
        return num2;
    }
}

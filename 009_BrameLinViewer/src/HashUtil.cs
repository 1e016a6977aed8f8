/*
 * Computes a 32-bit FNV-1a hash over the string's UTF-16 chars, returning 0 for null input.
 */
using System.Windows.Forms;
using BramelinDrv;
using System.Net.Sockets;


internal sealed class HashUtil
{
    internal static uint ComputeHash(string item)
    {
        uint hash = 0;
        if (item != null)
        {
            hash = 2166136261;
            foreach (char c in item)
            {
                hash = (c ^ hash) * 16777619;
            }
        }
        return hash;
    }
}

/*
 * Appends one item to an array by resizing it by one element, or creates a one-element array when
 * it is null.
 */
using System;

internal static class ExtensionsArray
{
    public static void Add<T>(ref T[] arr, T item)
    {
        if (arr != null)
        {
            Array.Resize(ref arr, arr.Length + 1);
            arr[arr.Length - 1] = item;
            return;
        }
        arr = new T[1];
        arr[0] = item;
    }
}

using System;

/// <summary>
/// Exception of the search of online cash registers
/// </summary>
public sealed class ScanException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ScanException"/> class.
    /// </summary>
    public ScanException()
    {
    }
}

/// <summary>
/// Parts of the main window that UpdateView redraws.
/// </summary>
[System.Flags]
internal enum RefreshParts
{
    None = 0,
    ButtonStates = 1,
    AUInfo = 2,
    IdentificationInfo = 4,
    ChduInfo = 8
}

/// <summary>
/// How the request box is read: as text, or as space-separated hex bytes.
/// </summary>
internal enum InputMode {
    TEXT,
    HEX
}

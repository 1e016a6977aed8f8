namespace BrameLinViewer.Core
{
	/// <summary>
	/// Describes the different output mode for one message type
	/// </summary>
	internal enum EMessageTypeVisualMode
	{
    /// <summary>
    /// Text is 0 and therefore the default for an uninitialised field.
    /// </summary>
    Text,
    Xml,
    Print,
    Visual
	}
}

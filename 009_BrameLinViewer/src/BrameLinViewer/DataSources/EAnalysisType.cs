namespace BrameLinViewer.DataSources
{
	/// <summary>
	/// Describes the different analysis data sources
	/// </summary>
	internal enum EAnalysisType
	{
		/// <summary>
		/// Stamp is 0 and so the default analysis source.
		/// </summary>
		Stamp,
		Messages
	}
}

using BrameLinViewer.Statistics;

namespace BrameLinViewer
{
	/// <summary>
	/// Offers a connected object the opportunity to display statistic datas
	/// </summary>
  public interface IStatistical
	{
		/// <summary>
		/// Receives the collected statistic so the implementer can display it.
		/// </summary>
		void DisplayStatistics(Statistic Statistic);
	}
}

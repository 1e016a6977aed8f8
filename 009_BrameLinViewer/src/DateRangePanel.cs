/*
 * Lets the user pick a report date range: a current-day or custom-period radio choice, From and To
 * date pickers, and a button that pops up a menu of preset ranges. Presets write into both
 * pickers, the radio choice toggles whether the From picker is editable, and the getters read the
 * pickers at call time, widening them to whole days. Save and Restore pass this state through a
 * RangeSettingsStatisticsSer.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using BrameLinViewer.Core;
using BrameLinViewer.Localization;
using BrameLinViewer.Settings.XML;

#endregion

namespace BrameLinViewer.Controls
{
public sealed partial class ChduRangeControl : UserControl, ISavable
{
	#region c-tor
	public ChduRangeControl()
	{
		InitializeComponent();
	}
	#endregion
	#region Method
	public DateTime DateFrom
	{
		get { return GetStartDate(); }
	}
	public DateTime DateTo
	{
		get { return GetEndDate(); }
	}
	public bool FromStartBlock
	{
		get { return IsFullRangeSelected(); }
	}
	/// <summary>
	/// Drops the picker's time of day so the range starts at midnight; with GetEndDate ending at
	/// 23:59:59, choosing the same day in both pickers covers that whole day.
	/// </summary>
	public DateTime GetStartDate()
	{
		return new DateTime(dtpDateFrom.Value.Year, dtpDateFrom.Value.Month, dtpDateFrom.Value.Day, 0, 0, 0);
	}
	public DateTime GetEndDate()
	{
		return new DateTime(dtpDateTo.Value.Year, dtpDateTo.Value.Month, dtpDateTo.Value.Day, 23, 59, 59);
	}
	/// <summary>
	/// True when the current-day radio is checked; DateFrom and DateTo still return the picker
	/// dates either way.
	/// </summary>
	public bool IsFullRangeSelected()
	{
		return rdbCurDay.Checked;
	}

	void OnRangeButtonClick(object sender, System.EventArgs e)
	{
        // Removes and disposes any menu attached to the button; the new menu is shown at the
        // button's lower-left corner, converted to screen coordinates, and is not attached.
        if (btnRange.ContextMenuStrip != null)
        {
            btnRange.ContextMenuStrip.Dispose();
            btnRange.ContextMenuStrip = null;
        }
        ShowPresetMenu(btnRange.PointToScreen(new Point(0, btnRange.Height)));
	}
	protected void ShowPresetMenu(Point ptPoint)
	{
		// A fresh menu is built on each click; every item shares the OnRangeSelect handler and
		// carries its preset's tag in Name, which that handler switches on.
		ContextMenuStrip cntxMenu = new ContextMenuStrip();

		ToolStripMenuItem mitemDate = new ToolStripMenuItem(RangeStatistics.CurDay, Resource.empty, OnRangeSelect) { Name = RangeStatistics.TAG_CURRENTDAY };
		cntxMenu.Items.Add(mitemDate);

		mitemDate = new ToolStripMenuItem(RangeStatistics.LastDay, Resource.empty, OnRangeSelect) { Name = RangeStatistics.TAG_LASTDAY };
		cntxMenu.Items.Add(mitemDate);

		mitemDate = new ToolStripMenuItem(RangeStatistics.Last2Day, Resource.empty, OnRangeSelect) { Name = RangeStatistics.TAG_LAST2DAY };
		cntxMenu.Items.Add(mitemDate);

		mitemDate = new ToolStripMenuItem(RangeStatistics.Last3Day, Resource.empty, OnRangeSelect) { Name = RangeStatistics.TAG_LAST3DAY };
		cntxMenu.Items.Add(mitemDate);

		mitemDate = new ToolStripMenuItem(RangeStatistics.Last4Day, Resource.empty, OnRangeSelect) { Name = RangeStatistics.TAG_LAST4DAY };
		cntxMenu.Items.Add(mitemDate);

		mitemDate = new ToolStripMenuItem(RangeStatistics.Last5Day, Resource.empty, OnRangeSelect) { Name = RangeStatistics.TAG_LAST5DAY };
		cntxMenu.Items.Add(mitemDate);

		mitemDate = new ToolStripMenuItem(RangeStatistics.Last6Day, Resource.empty, OnRangeSelect) { Name = RangeStatistics.TAG_LAST6DAY };
		cntxMenu.Items.Add(mitemDate);

		mitemDate = new ToolStripMenuItem(RangeStatistics.CurMonth, Resource.empty, OnRangeSelect) { Name = RangeStatistics.TAG_CURRENTMONTH };
		cntxMenu.Items.Add(mitemDate);

		cntxMenu.Show(ptPoint);

	}
	void OnRangeSelect(object sender, System.EventArgs e)
	{
		ToolStripMenuItem mitemDate = sender as ToolStripMenuItem;
		if (mitemDate != null)
		{
			// Each last-N-days preset ends today and starts N days earlier, so on the 10th
			// TAG_LAST3DAY gives the 7th to the 10th, which the getters widen to 7th 00:00:00
			// through 10th 23:59:59. An unknown tag changes nothing.
			string tag = mitemDate.Name;
			switch (tag)
			{
			case RangeStatistics.TAG_CURRENTDAY:
				dtpDateTo.Value = System.DateTime.Today;
				dtpDateFrom.Value = System.DateTime.Today;
				break;
			case RangeStatistics.TAG_LASTDAY:
				dtpDateTo.Value = System.DateTime.Today;
				dtpDateFrom.Value = System.DateTime.Today.AddDays(-1);
				break;
			case RangeStatistics.TAG_LAST2DAY:
				dtpDateTo.Value = System.DateTime.Today;
				dtpDateFrom.Value = System.DateTime.Today.AddDays(-2);
				break;
            case RangeStatistics.TAG_LAST3DAY:
				dtpDateTo.Value = System.DateTime.Today;
				dtpDateFrom.Value = System.DateTime.Today.AddDays(-3);
				break;
            case RangeStatistics.TAG_LAST4DAY:
				dtpDateTo.Value = System.DateTime.Today;
				dtpDateFrom.Value = System.DateTime.Today.AddDays(-4);
				break;
            case RangeStatistics.TAG_LAST5DAY:
				dtpDateTo.Value = System.DateTime.Today;
				dtpDateFrom.Value = System.DateTime.Today.AddDays(-5);
				break;
            case RangeStatistics.TAG_LAST6DAY:
				dtpDateTo.Value = System.DateTime.Today;
				dtpDateFrom.Value = System.DateTime.Today.AddDays(-6);
				break;
			// DaysInMonth supplies the last day, so in a 30-day month the range is the 1st to the
			// 30th.
			case RangeStatistics.TAG_CURRENTMONTH:
				dtpDateFrom.Value = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
				dtpDateTo.Value = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month,
					System.DateTime.DaysInMonth(System.DateTime.Today.Year, System.DateTime.Today.Month));
				break;
			}
		}
	}
	void OnCheckedChanged(object sender, System.EventArgs e)
	{
		// Only the From picker follows the radio; the To picker stays editable in both modes. Both
		// radios share this handler, so it runs on every check and uncheck.
		dtpDateFrom.Enabled = rdbCustom.Checked;
	}
	#endregion

	#region Desktop storage & retrieval
	
	public object Save()
	{
		// The dates are stored as the pickers hold them, without the midnight and 23:59:59
		// widening the getters apply.
		return new RangeSettingsStatisticsSer()
		{
			RangeStart = (rdbCurDay.Checked ? RangeStatistics.TAG_CURRENTDAY : RangeStatistics.TAG_CUSTOM),
			DateFrom = dtpDateFrom.Value,
			DateTo = dtpDateTo.Value
		};
	}
	public void Restore(object objRangeSetting)
	{
		// Input that isn't a RangeSettingsStatisticsSer is ignored. Any RangeStart other than
		// TAG_CURRENTDAY selects the custom radio, and checking a radio raises OnCheckedChanged,
		// which updates the From picker; only the radio choice is applied here.
		RangeSettingsStatisticsSer rngSet = objRangeSetting as RangeSettingsStatisticsSer;
		if (rngSet != null)
		{
			if (rngSet.RangeStart == RangeStatistics.TAG_CURRENTDAY)
				rdbCurDay.Checked = true;
			else
				rdbCustom.Checked = true;
		}
	}
	#endregion
}
}

/*
 * Derives from TabSettingSer without adding members, so it serializes exactly the base fields.
 */
using System;

namespace BrameLinViewer.Settings.XML {
	[Serializable]
	public sealed class TabSettingsDailyClosingsSer : TabSettingSer {
	}
}

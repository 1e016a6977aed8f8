/*
 * Declares a callback type for statistics notifications carrying one untyped message object.
 */
using System;

namespace BrameLinViewer.Task
{
	public delegate void StatisticsChduEventHandler(Object Message);
}

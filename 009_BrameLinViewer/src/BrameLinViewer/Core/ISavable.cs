using System;

namespace BrameLinViewer.Core
{
	/// <summary>
	/// Describes an object able to save his content
	/// </summary>
	public interface ISavable
	{
		/// <summary>
		/// Return any objects that will be save in a source
		/// </summary>
		/// <returns></returns>
		Object Save();

		/// <summary>
		/// When restoring an object, this method would be called
		/// data should contains the content previously save with ISavable.Save()
		/// </summary>
		/// <param name="Data">Contains what is previously returned by Save()</param>
		void Restore(Object Data);
	}
}

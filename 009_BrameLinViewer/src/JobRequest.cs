/*
 * Pairs a ColumnBinding source with an optional callback that takes an object; both are fixed at
 * construction and exposed through getters.
 */
using System;
using System.Windows.Forms;

sealed class JobRequest {
   readonly ColumnBinding _Source;
   readonly Action<object> _Callback;

   public JobRequest( ColumnBinding source, Action<object> callback = null )
   {
      this._Source = source;
      this._Callback = callback;
   }

   public Action<object> GetCallback()
   {
      return this._Callback;
   }

   internal ColumnBinding GetSource()
   {
      return this._Source;
   }
}

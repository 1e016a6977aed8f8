/*
 * Sends export calls from any thread to the UI. Each method runs its action directly when already
 * on the owning thread; otherwise it marshals the action through Control.Invoke, which blocks
 * until the UI thread has run it.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using BrameLinViewer.Core;

namespace BrameLinViewer {
/// <summary>
/// Shows export dialogs and switches the presenter on the UI thread.
/// </summary>
sealed class ExportInvoker : Invoker {
   IExportable _Presenter;

   public ExportInvoker( FormMain Owner, DriverProxy Reader, ConnectionParams State, IExportable Presenter )
      : base( Owner, Reader, State ) {
      this._Presenter = Presenter;
   }

   public IExportable GetPresenter()
   {
      return this._Presenter;
   }

   public void ShowExportMessage( ExportStateWraper Request ) {
      // Main comes from the base Invoker, and its thread decides whether marshaling is needed.
      if ( Main.InvokeRequired ) {
         Main.Invoke( new MethodInvoker( () => Main.ShowExportMessage( Request ) ) );
         return;
      }

      Main.ShowExportMessage( Request );
   }

   public void ToggleExportInteractibility(bool Value) {
      // The presenter must also be a Control, because its thread is checked here.
      System.Windows.Forms.Control control = _Presenter as System.Windows.Forms.Control;
      if ( control.InvokeRequired ) {
         control.Invoke( new MethodInvoker( () => GetPresenter().ToggleExportInteractibility( Value ) ) );
         return;
      }

      GetPresenter().ToggleExportInteractibility( Value );
   }
}
}

using System.Windows.Forms;
using System.Runtime.CompilerServices;

/// <summary>
/// Shows export dialogs and switches the presenter on the UI thread.
/// </summary>
sealed class ExportServices : ProxyBase {
   ISettingsSerializable _Presenter;

   public ExportServices( MainForm Owner, ChduMessageReader Reader, ClientState State, ISettingsSerializable Presenter )
      : base( Owner, Reader, State ) {
      this._Presenter = Presenter;
   }

   public ISettingsSerializable GetPresenter()
   {
      return this._Presenter;
   }

   public void ShowDialogOnUiThread( IWin32Window Parent, ExportItem Request ) {
      // Invoke blocks until the dialog has run on the UI thread; returning skips a second call
      // here.
      if ( GetChannel().InvokeRequired ) {
         GetChannel().Invoke( new MethodInvoker( () => GetChannel().ShowStatus( Parent, Request ) ) );
         return;
      }

      GetChannel().ShowStatus( Parent, Request );
   }

   public void SetPresenterActive(bool Value) {
      // The presenter must also be a Control; its thread decides whether to marshal.
      System.Windows.Forms.Control control = _Presenter as System.Windows.Forms.Control;
      if ( control.InvokeRequired ) {
         control.Invoke( new MethodInvoker( () => GetPresenter().SetVisible( Value ) ) );
         return;
      }

      GetPresenter().SetVisible( Value );
   }
}

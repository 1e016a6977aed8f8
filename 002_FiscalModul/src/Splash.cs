/// <summary>
/// Shows the start-up progress of the fiscal module in the frmSplash window: Text opens the
/// window on first use and puts the status line into it, Schovat closes it.
/// </summary>
public static class Splash {

  private static frmSplash _Okno;

  public static void Text(string Oznam) {
    if (_Okno == null || _Okno.IsDisposed) {
      _Okno = new frmSplash();
      _Okno.Show();
    }
    _Okno.lblOznam.Text = Oznam;
    // The caller keeps the thread busy with the device, so the window is painted right away
    // (the pending window messages are handled here, as no message loop runs meanwhile).
    _Okno.Refresh();
    System.Windows.Forms.Application.DoEvents();
  }

  public static void Schovat() {
    if (_Okno != null) {
      _Okno.Close();
      _Okno.Dispose();
      _Okno = null;
    }
  }

}

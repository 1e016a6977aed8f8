/*
 * Shows a standard message box whose button captions come from buttonText. The captions go into
 * the static MessageBoxTexts fields, chosen by how many texts were given and which button set is
 * used. The box is then shown between PrepareHook and CleanupHook.
 */
using System.Windows.Forms;

public static class CustomMessageBox
{
   public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons MessageBoxButtons, MessageBoxIcon LMessageBoxIcon, MessageBoxDefaultButton MessageBoxDefaultButton, string[] buttonText)
   {
      // A count or button set not matched below assigns nothing, and nothing is reset here, so
      // such a call keeps whatever captions were assigned earlier. A null buttonText throws on
      // this line.
      if ( buttonText.Length == 1 && MessageBoxButtons == MessageBoxButtons.OK )
         MessageBoxTexts.OkButtonText = buttonText[0];
      if ( buttonText.Length == 2 ) {
         if ( MessageBoxButtons == MessageBoxButtons.OKCancel ) {
            MessageBoxTexts.OkButtonText = buttonText[0];
            MessageBoxTexts.CancelButtonText = buttonText[1];
         } else if (MessageBoxButtons == MessageBoxButtons.RetryCancel) {
            MessageBoxTexts.RetryButtonText = buttonText[0];
            MessageBoxTexts.CancelButtonText = buttonText[1];
         } else if (MessageBoxButtons == MessageBoxButtons.YesNo) {
            MessageBoxTexts.YesButtonText = buttonText[0];
            MessageBoxTexts.NoButtonText = buttonText[1];
         } else if (MessageBoxButtons == MessageBoxButtons.YesNoCancel) {
            MessageBoxTexts.YesButtonText = buttonText[0];
            MessageBoxTexts.NoButtonText = buttonText[1];
         }
      }
      else if ( buttonText.Length == 3 ) {
         if ( MessageBoxButtons == MessageBoxButtons.YesNoCancel ) {
            MessageBoxTexts.YesButtonText = buttonText[0];
            MessageBoxTexts.NoButtonText = buttonText[1];
            MessageBoxTexts.CancelButtonText = buttonText[2];
         } else if (MessageBoxButtons == MessageBoxButtons.AbortRetryIgnore) {
            MessageBoxTexts.AbortButtonText = buttonText[0];
            MessageBoxTexts.RetryButtonText = buttonText[1];
            MessageBoxTexts.IgnoreButtonText = buttonText[2];
         }
      }
      MessageBoxTexts.PrepareHook();
      DialogResult ret = MessageBox.Show( owner, text, caption, MessageBoxButtons, LMessageBoxIcon, MessageBoxDefaultButton );
      MessageBoxTexts.CleanupHook();
      return ret;
   }
}

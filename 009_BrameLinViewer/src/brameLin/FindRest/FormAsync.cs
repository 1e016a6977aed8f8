/*
 * Runs a caller-supplied callback on a background task once the form is shown, shows its progress
 * text, keeps its result and closes the form when the work ends. The constructor creates the token
 * source, and OnShown wraps the parameters with that token and passes SetProgressInfo as the
 * progress callback. While the task field is set, both the close path and the Cancel button ask
 * the user first; on Yes they set Cancled and cancel the token. A BramelinCancelException from the
 * callback ends the run with a null result.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace brameLin.FindRest
{
    /// <summary>
    /// Form ktory sa pouziva pri asynchronnych operaciach
    /// </summary>
    public partial class FormAsync : Form
    {
        AsyncTaskParams asyncParams;
        /// <summary>
        /// Non-null only from OnShown until the continuation clears it; CanCancle uses this to
        /// decide whether to show the prompt.
        /// </summary>
        Task<object> task;
        bool cancled = false;
        /// <summary>
        /// Set only when the task ran to completion, so it stays null after a fault and after a
        /// BramelinCancelException.
        /// </summary>
        object retVal = null;

        public bool Cancled { get { return cancled; } private set { cancled = value; } }
        public object RetVal { get { return retVal; } }
        protected override CreateParams CreateParams
        {

            get
            {
                CreateParams cp = base.CreateParams;
                // The OR adds this class-style bit and keeps every style bit set by the base form.
                cp.ClassStyle |= 0x0200;
                return cp;
            }
        }

        CancelationTokenSource tokenSource;
        internal FormAsync(AsyncTaskParams Arg, string Caption, string LoadingText = null, Icon Icon = null)
        {

            InitializeComponent();

            if (Icon != null)
                this.Icon = Icon;
            this.Text = Caption;
            // Null or empty loading text gives an empty message; otherwise one space is appended,
            // e.g. "Loading" becomes "Loading ".
            txtDisplayMessage.Text = string.IsNullOrEmpty(LoadingText) ? string.Empty : LoadingText + " ";
            this.asyncParams = Arg;
            this.task = null;
            tokenSource = new CancelationTokenSource();
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The token is attached here rather than in the constructor, so each run carries this
            // form's token source.
            this.task = new TaskFactory().StartNew(Run, new AsyncTaskParam(new AsyncTaskParams(asyncParams, tokenSource.Token), SetProgressInfo))
                                        .ContinueWith((action) =>
                                        {
                                            if (action.Status == TaskStatus.RanToCompletion)
                                                this.retVal = action.Result;

                                            // Clearing the task before closing makes CanCancle
                                            // skip the confirmation prompt, so closing after the
                                            // work finishes is never blocked.
                                            // close form after completing the operation
                                            if (this.InvokeRequired)
                                            {
                                                // The continuation runs off the UI thread, so Close
                                                // is marshalled through Invoke, after OnShown has
                                                // set the task.
                                                this.Invoke(new MethodInvoker(() => { this.task = null; Close(); }));
                                            }
                                            else
                                            {
                                                this.task = null;
                                                Close();
                                            }

                                            return action.Result;

                                        });
        }

        /// <summary>
        /// Zobrazi text o progreese zvoleneho operacie
        /// </summary>
        /// <param name="progressText"></param>
        private void SetProgressInfo(object progressText)
        {
            // Skips updates once the form is hidden or disposed; exceptions from Invoke during
            // shutdown are swallowed.
            if (this.Visible && !this.IsDisposed && !this.txtProgressText.IsDisposed)
                try
                {
                    if (txtProgressText.InvokeRequired)
                    {
                        txtProgressText.Invoke(new MethodInvoker(() => txtProgressText.Text = progressText as string));
                    }
                    else
                        txtProgressText.Text = progressText as string;
                }
                catch (Exception) { }
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // The continuation's Close also passes through here, but it clears the task first, so
            // no prompt appears then.
            if (!CanCancle())
            {
                e.Cancel = true;
                return;
            }
            tokenSource.Cancel();
        }
        bool CanCancle()
        {
            if (task != null)
            {
                // Yes sets Cancled and allows the cancel; No returns false, which keeps the form
                // open.
                if (MessageBox.Show("Naozaj si prajete prezušiť vyhľadávanie?",
                            "Prerušiť!",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    Cancled = true;
                    return true;
                }
                else
                    return false;
            }
            // With no running task, closing is allowed without a prompt and Cancled stays
            // unchanged.
            return true;

        }
        private object Run(object Args)
        {
            try
            {
                object res = null;
                AsyncTaskParam param = Args as AsyncTaskParam;
                if (param != null)
                    res = param.TaskParams.Callback.Invoke(Args);
                return res;
            }
            catch (BramelinCancelException)
            {
                // A cancelled run still ends as RanToCompletion, so the continuation stores null
                // in retVal.
                return null;
            }
        }
        #region Cancle button
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Uses the same confirmation as closing; on Yes it cancels the token.
            if (CanCancle())
                tokenSource.Cancel();
        }
        #endregion
    }
}

/*
 * Shows a small modal window while a job runs on a background task, which starts when the window
 * is first shown. The window displays status text the job reports through a callback and closes
 * itself when the task ends. The result or failure is stored before closing, so the caller reads
 * it with GetResult after ShowDialog returns. Closing while the task is still running asks for
 * confirmation and, once confirmed, cancels through the runner.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Design;

public sealed class JobProgressForm : Form
{
    internal JobProgressForm(ColumnBinding binding, string title, string message = null, Icon icon = null)
    {
        this.InitializeComponent();
        if (icon != null)
        {
            base.Icon = icon;
        }
        this.Text = title;
        // A non-empty message gets a fixed suffix; a null or empty message leaves the box blank,
        // replacing the designer text.
        this.messageTextBox.Text = (string.IsNullOrEmpty(message) ? string.Empty : (message + StringTable.Get(-1236749777)));
        this.binding = binding;
        this.task = null;
        this.runner = new JobRunner();
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams createParams = base.CreateParams;
            createParams.ClassStyle |= 512;
            return createParams;
        }
    }

    public bool IsCloseConfirmed()
    {
        return this.closeConfirmed;
    }

    private void SetCloseConfirmed(bool value)
    {
        this.closeConfirmed = value;
    }

    /// <summary>
    /// A job that failed with anything but a JobException rethrows its failure here, as
    /// Task.Result does.
    /// </summary>
    public object GetResult()
    {
        if (this.error != null)
        {
            throw this.error;
        }
        return this.result;
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // The job receives a JobRequest that pairs a new binding, built from the stored binding
        // and the runner's token, with UpdateStatus as its status callback. The continuation uses
        // the default scheduler, so OnJobCompleted normally runs on a pool thread.
        Task<object> job = new TaskFactory().StartNew<object>(new Func<object, object>(this.RunJob), new JobRequest(new ColumnBinding(this.binding, this.runner.GetToken()), new Action<object>(this.UpdateStatus)));
        // The task is stored before the continuation is attached, so OnJobCompleted's reset to
        // null always comes after this assignment.
        this.task = job;
        job.ContinueWith<object>(new Func<Task<object>, object>(this.OnJobCompleted));
    }

    private void UpdateStatus(object status)
    {
        // Called from the job's thread, and skipped once the window is hidden or disposed.
        // Exceptions from a window torn down between this check and Invoke are swallowed. A status
        // that is not a string clears the text.
        if (this.Visible && !this.IsDisposed && !this.statusTextBox.IsDisposed)
        {
            try
            {
                if (this.statusTextBox.InvokeRequired)
                {
                    this.statusTextBox.Invoke(new MethodInvoker(delegate ()
                    {
                        this.statusTextBox.Text = (status as string);
                    }));
                }
                else
                {
                    this.statusTextBox.Text = (status as string);
                }
            }
            catch
            {
            }
        }
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        base.OnClosing(e);
        if (!this.ConfirmClose())
        {
            e.Cancel = true;
            return;
        }
        // Reached on every close that goes ahead, including the automatic one after the job
        // finishes.
        this.runner.Cancel();
    }

    private bool ConfirmClose()
    {
        // The prompt appears only while a task is running. OnJobCompleted clears task before
        // closing, so the automatic close at the end of a job goes through without asking.
        if (this.task != null)
        {
            if (MessageBox.Show(StringTable.Get(-1236696382), StringTable.Get(-1236793370), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.SetCloseConfirmed(true);
                return true;
            }
            return false;
        }
        else
        {
            return true;
        }
    }

    private object RunJob(object state)
    {
        object result;
        try
        {
            object obj = null;
            JobRequest request = state as JobRequest;
            if (request != null)
            {
                // The converter receives the whole JobRequest, not just the binding; any other
                // state yields a null result.
                obj = request.GetBinding().GetConverter()(state);
            }
            result = obj;
        }
        catch (JobException)
        {
            // A JobException is turned into a null result. Other exceptions fault the task;
            // OnJobCompleted keeps the failure and GetResult rethrows it.
            result = null;
        }
        return result;
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        if (this.ConfirmClose())
        {
            this.runner.Cancel();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(JobProgressForm));
        this.buttonPanel = new FlowLayoutPanel();
        this.cancelButton = new Button();
        this.iconPictureBox = new PictureBox();
        this.messageTextBox = new TextBox();
        this.statusTextBox = new TextBox();
        this.buttonPanel.SuspendLayout();
        ((ISupportInitialize)this.iconPictureBox).BeginInit();
        base.SuspendLayout();
        this.buttonPanel.BackColor = SystemColors.ControlLight;
        this.buttonPanel.Controls.Add(this.cancelButton);
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        this.buttonPanel.Location = new Point(0, 89);
        this.buttonPanel.Name = StringTable.Get(-1236733463);
        this.buttonPanel.Size = new Size(356, 35);
        this.buttonPanel.TabIndex = 14;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(278, 5);
        this.cancelButton.Margin = new Padding(3, 5, 3, 5);
        this.cancelButton.Name = StringTable.Get(-1236747346);
        this.cancelButton.Size = new Size(75, 25);
        this.cancelButton.TabIndex = 11;
        this.cancelButton.Text = StringTable.Get(-1236770262);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.iconPictureBox.Location = new Point(12, 12);
        this.iconPictureBox.Name = StringTable.Get(-1236769835);
        this.iconPictureBox.Size = new Size(65, 59);
        this.iconPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        this.iconPictureBox.TabIndex = 15;
        this.iconPictureBox.TabStop = false;
        this.messageTextBox.BackColor = Color.White;
        this.messageTextBox.BorderStyle = BorderStyle.None;
        this.messageTextBox.Location = new Point(83, 12);
        this.messageTextBox.Multiline = true;
        this.messageTextBox.Name = StringTable.Get(-1236769853);
        this.messageTextBox.ReadOnly = true;
        this.messageTextBox.Size = new Size(265, 19);
        this.messageTextBox.TabIndex = 16;
        this.messageTextBox.Text = StringTable.Get(-1236769813);
        this.statusTextBox.BackColor = Color.White;
        this.statusTextBox.BorderStyle = BorderStyle.None;
        this.statusTextBox.Location = new Point(83, 37);
        this.statusTextBox.Multiline = true;
        this.statusTextBox.Name = StringTable.Get(-1236769889);
        this.statusTextBox.ReadOnly = true;
        this.statusTextBox.Size = new Size(265, 46);
        this.statusTextBox.TabIndex = 17;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.CancelButton = this.cancelButton;
        base.ClientSize = new Size(356, 124);
        base.Controls.Add(this.statusTextBox);
        base.Controls.Add(this.messageTextBox);
        base.Controls.Add(this.iconPictureBox);
        base.Controls.Add(this.buttonPanel);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.Get(-1236696403);
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(-1236769911);
        this.buttonPanel.ResumeLayout(false);
        ((ISupportInitialize)this.iconPictureBox).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    private object OnJobCompleted(Task<object> completedTask)
    {
        this.task = null;
        try
        {
            // The result, or the job's failure, is stored before Close, so a caller reading
            // GetResult right after ShowDialog returns sees it.
            this.result = completedTask.Result;
        }
        catch (AggregateException ex)
        {
            this.error = ex;
        }
        finally
        {
            // Close has to run on the UI thread, and this continuation normally does not.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.CloseForm));
            }
            else
            {
                this.Close();
            }
        }
        return this.result;
    }

    private void CloseForm()
    {
        this.Close();
    }

    private ColumnBinding binding;

    /// <summary>
    /// Non-null only from OnShown until the job completes; it decides whether closing needs
    /// confirmation.
    /// </summary>
    private Task<object> task;

    private bool closeConfirmed;

    private object result;

    private AggregateException error;

    private JobRunner runner;

    private IContainer components;

    private FlowLayoutPanel buttonPanel;

    private Button cancelButton;

    private TextBox statusTextBox;

    private TextBox messageTextBox;

    private PictureBox iconPictureBox;
}

/*
 * Keeps at most one safe-mode notice on screen through a static field: ShowWindow creates the form
 * on demand and HideWindow closes it and clears the field. The private constructor leaves
 * ShowWindow as the only place a form is made.
 */
namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Forms
{
    using System.Windows.Forms;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;

    /// <summary>
    /// Small window shown while safe mode is deactivated. At most one is shown at a time.
    /// </summary>
    public class SafeModeForm : Form
    {
        private static SafeModeForm window;

        private System.ComponentModel.IContainer components = null;
        private Label messageLabel;

        private SafeModeForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the window, or keeps the one already shown.
        /// </summary>
        public static void ShowWindow()
        {
            // A form the user closed is disposed but still referenced here, so IsDisposed makes
            // the next call build a fresh one instead of showing a dead form.
            if (window == null || window.IsDisposed)
            {
                window = new SafeModeForm();
            }

            window.Show();
        }

        /// <summary>
        /// Closes the window if one is shown.
        /// </summary>
        public static void HideWindow()
        {
            if (window != null && !window.IsDisposed)
            {
                window.Close();
            }

            window = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // messageLabel
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageLabel.Location = new System.Drawing.Point(0, 0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(260, 60);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = Strings.STR_SAFE_MODE_DEACTIVATED;
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // SafeModeForm
            this.ClientSize = new System.Drawing.Size(260, 60);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SafeModeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Safe mode";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}

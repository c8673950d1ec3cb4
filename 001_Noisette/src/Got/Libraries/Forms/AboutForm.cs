/*
 * Builds a fixed About dialog whose label is filled once, at construction, and whose single OK
 * button answers both Enter and Escape.
 */
namespace Got.Libraries.Forms
{
    /// <summary>
    /// Modal dialog with the program's name and version and the ReleaseDate that the caller sets.
    /// </summary>
    public class AboutForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before the dialog is constructed, because the label text is formatted only
        /// in the constructor.
        /// </summary>
        public static string ReleaseDate;

        private System.Windows.Forms.Label InfoLabel;
        private System.Windows.Forms.Button OkButton;

        public AboutForm()
        {
            InitializeComponent();
            InfoLabel.Text = string.Format("{0}\r\nVersion {1}\r\nReleased {2}", System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, ReleaseDate);
        }

        private void InitializeComponent()
        {
            InfoLabel = new System.Windows.Forms.Label();
            OkButton = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // InfoLabel
            // 
            InfoLabel.Location = new System.Drawing.Point(10, 10);
            InfoLabel.Name = "InfoLabel";
            InfoLabel.Size = new System.Drawing.Size(234, 60);
            InfoLabel.TabIndex = 0;
            // 
            // OkButton
            // 
            OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            OkButton.Location = new System.Drawing.Point(90, 80);
            OkButton.Name = "OkButton";
            OkButton.Size = new System.Drawing.Size(70, 23);
            OkButton.TabIndex = 1;
            OkButton.Text = "OK";
            OkButton.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            AcceptButton = OkButton;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = OkButton;
            ClientSize = new System.Drawing.Size(254, 116);
            Controls.Add(OkButton);
            Controls.Add(InfoLabel);
            Font = new System.Drawing.Font("Arial", 9.75F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "About";
            ResumeLayout(false);
        }
    }
}

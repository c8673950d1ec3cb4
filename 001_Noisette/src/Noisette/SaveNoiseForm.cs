/*
 * Dialog that writes a chosen number of seconds of noise from a NoiseGenerator to a WAV file.
 * Choosing a duration starts the save: a file dialog asks for the name, then the generator's
 * SaveNoise writes the file on the UI thread and calls SetProgressAndShouldAbort to show the
 * percentage and to learn whether to stop. Application.DoEvents keeps the dialog painting and
 * responsive to Close during the write. The duration list is locked while a save runs and unlocked
 * when it ends.
 */
namespace Noisette
{
    public class SaveNoiseForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the generator constructor; the parameterless constructor leaves it null.
        /// </summary>
        NoiseGenerator GeneratorStream;
        /// <summary>
        /// Time of the last label update, used to limit updates to one per second.
        /// </summary>
        System.DateTime ProgressLastSetTime;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label ProgressLabel;
        private System.Windows.Forms.Label ProgressValueLabel;
        private System.Windows.Forms.Label DurationLabel;
        private System.Windows.Forms.ComboBox DurationComboBox;

        public SaveNoiseForm()
        {
            InitializeComponent();
        }
        public SaveNoiseForm(NoiseGenerator generatorStream) : this()
        {
            GeneratorStream = generatorStream;
        }
        private void DurationComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int duration = 0;
            // The blank first item does not parse, so choosing it starts no save.
            if (int.TryParse(DurationComboBox.Text, out duration))
            {
                SaveNoise(duration);
            }
        }

        // Methods
        private void SaveNoise(int duration)
        {
            // Zero or negative durations are ignored.
            if (duration <= 0)
            {
                return;
            }

            try
            {
                // The duration list is disabled so another duration cannot start a nested save from
                // the DoEvents pumping during the write; Close is enabled, so it can stop the write.
                CloseButton.Enabled = true;
                DurationComboBox.Enabled = false;

                // MinValue lets the first intermediate progress value through the one-second
                // throttle.
                ProgressLastSetTime = System.DateTime.MinValue;
                SetProgressAndShouldAbort(fileName: null, progress: 0);

                string fileName;
                using (var saveFileDialog = new System.Windows.Forms.SaveFileDialog())
                {
                    saveFileDialog.CheckPathExists = true;
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.DefaultExt = ".wav";
                    saveFileDialog.Filter = "Noise files (*.wav)|*.wav";
                    saveFileDialog.FileName = GeneratorStream.Name;
                    if (saveFileDialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        // On cancel the save ends here; the finally block still unlocks the list.
                        DurationComboBox.Text = "";
                        return;
                    }
                    fileName = saveFileDialog.FileName;
                }

                // Pumps pending messages so the form repaints after the file dialog closes and
                // before the long write starts.
                System.Windows.Forms.Application.DoEvents();
                SaveNoise(fileName, GeneratorStream, duration);
                SetProgressAndShouldAbort(fileName: fileName, progress: 1);
            }
            finally
            {
                DurationComboBox.Text = "";
                DurationComboBox.Enabled = true;
            }
        }
        private void SaveNoise(string fileNameArg, NoiseGenerator streamArg, int durationArg)
        {
            streamArg.SaveNoise(fileNameArg, durationArg, SetProgressAndShouldAbort);
        }
        /// <summary>
        /// Callback for the generator: returns true when the dialog has been closed, asking the
        /// write to stop. A close box hides the dialog at once, but under Mono its DialogResult
        /// stays None until ShowDialog returns, so a hidden dialog counts as closed too.
        /// </summary>
        private bool SetProgressAndShouldAbort(string fileName, double progress)
        {
            var now = System.DateTime.UtcNow;
            // Values strictly between 0 and 1 update at most once per second, while 0 and 1 are
            // always shown. For example, progress 0.5 arriving 0.4 s after the last update returns
            // false without a repaint or a close check.
            if (progress > 0 && progress < 1 && now < ProgressLastSetTime.AddSeconds(1))
            {
                return false;
            }
            ProgressLastSetTime = now;

            // "f1" gives one decimal place: 0.1234 shows as "12.3%".
            ProgressValueLabel.Text = string.Format("{0:f1}%", 100 * progress);
            ProgressValueLabel.Refresh();
            // Pumps messages so the label repaints and a close of the dialog is seen during the
            // write.
            System.Windows.Forms.Application.DoEvents();

            // Cancel is the result set by CloseButton, which is also the form's CancelButton.
            return !Visible || DialogResult == System.Windows.Forms.DialogResult.Cancel || DialogResult == System.Windows.Forms.DialogResult.Abort;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveNoiseForm));
            CloseButton = new System.Windows.Forms.Button();
            ProgressLabel = new System.Windows.Forms.Label();
            ProgressValueLabel = new System.Windows.Forms.Label();
            DurationLabel = new System.Windows.Forms.Label();
            DurationComboBox = new System.Windows.Forms.ComboBox();
            SuspendLayout();
            // 
            // CloseButton
            // 
            CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CloseButton.Enabled = false;
            CloseButton.Location = new System.Drawing.Point(100, 80);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new System.Drawing.Size(70, 23);
            CloseButton.TabIndex = 14;
            CloseButton.Text = "Close";
            CloseButton.UseVisualStyleBackColor = true;
            // 
            // ProgressLabel
            // 
            ProgressLabel.AutoSize = true;
            ProgressLabel.Location = new System.Drawing.Point(10, 45);
            ProgressLabel.Name = "ProgressLabel";
            ProgressLabel.Size = new System.Drawing.Size(60, 16);
            ProgressLabel.TabIndex = 15;
            ProgressLabel.Text = "Progress";
            // 
            // ProgressValueLabel
            // 
            ProgressValueLabel.AutoSize = true;
            ProgressValueLabel.Location = new System.Drawing.Point(70, 45);
            ProgressValueLabel.Name = "ProgressValueLabel";
            ProgressValueLabel.Size = new System.Drawing.Size(15, 16);
            ProgressValueLabel.TabIndex = 16;
            ProgressValueLabel.Text = "0";
            // 
            // DurationLabel
            // 
            DurationLabel.AutoSize = true;
            DurationLabel.Location = new System.Drawing.Point(10, 15);
            DurationLabel.Name = "DurationLabel";
            DurationLabel.Size = new System.Drawing.Size(153, 16);
            DurationLabel.TabIndex = 17;
            DurationLabel.Text = "Seconds of noise to save";
            // 
            // DurationComboBox
            // 
            DurationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            DurationComboBox.FormattingEnabled = true;
            DurationComboBox.Items.AddRange(new object[] {
            "",
            "10",
            "100",
            "500",
            "1000",
            "5000",
            "10000",
            "25000",
            "50000"});
            DurationComboBox.Location = new System.Drawing.Point(170, 10);
            DurationComboBox.Name = "DurationComboBox";
            DurationComboBox.Size = new System.Drawing.Size(70, 24);
            DurationComboBox.TabIndex = 18;
            DurationComboBox.SelectedIndexChanged += new System.EventHandler(DurationComboBox_SelectedIndexChanged);
            // 
            // SaveNoiseForm
            // 
            AcceptButton = CloseButton;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = CloseButton;
            ClientSize = new System.Drawing.Size(254, 116);
            Controls.Add(DurationComboBox);
            Controls.Add(DurationLabel);
            Controls.Add(ProgressValueLabel);
            Controls.Add(ProgressLabel);
            Controls.Add(CloseButton);
            Font = new System.Drawing.Font("Arial", 9.75F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SaveNoiseForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Save noise";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

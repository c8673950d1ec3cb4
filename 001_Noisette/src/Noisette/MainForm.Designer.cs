namespace Noisette
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.NoiseGeneratorComboBox = new System.Windows.Forms.ComboBox();
            this.AboutButton = new System.Windows.Forms.Button();
            this.ReactiveNoiseThresholdTrackBar = new System.Windows.Forms.TrackBar();
            this.UseReactiveNoiseThresholdCheckBox = new System.Windows.Forms.CheckBox();
            this.MicrophoneLevelProgressBar = new System.Windows.Forms.ProgressBar();
            this.MicrophoneLevelLabel = new System.Windows.Forms.Label();
            this.MainNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.TrayMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PlayWhatMicrophoneRecordsCheckBox = new System.Windows.Forms.CheckBox();
            this.ReactiveNoiseGroupBox = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ThresholdAffectsSystemPlaybackMuteCheckBox = new System.Windows.Forms.CheckBox();
            this.MicrophoneGroupBox = new System.Windows.Forms.GroupBox();
            this.MicrophonePlaybackVolumeTrackBar = new System.Windows.Forms.TrackBar();
            this.MicrophonePlaybackVolumeLabel = new System.Windows.Forms.Label();
            this.TipsTextBox = new System.Windows.Forms.TextBox();
            this.ThresholdIndicatorPanel = new System.Windows.Forms.Panel();
            this.MicrophoneLevelsExceedingThresholdProgressBar = new System.Windows.Forms.ProgressBar();
            this.MicrophoneLevelsExceedingThresholdLabel = new System.Windows.Forms.Label();
            this.GeneratedNoiseVolumeLabel = new System.Windows.Forms.Label();
            this.GeneratedNoiseVolumeTrackBar = new System.Windows.Forms.TrackBar();
            this.SuperLowFrequencyLabel = new System.Windows.Forms.Label();
            this.SuperLowFrequencyComboBox = new System.Windows.Forms.ComboBox();
            this.ConfigurationGroupBox = new System.Windows.Forms.GroupBox();
            this.SaveNoiseButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ReactiveNoiseThresholdTrackBar)).BeginInit();
            this.TrayMenuStrip.SuspendLayout();
            this.ReactiveNoiseGroupBox.SuspendLayout();
            this.MicrophoneGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MicrophonePlaybackVolumeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeneratedNoiseVolumeTrackBar)).BeginInit();
            this.ConfigurationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // NoiseGeneratorComboBox
            // 
            this.NoiseGeneratorComboBox.DisplayMember = "Name";
            this.NoiseGeneratorComboBox.DropDownHeight = 900;
            this.NoiseGeneratorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NoiseGeneratorComboBox.FormattingEnabled = true;
            this.NoiseGeneratorComboBox.IntegralHeight = false;
            this.NoiseGeneratorComboBox.Location = new System.Drawing.Point(10, 10);
            this.NoiseGeneratorComboBox.MaxDropDownItems = 40;
            this.NoiseGeneratorComboBox.Name = "NoiseGeneratorComboBox";
            this.NoiseGeneratorComboBox.Size = new System.Drawing.Size(230, 24);
            this.NoiseGeneratorComboBox.TabIndex = 0;
            this.NoiseGeneratorComboBox.SelectedIndexChanged += new System.EventHandler(this.NoiseGeneratorComboBox_SelectedIndexChanged);
            // 
            // AboutButton
            // 
            this.AboutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AboutButton.Location = new System.Drawing.Point(620, 10);
            this.AboutButton.Name = "AboutButton";
            this.AboutButton.Size = new System.Drawing.Size(55, 24);
            this.AboutButton.TabIndex = 4;
            this.AboutButton.Text = "About";
            this.AboutButton.UseVisualStyleBackColor = true;
            this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
            // 
            // ReactiveNoiseThresholdTrackBar
            // 
            this.ReactiveNoiseThresholdTrackBar.AutoSize = false;
            this.ReactiveNoiseThresholdTrackBar.LargeChange = 10;
            this.ReactiveNoiseThresholdTrackBar.Location = new System.Drawing.Point(90, 30);
            this.ReactiveNoiseThresholdTrackBar.Maximum = 100;
            this.ReactiveNoiseThresholdTrackBar.Name = "ReactiveNoiseThresholdTrackBar";
            this.ReactiveNoiseThresholdTrackBar.Size = new System.Drawing.Size(200, 25);
            this.ReactiveNoiseThresholdTrackBar.SmallChange = 10;
            this.ReactiveNoiseThresholdTrackBar.TabIndex = 1;
            this.ReactiveNoiseThresholdTrackBar.Tag = "0";
            this.ReactiveNoiseThresholdTrackBar.TickFrequency = 10;
            this.ReactiveNoiseThresholdTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ReactiveNoiseThresholdTrackBar.Value = 100;
            this.ReactiveNoiseThresholdTrackBar.Scroll += new System.EventHandler(this.ConfigurationChanged);
            // 
            // UseReactiveNoiseThresholdCheckBox
            // 
            this.UseReactiveNoiseThresholdCheckBox.AutoSize = true;
            this.UseReactiveNoiseThresholdCheckBox.Location = new System.Drawing.Point(10, 30);
            this.UseReactiveNoiseThresholdCheckBox.Name = "UseReactiveNoiseThresholdCheckBox";
            this.UseReactiveNoiseThresholdCheckBox.Size = new System.Drawing.Size(83, 20);
            this.UseReactiveNoiseThresholdCheckBox.TabIndex = 0;
            this.UseReactiveNoiseThresholdCheckBox.Text = "Threshold";
            this.UseReactiveNoiseThresholdCheckBox.UseVisualStyleBackColor = true;
            this.UseReactiveNoiseThresholdCheckBox.CheckedChanged += new System.EventHandler(this.ConfigurationChanged);
            // 
            // MicrophoneLevelProgressBar
            // 
            this.MicrophoneLevelProgressBar.Location = new System.Drawing.Point(100, 60);
            this.MicrophoneLevelProgressBar.Name = "MicrophoneLevelProgressBar";
            this.MicrophoneLevelProgressBar.Size = new System.Drawing.Size(180, 5);
            this.MicrophoneLevelProgressBar.TabIndex = 3;
            // 
            // MicrophoneLevelLabel
            // 
            this.MicrophoneLevelLabel.AutoSize = true;
            this.MicrophoneLevelLabel.Location = new System.Drawing.Point(5, 55);
            this.MicrophoneLevelLabel.Name = "MicrophoneLevelLabel";
            this.MicrophoneLevelLabel.Size = new System.Drawing.Size(58, 16);
            this.MicrophoneLevelLabel.TabIndex = 2;
            this.MicrophoneLevelLabel.Text = "Mic level";
            // 
            // MainNotifyIcon
            // 
            this.MainNotifyIcon.ContextMenuStrip = this.TrayMenuStrip;
            this.MainNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("MainNotifyIcon.Icon")));
            this.MainNotifyIcon.Visible = true;
            this.MainNotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainNotifyIcon_MouseClick);
            // 
            // TrayMenuStrip
            // 
            this.TrayMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CloseMenuItem});
            this.TrayMenuStrip.Name = "TrayMenuStrip";
            this.TrayMenuStrip.Size = new System.Drawing.Size(104, 26);
            // 
            // CloseMenuItem
            // 
            this.CloseMenuItem.Name = "CloseMenuItem";
            this.CloseMenuItem.Size = new System.Drawing.Size(103, 22);
            this.CloseMenuItem.Text = "Close";
            this.CloseMenuItem.Click += new System.EventHandler(this.CloseMenuItem_Click);
            // 
            // PlayWhatMicrophoneRecordsCheckBox
            // 
            this.PlayWhatMicrophoneRecordsCheckBox.AutoSize = true;
            this.PlayWhatMicrophoneRecordsCheckBox.Location = new System.Drawing.Point(10, 20);
            this.PlayWhatMicrophoneRecordsCheckBox.Name = "PlayWhatMicrophoneRecordsCheckBox";
            this.PlayWhatMicrophoneRecordsCheckBox.Size = new System.Drawing.Size(202, 20);
            this.PlayWhatMicrophoneRecordsCheckBox.TabIndex = 0;
            this.PlayWhatMicrophoneRecordsCheckBox.Text = "Play what microphone records";
            this.PlayWhatMicrophoneRecordsCheckBox.UseVisualStyleBackColor = true;
            this.PlayWhatMicrophoneRecordsCheckBox.CheckedChanged += new System.EventHandler(this.ConfigurationChanged);
            // 
            // ReactiveNoiseGroupBox
            // 
            this.ReactiveNoiseGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReactiveNoiseGroupBox.Controls.Add(this.textBox1);
            this.ReactiveNoiseGroupBox.Controls.Add(this.ThresholdAffectsSystemPlaybackMuteCheckBox);
            this.ReactiveNoiseGroupBox.Controls.Add(this.MicrophoneGroupBox);
            this.ReactiveNoiseGroupBox.Controls.Add(this.TipsTextBox);
            this.ReactiveNoiseGroupBox.Controls.Add(this.ThresholdIndicatorPanel);
            this.ReactiveNoiseGroupBox.Controls.Add(this.MicrophoneLevelsExceedingThresholdProgressBar);
            this.ReactiveNoiseGroupBox.Controls.Add(this.MicrophoneLevelsExceedingThresholdLabel);
            this.ReactiveNoiseGroupBox.Controls.Add(this.UseReactiveNoiseThresholdCheckBox);
            this.ReactiveNoiseGroupBox.Controls.Add(this.ReactiveNoiseThresholdTrackBar);
            this.ReactiveNoiseGroupBox.Controls.Add(this.MicrophoneLevelProgressBar);
            this.ReactiveNoiseGroupBox.Controls.Add(this.MicrophoneLevelLabel);
            this.ReactiveNoiseGroupBox.Location = new System.Drawing.Point(5, 120);
            this.ReactiveNoiseGroupBox.Name = "ReactiveNoiseGroupBox";
            this.ReactiveNoiseGroupBox.Size = new System.Drawing.Size(670, 245);
            this.ReactiveNoiseGroupBox.TabIndex = 6;
            this.ReactiveNoiseGroupBox.TabStop = false;
            this.ReactiveNoiseGroupBox.Text = "Reactive noise";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(295, 105);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(335, 80);
            this.textBox1.TabIndex = 10;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // ThresholdAffectsSystemPlaybackMuteCheckBox
            // 
            this.ThresholdAffectsSystemPlaybackMuteCheckBox.AutoSize = true;
            this.ThresholdAffectsSystemPlaybackMuteCheckBox.Location = new System.Drawing.Point(10, 105);
            this.ThresholdAffectsSystemPlaybackMuteCheckBox.Name = "ThresholdAffectsSystemPlaybackMuteCheckBox";
            this.ThresholdAffectsSystemPlaybackMuteCheckBox.Size = new System.Drawing.Size(261, 20);
            this.ThresholdAffectsSystemPlaybackMuteCheckBox.TabIndex = 9;
            this.ThresholdAffectsSystemPlaybackMuteCheckBox.Text = "Threshold affects system playback mute";
            this.ThresholdAffectsSystemPlaybackMuteCheckBox.UseVisualStyleBackColor = true;
            this.ThresholdAffectsSystemPlaybackMuteCheckBox.CheckedChanged += new System.EventHandler(this.ConfigurationChanged);
            // 
            // MicrophoneGroupBox
            // 
            this.MicrophoneGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MicrophoneGroupBox.Controls.Add(this.PlayWhatMicrophoneRecordsCheckBox);
            this.MicrophoneGroupBox.Controls.Add(this.MicrophonePlaybackVolumeTrackBar);
            this.MicrophoneGroupBox.Controls.Add(this.MicrophonePlaybackVolumeLabel);
            this.MicrophoneGroupBox.Location = new System.Drawing.Point(10, 185);
            this.MicrophoneGroupBox.Name = "MicrophoneGroupBox";
            this.MicrophoneGroupBox.Size = new System.Drawing.Size(650, 50);
            this.MicrophoneGroupBox.TabIndex = 8;
            this.MicrophoneGroupBox.TabStop = false;
            // 
            // MicrophonePlaybackVolumeTrackBar
            // 
            this.MicrophonePlaybackVolumeTrackBar.AutoSize = false;
            this.MicrophonePlaybackVolumeTrackBar.LargeChange = 10;
            this.MicrophonePlaybackVolumeTrackBar.Location = new System.Drawing.Point(370, 20);
            this.MicrophonePlaybackVolumeTrackBar.Maximum = 1000;
            this.MicrophonePlaybackVolumeTrackBar.Minimum = 100;
            this.MicrophonePlaybackVolumeTrackBar.Name = "MicrophonePlaybackVolumeTrackBar";
            this.MicrophonePlaybackVolumeTrackBar.Size = new System.Drawing.Size(200, 25);
            this.MicrophonePlaybackVolumeTrackBar.SmallChange = 10;
            this.MicrophonePlaybackVolumeTrackBar.TabIndex = 2;
            this.MicrophonePlaybackVolumeTrackBar.Tag = "0";
            this.MicrophonePlaybackVolumeTrackBar.TickFrequency = 10;
            this.MicrophonePlaybackVolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.MicrophonePlaybackVolumeTrackBar.Value = 100;
            this.MicrophonePlaybackVolumeTrackBar.Scroll += new System.EventHandler(this.ConfigurationChanged);
            // 
            // MicrophonePlaybackVolumeLabel
            // 
            this.MicrophonePlaybackVolumeLabel.AutoSize = true;
            this.MicrophonePlaybackVolumeLabel.Location = new System.Drawing.Point(220, 21);
            this.MicrophonePlaybackVolumeLabel.Name = "MicrophonePlaybackVolumeLabel";
            this.MicrophonePlaybackVolumeLabel.Size = new System.Drawing.Size(151, 16);
            this.MicrophonePlaybackVolumeLabel.TabIndex = 1;
            this.MicrophonePlaybackVolumeLabel.Text = "Playback volume (1...10)";
            // 
            // TipsTextBox
            // 
            this.TipsTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.TipsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TipsTextBox.Location = new System.Drawing.Point(295, 20);
            this.TipsTextBox.Multiline = true;
            this.TipsTextBox.Name = "TipsTextBox";
            this.TipsTextBox.ReadOnly = true;
            this.TipsTextBox.Size = new System.Drawing.Size(335, 90);
            this.TipsTextBox.TabIndex = 7;
            this.TipsTextBox.Text = resources.GetString("TipsTextBox.Text");
            // 
            // ThresholdIndicatorPanel
            // 
            this.ThresholdIndicatorPanel.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.ThresholdIndicatorPanel.Location = new System.Drawing.Point(185, 73);
            this.ThresholdIndicatorPanel.Name = "ThresholdIndicatorPanel";
            this.ThresholdIndicatorPanel.Size = new System.Drawing.Size(5, 20);
            this.ThresholdIndicatorPanel.TabIndex = 6;
            // 
            // MicrophoneLevelsExceedingThresholdProgressBar
            // 
            this.MicrophoneLevelsExceedingThresholdProgressBar.Location = new System.Drawing.Point(100, 80);
            this.MicrophoneLevelsExceedingThresholdProgressBar.Name = "MicrophoneLevelsExceedingThresholdProgressBar";
            this.MicrophoneLevelsExceedingThresholdProgressBar.Size = new System.Drawing.Size(180, 5);
            this.MicrophoneLevelsExceedingThresholdProgressBar.TabIndex = 5;
            // 
            // MicrophoneLevelsExceedingThresholdLabel
            // 
            this.MicrophoneLevelsExceedingThresholdLabel.AutoSize = true;
            this.MicrophoneLevelsExceedingThresholdLabel.Location = new System.Drawing.Point(5, 75);
            this.MicrophoneLevelsExceedingThresholdLabel.Name = "MicrophoneLevelsExceedingThresholdLabel";
            this.MicrophoneLevelsExceedingThresholdLabel.Size = new System.Drawing.Size(91, 16);
            this.MicrophoneLevelsExceedingThresholdLabel.TabIndex = 4;
            this.MicrophoneLevelsExceedingThresholdLabel.Text = "Over threshold";
            // 
            // GeneratedNoiseVolumeLabel
            // 
            this.GeneratedNoiseVolumeLabel.AutoSize = true;
            this.GeneratedNoiseVolumeLabel.Location = new System.Drawing.Point(255, 15);
            this.GeneratedNoiseVolumeLabel.Name = "GeneratedNoiseVolumeLabel";
            this.GeneratedNoiseVolumeLabel.Size = new System.Drawing.Size(89, 16);
            this.GeneratedNoiseVolumeLabel.TabIndex = 1;
            this.GeneratedNoiseVolumeLabel.Text = "Volume (0...1)";
            // 
            // GeneratedNoiseVolumeTrackBar
            // 
            this.GeneratedNoiseVolumeTrackBar.AutoSize = false;
            this.GeneratedNoiseVolumeTrackBar.LargeChange = 10;
            this.GeneratedNoiseVolumeTrackBar.Location = new System.Drawing.Point(345, 13);
            this.GeneratedNoiseVolumeTrackBar.Maximum = 100;
            this.GeneratedNoiseVolumeTrackBar.Name = "GeneratedNoiseVolumeTrackBar";
            this.GeneratedNoiseVolumeTrackBar.Size = new System.Drawing.Size(200, 25);
            this.GeneratedNoiseVolumeTrackBar.SmallChange = 10;
            this.GeneratedNoiseVolumeTrackBar.TabIndex = 2;
            this.GeneratedNoiseVolumeTrackBar.Tag = "0";
            this.GeneratedNoiseVolumeTrackBar.TickFrequency = 10;
            this.GeneratedNoiseVolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.GeneratedNoiseVolumeTrackBar.Value = 100;
            this.GeneratedNoiseVolumeTrackBar.Scroll += new System.EventHandler(this.ConfigurationChanged);
            // 
            // SuperLowFrequencyLabel
            // 
            this.SuperLowFrequencyLabel.AutoSize = true;
            this.SuperLowFrequencyLabel.Location = new System.Drawing.Point(5, 30);
            this.SuperLowFrequencyLabel.Name = "SuperLowFrequencyLabel";
            this.SuperLowFrequencyLabel.Size = new System.Drawing.Size(161, 16);
            this.SuperLowFrequencyLabel.TabIndex = 0;
            this.SuperLowFrequencyLabel.Text = "Super low frequency (SLF)";
            // 
            // SuperLowFrequencyComboBox
            // 
            this.SuperLowFrequencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SuperLowFrequencyComboBox.FormattingEnabled = true;
            this.SuperLowFrequencyComboBox.Items.AddRange(new object[] {
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "25",
            "30",
            "35",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.SuperLowFrequencyComboBox.Location = new System.Drawing.Point(170, 25);
            this.SuperLowFrequencyComboBox.MaxDropDownItems = 20;
            this.SuperLowFrequencyComboBox.Name = "SuperLowFrequencyComboBox";
            this.SuperLowFrequencyComboBox.Size = new System.Drawing.Size(65, 24);
            this.SuperLowFrequencyComboBox.TabIndex = 1;
            this.SuperLowFrequencyComboBox.SelectedIndexChanged += new System.EventHandler(this.ConfigurationChanged);
            // 
            // ConfigurationGroupBox
            // 
            this.ConfigurationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfigurationGroupBox.Controls.Add(this.SuperLowFrequencyComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.SuperLowFrequencyLabel);
            this.ConfigurationGroupBox.Location = new System.Drawing.Point(5, 45);
            this.ConfigurationGroupBox.Name = "ConfigurationGroupBox";
            this.ConfigurationGroupBox.Size = new System.Drawing.Size(670, 65);
            this.ConfigurationGroupBox.TabIndex = 5;
            this.ConfigurationGroupBox.TabStop = false;
            this.ConfigurationGroupBox.Text = "Configuration";
            // 
            // SaveNoiseButton
            // 
            this.SaveNoiseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveNoiseButton.Location = new System.Drawing.Point(560, 10);
            this.SaveNoiseButton.Name = "SaveNoiseButton";
            this.SaveNoiseButton.Size = new System.Drawing.Size(55, 24);
            this.SaveNoiseButton.TabIndex = 3;
            this.SaveNoiseButton.Text = "Save";
            this.SaveNoiseButton.UseVisualStyleBackColor = true;
            this.SaveNoiseButton.Click += new System.EventHandler(this.SaveNoiseButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 371);
            this.Controls.Add(this.SaveNoiseButton);
            this.Controls.Add(this.ConfigurationGroupBox);
            this.Controls.Add(this.GeneratedNoiseVolumeTrackBar);
            this.Controls.Add(this.GeneratedNoiseVolumeLabel);
            this.Controls.Add(this.ReactiveNoiseGroupBox);
            this.Controls.Add(this.NoiseGeneratorComboBox);
            this.Controls.Add(this.AboutButton);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(500, 10);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Noisette";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ReactiveNoiseThresholdTrackBar)).EndInit();
            this.TrayMenuStrip.ResumeLayout(false);
            this.ReactiveNoiseGroupBox.ResumeLayout(false);
            this.ReactiveNoiseGroupBox.PerformLayout();
            this.MicrophoneGroupBox.ResumeLayout(false);
            this.MicrophoneGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MicrophonePlaybackVolumeTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeneratedNoiseVolumeTrackBar)).EndInit();
            this.ConfigurationGroupBox.ResumeLayout(false);
            this.ConfigurationGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox NoiseGeneratorComboBox;
        private System.Windows.Forms.Button AboutButton;
        private System.Windows.Forms.TrackBar ReactiveNoiseThresholdTrackBar;
        private System.Windows.Forms.CheckBox UseReactiveNoiseThresholdCheckBox;
        private System.Windows.Forms.ProgressBar MicrophoneLevelProgressBar;
        private System.Windows.Forms.Label MicrophoneLevelLabel;
        private System.Windows.Forms.NotifyIcon MainNotifyIcon;
        private System.Windows.Forms.ContextMenuStrip TrayMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CloseMenuItem;
        private System.Windows.Forms.CheckBox PlayWhatMicrophoneRecordsCheckBox;
        private System.Windows.Forms.GroupBox ReactiveNoiseGroupBox;
        private System.Windows.Forms.TextBox TipsTextBox;
        private System.Windows.Forms.Label GeneratedNoiseVolumeLabel;
        private System.Windows.Forms.TrackBar GeneratedNoiseVolumeTrackBar;
        private System.Windows.Forms.Label SuperLowFrequencyLabel;
        private System.Windows.Forms.ComboBox SuperLowFrequencyComboBox;
        private System.Windows.Forms.GroupBox ConfigurationGroupBox;
        private System.Windows.Forms.ProgressBar MicrophoneLevelsExceedingThresholdProgressBar;
        private System.Windows.Forms.Label MicrophoneLevelsExceedingThresholdLabel;
        private System.Windows.Forms.Panel ThresholdIndicatorPanel;
        private System.Windows.Forms.Button SaveNoiseButton;
        private System.Windows.Forms.GroupBox MicrophoneGroupBox;
        private System.Windows.Forms.TrackBar MicrophonePlaybackVolumeTrackBar;
        private System.Windows.Forms.Label MicrophonePlaybackVolumeLabel;
        private System.Windows.Forms.CheckBox ThresholdAffectsSystemPlaybackMuteCheckBox;
        private System.Windows.Forms.TextBox textBox1;
    }
}

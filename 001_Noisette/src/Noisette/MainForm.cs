/*
 * Lists noise generators, plays the selected one and keeps the settings in Program.AppSettings in
 * step with the controls. The generators are audio files from a folder beside the program plus
 * built-in sample generators; each gets the reactive noise manager made in Load and delegates that
 * read the volume and super low frequency settings. Closing the window only hides it to the tray
 * until DoShutdown is set by a session end or the tray Close item, and only then are players
 * closed and settings saved. Keys and media commands pick entries by index, and Ctrl+F5 writes
 * every eligible generator to a temporary wav file, pumping messages between progress reports so a
 * shutdown can interrupt it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Got.Libraries;
using Got.Libraries.Forms;
using Got.Libraries.Instrumentation;
using Got.Libraries.NativeApi;

namespace Noisette
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Handed to AboutForm before it is shown.
        /// </summary>
        public const string ReleaseDate = "02.07.2016";

        /// <summary>
        /// Always item 0; it is not a NoiseGenerator, so selecting it stops playback and disables
        /// Save.
        /// </summary>
        public const string SelectNoiseGeneratorItem = "[Select noise]";
        /// <summary>
        /// Resolved beside the program by AssemblyUtil.GetAppFileName; when the folder is absent,
        /// no file entries are listed.
        /// </summary>
        public const string NoiseFilesDirectory = "Sounds";

        private const Int32 WmQueryEndSession = WM.QUERYENDSESSION;
        private const Int32 WmAppCommand = WM.APPCOMMAND;
        /// <summary>
        /// Compared with the whole LParam of a WM_APPCOMMAND message, not with a part of it.
        /// </summary>
        private const Int32 AppCommandMediaPlayPause = 271515648;
        private const Int32 AppCommandMediaStop = 271450112;


        /// <summary>
        /// Decides whether FormClosing really closes the form or only hides it; set by a
        /// session-end query or the tray Close item.
        /// </summary>
        private bool DoShutdown;
        /// <summary>
        /// True only while Ctrl+F5 runs SaveAllGeneratedNoises.
        /// </summary>
        private bool SavingAllGeneratedNoises;

        /// <summary>
        /// The one active player; each new selection closes it before a new player is made.
        /// </summary>
        private WavePlayer WavePlayer;
        private IReactiveNoiseManager ReactiveNoiseManager;

        /// <summary>
        /// False while the constructor fills the controls, so the change events that setting them
        /// raises cannot write half-filled values back into the settings.
        /// </summary>
        private bool ConfigurationMayBeChanged;

        /// <summary>
        /// Starts at DateTime.MinValue, so the first progress report is never throttled.
        /// </summary>
        private DateTime ProgressLastSetTime;


        public MainForm()
        {
            InitializeComponent();
            // Runs before Load, while ConfigurationMayBeChanged is still false.
            SettingsToGui();
        }


        protected override void WndProc(ref Message messageArg)
        {
            // Marks the shutdown so that the FormClosing which follows closes the form instead of
            // hiding it.
            if(messageArg.Msg == WmQueryEndSession)
                DoShutdown = true;

            else if(messageArg.Msg == WmAppCommand && (Int32)messageArg.LParam == AppCommandMediaPlayPause)
                HandleKey(Keys.MediaPlayPause, false);

            else if(messageArg.Msg == WmAppCommand && (Int32)messageArg.LParam == AppCommandMediaStop)
                HandleKey(Keys.MediaStop, false);

            // Every message, handled or not, still reaches the base window procedure.
            base.WndProc(ref messageArg);
        }

        private void MainForm_Load(Object sender, EventArgs e)
        {
            try
            {
                // Set once the constructor has filled the controls from the settings, and before
                // the microphone is opened, so SetMicrophoneError's unticking reaches the settings.
                ConfigurationMayBeChanged = true;

                // Made before the list is filled, because every generator is given this reference
                // when it is built; made later, they would all hold null.
                ReactiveNoiseManager = new ReactiveNoiseManager(Program.AppSettings.ReactiveNoise, SetMicrophoneError, SetMicrophoneLevel);

                PopulateNoiseGeneratorComboBox();

                NoiseGeneratorComboBox.Focus();
            }
            catch(Exception ex)
            {
                // Any failure is shown and the form stays open, possibly with an empty list or no
                // manager.
                ExceptionManager.Show(null, ex);
            }
        }

        private void MainForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            if(DoShutdown)
            {
                if(WavePlayer != null)
                    WavePlayer.Close();

                // ReactiveNoiseManager is created in MainForm_Load, which may have thrown before
                // that line.
                if(ReactiveNoiseManager != null)
                    ReactiveNoiseManager.Close();

                // Settings are read from the controls first so the file holds their final state.
                SettingsFromGui();
                Program.AppSettings.Save(null);

                // Taken out of the tray before the exit, once the settings are saved; under Mono
                // an icon left for the finalizer crashes or hangs the exit.
                MainNotifyIcon.Visible = false;
            }

            else
            {
                // Cancelling keeps the form alive; the toggle then hides a shown window to the
                // tray.
                e.Cancel = true;
                ToggleWindowState();
            }
        }

        private void MainForm_KeyDown(Object sender, KeyEventArgs e)
        {
            // Marking keys as handled stops the focused control from also acting on them, since
            // KeyPreview routes them here first.
            if(HandleKey(e.KeyCode, e.Control))
                e.Handled = true;
        }

        private void MainNotifyIcon_MouseClick(Object sender, MouseEventArgs e)
        {
            // Only the left button toggles; the right button opens TrayMenuStrip through the
            // icon's ContextMenuStrip.
            if(e.Button == MouseButtons.Left)
                ToggleWindowState();
        }

        private void CloseMenuItem_Click(Object sender, EventArgs e)
        {
            DoShutdown = true;

            // During Ctrl+F5 the save stops at its next progress report and the window is closed
            // after it. Closed here, inside that report's DoEvents, the quit that closing the main
            // window posts would be taken by DoEvents under Mono, and the program would not exit.
            if(!SavingAllGeneratedNoises)
                Close();
        }

        private void NoiseGeneratorComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Null for the placeholder and the "-" separators, which then stop playback.
            var noiseGenerator = NoiseGeneratorComboBox.SelectedItem as NoiseGenerator;

            SaveNoiseButton.Enabled = (noiseGenerator != null);

            PlayNoise(noiseGenerator);
        }

        private void ConfigurationChanged(Object sender, EventArgs e)
        {
            // Shared by all configuration controls; every setting is rewritten on each change, and
            // generators read volume and frequency through delegates rather than holding copies.
            SettingsFromGui();
        }

        private void SaveNoiseButton_Click(Object sender, EventArgs e)
        {
            SaveNoise();
        }

        private void AboutButton_Click(Object sender, EventArgs e)
        {
            AboutForm.ReleaseDate = ReleaseDate;

            using(var aboutForm = new AboutForm())
                aboutForm.ShowDialog(this);
        }


        private void ShowWindow()
        {
            // Nothing to do when the window is already shown and not minimised.
            if(Visible && WindowState == FormWindowState.Normal)
                return;


            WindowState = FormWindowState.Normal;
            Show();

            // Brings the window to the front after it is restored from the tray.
            NativeApiUtil.SetForegroundWindow(Handle);
        }

        private void HideWindow()
        {
            // Hidden first, then minimised, so ToggleWindowState restores the window on the next
            // tray click; where no window manager minimises it (Mono under Xvfb), being hidden
            // is enough.
            Hide();
            WindowState = FormWindowState.Minimized;
        }

        private void ToggleWindowState()
        {
            // A window that is minimised or hidden is treated as hidden.
            if(WindowState == FormWindowState.Minimized || !Visible)
                ShowWindow();
            else
                HideWindow();
        }


        private void SettingsToGui()
        {
            FormLayoutSettings.Load(this, ref Program.AppSettings.MainFormLayout);

            // Settings are stored as fractions and the track bars hold percentages, e.g. volume
            // 0.35 becomes 35; a value outside a bar's Minimum..Maximum makes the setter throw.
            GeneratedNoiseVolumeTrackBar.Value = (int)(100 * Program.AppSettings.GeneratedNoiseVolume);

            SuperLowFrequencyComboBox.Text = Program.AppSettings.SuperLowFrequency.ToString();

            UseReactiveNoiseThresholdCheckBox.Checked = Program.AppSettings.ReactiveNoise.UseThreshold;
            ReactiveNoiseThresholdTrackBar.Value = (int)(100 * Program.AppSettings.ReactiveNoise.Threshold);

            ThresholdAffectsSystemPlaybackMuteCheckBox.Checked = Program.AppSettings.ReactiveNoise.ThresholdAffectsSystemPlaybackMute;

            PlayWhatMicrophoneRecordsCheckBox.Checked = Program.AppSettings.ReactiveNoise.PlayWhatMicrophoneRecords;
            // This bar runs from 100 to 1000, so the stored volume spans 1.0 to 10.0.
            MicrophonePlaybackVolumeTrackBar.Value = (int)(100 * Program.AppSettings.ReactiveNoise.MicrophonePlaybackVolume);
        }

        private void SettingsFromGui()
        {
            if(!ConfigurationMayBeChanged)
                return;


            // Reverses the scaling of SettingsToGui, e.g. 35 becomes 0.35.
            Program.AppSettings.GeneratedNoiseVolume = GeneratedNoiseVolumeTrackBar.Value / 100.0;

            // Each item in this list is an integer string from 15 to 100.
            Program.AppSettings.SuperLowFrequency = Int32.Parse(SuperLowFrequencyComboBox.Text);

            Program.AppSettings.ReactiveNoise.UseThreshold = UseReactiveNoiseThresholdCheckBox.Checked;
            Program.AppSettings.ReactiveNoise.Threshold = ReactiveNoiseThresholdTrackBar.Value / 100.0;

            Program.AppSettings.ReactiveNoise.ThresholdAffectsSystemPlaybackMute = ThresholdAffectsSystemPlaybackMuteCheckBox.Checked;

            Program.AppSettings.ReactiveNoise.PlayWhatMicrophoneRecords = PlayWhatMicrophoneRecordsCheckBox.Checked;
            Program.AppSettings.ReactiveNoise.MicrophonePlaybackVolume = MicrophonePlaybackVolumeTrackBar.Value / 100.0;

            Program.AppSettings.MainFormLayout.Save();
        }


        /// <summary>
        /// The order of adding fixes the indices that the digit keys select: placeholder, then
        /// files, then the built-ins; with no files, key 1 picks "Air".
        /// </summary>
        private void PopulateNoiseGeneratorComboBox()
        {
            NoiseGeneratorComboBox.Items.Add(SelectNoiseGeneratorItem);

            LoadNoiseFiles();

            AddSampleGenerator(new AirSampleGenerator("Air", 44100, 16, 2, 0.12, 0,0,0,0, 0.03, 0.7, -1, 0.10, 1));
            AddSampleGenerator(new AirSampleGenerator("Medium air", 44100, 16, 2, 0.12, 0,0,0,0, 0.03, 0.7, -1, 0.10, 1.5));
            AddSampleGenerator(new AirSampleGenerator("High air", 44100, 16, 2, 0.12, 0,0,0,0, 0.03, 0.7, -1, 0.10, 4));
            AddSampleGenerator(new AirSampleGenerator("Cascade", 44100, 16, 2, 0.12, 0,0,0,0, 0.025, 0.65, -1, 0.10, 1));
            AddSampleGenerator(new AirSampleGenerator("Rumbling cascade", 44100, 16, 2, 0.25, 0,0,0,4, 0.03, 0.5 , -0.2, 0.10, 1));
            AddSampleGenerator(new CascadeSampleGenerator("Earthquake", 44100, 16, 2, 0.25, 0,0,0,0, 0.01, 0.99));
            AddSampleGenerator(new CascadeSampleGenerator("Hail", 44100, 16, 2, 0.14, 0,0,0,0, 0.025, 0.95));
            AddSampleGenerator(new WhiteSampleGenerator("High steam", 44100, 16, 2, 0.30, 0,0,0,50));
            AddSampleGenerator(new WhiteSampleGenerator("Medium steam", 44100, 16, 2, 0.70, 0,0,0,100));
            AddSampleGenerator(new WhiteSampleGenerator("Low steam", 44100, 16, 2, 1.40, 0,0,0,200));
            AddSampleGenerator(new WhiteSampleGenerator("Static", 44100, 16, 2, 0.03, 0,0,0,0));
            AddSampleGenerator(new WhiteSampleGenerator("Asphalt rain", 44100, 16, 2, 0.05, 0,0,0,5));
            AddSampleGenerator(new AirSampleGenerator("Rain", 44100, 16, 2, 0.95, 0,0,0,0, 0.0045, 0.5, -1, 0.10, 1));
            AddSampleGenerator(new BrownSampleGenerator("Brown noise", 44100, 16, 2, 0.8, 0,0,0,0, 0.01));

            // Separator strings are not generators, so choosing one behaves like the placeholder.
            NoiseGeneratorComboBox.Items.Add("-");

            AddSampleGenerator(new SlfCycledSampleGenerator("Laser hammer (4 * SLF)", 44100, 16, 2, 1, 0, 0,  0,0, 4, 0.05, 4));
            AddSampleGenerator(new SlfCycledSampleGenerator("Long laser hammer (SLF)", 44100, 16, 2, 1, 0, 0,  0,0, 200, 0.07, 1));
            AddSampleGenerator(new SlfCycledSampleGenerator("Wall demolition (SLF)", 44100, 16, 2, 1, 0, 0,  0,0, 20, 0.3, 1));
            AddSampleGenerator(new SlfCycledSampleGenerator("Metal wall demolition (SLF)", 44100, 16, 2, 3, 0, 0,  0,0, 20, 0.3, 1));
            AddSampleGenerator(new SlfCycledSampleGenerator("Sledge hammer (2 * SLF)", 44100, 16, 2, 2, 0, 0,  0,0, 4, 0.1, 2));
            AddSampleGenerator(new SlfCycledSampleGenerator("Hard sledge hammer (2 * SLF)", 44100, 16, 2, 4, 0, 0,  0,0, 4, 0.12, 2));
            AddSampleGenerator(new SlfCycledSampleGenerator("Hard sledge hammer (2 * SLF) + 1p", 44100, 16, 2, 4, 37895, 81995,  126095,0, 4, 0.12, 2));
            AddSampleGenerator(new SlfCycledSampleGenerator("Hard sledge hammer (2 * SLF) + 5p", 44100, 16, 2, 4, 37895, 81995,  302495,0, 4, 0.12, 2));
            AddSampleGenerator(new SlfCycledSampleGenerator("Vibrating subeat (SLF)", 44100, 16, 2, 1, 0, 0,  0,0, 1, 1, 1));
            AddSampleGenerator(new SlfCycledSampleGenerator("Slow chopper (SLF)", 44100, 16, 2, 1,  0,    4410,  8820,0, 0, 1, 1));
            AddSampleGenerator(new SlfCycledSampleGenerator("Chopper (SLF)", 44100, 16, 2, 1, 0, 0,  0,0, 4, 1, 1));
            AddSampleGenerator(new SlfCycledSampleGenerator("Fast chopper (SLF)", 44100, 16, 2, 1, 0, 0,  0,0, 10, 1, 1));
            AddSampleGenerator(new SlfCycledSampleGenerator("Vibrating beat (2 * SLF)", 44100, 16, 2, 1, 0, 0,  0,0, 12, 0.8, 2));
            AddSampleGenerator(new SlfCycledSampleGenerator("Swing beat (2 * SLF)", 44100, 16, 2, 1, 0, 0,  0,0, 1, 0.8, 2));
            AddSampleGenerator(new SlfCycledSampleGenerator("Vibration (2 * SLF)", 44100, 16, 2, 1, 0, 0,  0,0, 7, 1, 2));
            AddSampleGenerator(new SlfCycledSampleGenerator("Fast vibration (2 * SLF)", 44100, 16, 2, 1, 0, 0,  0,0, 12, 1, 2));
            AddSampleGenerator(new WoodSawSampleGenerator("Wood saw", 44100, 16, 2, 1, 0, 0,  0,0, 1, 1));
            AddSampleGenerator(new SlfCycledSampleGenerator("Paused low tone (SLF)", 44100, 16, 2, 1,  0,    4410,  8820,0, 0, 1, 1));
            AddSampleGenerator(new SlfCycledSampleGenerator("Low tone (SLF)", 44100, 16, 2, 1,  0,       0,     0,0, 0, 1, 1));

            NoiseGeneratorComboBox.Items.Add("-");


            // Raises SelectedIndexChanged, so at start Save is disabled and nothing plays.
            NoiseGeneratorComboBox.SelectedIndex = 0;
        }

        private void LoadNoiseFiles()
        {
            var noiseFilesDirectory = AssemblyUtil.GetAppFileName(NoiseFilesDirectory);
            if(!Directory.Exists(noiseFilesDirectory))
                return;

            var directoryInfo = new DirectoryInfo(noiseFilesDirectory);
            // Only files that FileNoiseGenerator.IsNoiseFile accepts are listed.
            var fileInfos = directoryInfo.GetFiles();

            var fileNames = new List<String>();
            foreach(var fileInfo in fileInfos)
                if(FileNoiseGenerator.IsNoiseFile(fileInfo.FullName))
                    fileNames.Add(fileInfo.FullName);

            // Sorted by full path with the default string comparer; all share one folder, so the
            // order follows the file names.
            fileNames.Sort();
            foreach(var fileName in fileNames)
            {
                // Shown under its file name without the folder.
                var noiseGenerator = new FileNoiseGenerator(Path.GetFileName(fileName), fileName, ReactiveNoiseManager, GetGeneratedNoiseUiVolume, GetSuperLowFrequency);
                NoiseGeneratorComboBox.Items.Add(noiseGenerator);
            }
        }

        private void AddSampleGenerator(SampleGenerator sampleGenerator)
        {
            // Each built-in generator is wrapped with the same shared manager and settings readers
            // as the file generators.
            var noiseGenerator = new DynamicNoiseGenerator(sampleGenerator, ReactiveNoiseManager, GetGeneratedNoiseUiVolume, GetSuperLowFrequency);
            NoiseGeneratorComboBox.Items.Add(noiseGenerator);
        }

        private void PlayNoise(NoiseGenerator generatorStream)
        {
            // Closed before the null check, so a null selection still silences the previous noise.
            if(WavePlayer != null)
                WavePlayer.Close();

            if(generatorStream == null)
                return;

            WavePlayer = new WavePlayer(generatorStream);
            WavePlayer.Play();
        }

        private double GetGeneratedNoiseUiVolume()
        {
            return Program.AppSettings.GeneratedNoiseVolume;
        }

        private double GetSuperLowFrequency()
        {
            return Program.AppSettings.SuperLowFrequency;
        }


        private void SetMicrophoneError(String errorMessage)
        {
            // With ConfigurationMayBeChanged already true, these unticks raise CheckedChanged and
            // are written into the settings.
            UseReactiveNoiseThresholdCheckBox.Checked = false;
            PlayWhatMicrophoneRecordsCheckBox.Checked = false;

            ReactiveNoiseGroupBox.Enabled = false;

            // The tips box is reused to show why the microphone failed.
            TipsTextBox.Text = errorMessage;
        }

        private void SetMicrophoneLevel(Double level, Double samplesActualPercentageExceedingThreshold)
        {
            // Level is a fraction scaled to percent and truncated by the cast, e.g. 0.437 becomes
            // 43.
            var microphoneLevelPct = (Int32)(level * 100);
            // Assigned only when it changes, avoiding a redraw for every identical report.
            if(MicrophoneLevelProgressBar.Value != microphoneLevelPct)
                MicrophoneLevelProgressBar.Value = microphoneLevelPct;


            var levelsExceedingThresholdPct = (Int32)(samplesActualPercentageExceedingThreshold * 100);
            if(MicrophoneLevelsExceedingThresholdProgressBar.Value != levelsExceedingThresholdPct)
                MicrophoneLevelsExceedingThresholdProgressBar.Value = levelsExceedingThresholdPct;
        }


        private void SaveNoise()
        {
            var noiseGenerator = NoiseGeneratorComboBox.SelectedItem as NoiseGenerator;
            if(noiseGenerator == null)
                return;

            // Selecting the placeholder stops playback before the save dialog takes the generator.
            NoiseGeneratorComboBox.SelectedIndex = 0;


            using(var saveNoiseForm = new SaveNoiseForm(noiseGenerator))
                saveNoiseForm.ShowDialog(this);
        }

        private void SaveAllGeneratedNoises()
        {
            // Stops playback before the saving starts.
            NoiseGeneratorComboBox.SelectedIndex = 0;

            foreach(var item in NoiseGeneratorComboBox.Items)
            {
                // Saves every file generator and only those dynamic generators whose
                // HasRelaxationSampleGenerator is true.
                if(item is FileNoiseGenerator || (item is DynamicNoiseGenerator && ((DynamicNoiseGenerator)item).HasRelaxationSampleGenerator))
                {
                    var noiseGenerator = (NoiseGenerator)item;

                    var noiseFileName = AssemblyUtil.GetTempAppFileName(noiseGenerator.Name, null) + ".wav";
                    // A true result means the save was aborted, so the loop ends without the final
                    // report.
                    if(noiseGenerator.SaveNoise(noiseFileName, 5000, SetProgressAndShouldAbort))
                        return;
                }
            }

            // Progress 1 always passes the throttle, so the tips box ends with an empty name at
            // 100.0%.
            SetProgressAndShouldAbort("", 1);
        }

        private Boolean SetProgressAndShouldAbort(String fileNameArg, Double progress)
        {
            var now = DateTime.UtcNow;

            // Reports strictly between 0 and 1 are dropped within a second of the last shown one
            // and return false, e.g. 0.5 arriving 0.4 s after the last report; 0 and 1 always
            // show.
            if(progress > 0 && progress < 1 && now < ProgressLastSetTime.AddSeconds(1))
                return false;

            ProgressLastSetTime = now;


            // Produces text such as "Air": 12.5% for progress 0.125.
            TipsTextBox.Text = String.Format("\"{0}\": {1:f1}%", fileNameArg, 100 * progress);
            // Painted at once because the save loop keeps the UI thread busy.
            TipsTextBox.Refresh();

            // Lets tray clicks, closing and session-end messages run, which is how DoShutdown can
            // change mid-save.
            Application.DoEvents();

            // True stops the save: on shutdown, or when the form's DialogResult is Cancel or
            // Abort.
            return DoShutdown || DialogResult == DialogResult.Cancel || DialogResult == DialogResult.Abort;
        }


        private Boolean HandleKey(Keys key, Boolean controlWasPressed)
        {
            // Returns whether the key was acted on, which KeyDown passes on as e.Handled.
            var handled = false;

            switch(key)
            {
                case Keys.Return:
                case Keys.Pause:
                case Keys.Space:
                case Keys.MediaStop:
                case Keys.MediaPlayPause:
                case Keys.Play:
                    // Every stop or play key selects the placeholder, which stops playback.
                    NoiseGeneratorComboBox.SelectedIndex = 0;
                    handled = true;
                    break;

                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    // Digit key codes are consecutive, so D3 minus D0 gives index 3; D1 to D9 map
                    // to indices 1 to 9.
                    NoiseGeneratorComboBox.SelectedIndex = key - Keys.D0;
                    handled = true;
                    break;

                case Keys.D0:
                    // D0 stands for the tenth entry, index 10.
                    NoiseGeneratorComboBox.SelectedIndex = 10;
                    handled = true;
                    break;

                case Keys.F5:
                    if(controlWasPressed)
                    {
                        // While this flag is set, the tray Close item only sets DoShutdown; the
                        // finally block clears it even if saving throws.
                        SavingAllGeneratedNoises = true;
                        try
                        {
                            SaveAllGeneratedNoises();
                        }
                        finally
                        {
                            SavingAllGeneratedNoises = false;
                        }

                        // A tray Close or a session end during the save closes the window now.
                        if(DoShutdown)
                            Close();
                    }

                    // F5 without Ctrl is still reported as handled, though it does nothing.
                    handled = true;
                    break;
            }

            return handled;
        }
    }
}

/*
 * Runs the Noisette main form end to end under xUnit. Start loads the settings, builds and shows a
 * form, and records it. Each test then drives the form by setting its controls and calling its
 * private handlers by reflection, pumping the message loop in between, and ends it through the
 * tray's Close. The folder Isolate returns is read back by Outputs as the WAV files written during
 * playback, which the tests check for length, peak level and zero crossings, assuming 44100
 * samples per second. Tests share the static Program.AppSettings, the default playback device's
 * mute, and the Sounds folder, which Dispose deletes after closing any form still open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Got.Libraries;
using NAudio.CoreAudioApi;
using Xunit;
using static Noisette.Tests.TestFiles;

namespace Noisette.Tests
{
    public class NoisetteTests : IDisposable
    {
        /// <summary>
        /// Every form Start made, so Dispose can still reach those a failed assertion left open.
        /// </summary>
        private readonly System.Collections.Generic.List<MainForm> Forms = new System.Collections.Generic.List<MainForm>();

        /// <summary>
        /// Starts as Program.Main does, with the system playback unmuted.
        /// </summary>
        private MainForm Start(Action<AppSettings> configure = null)
        {
            // Mute belongs to the system's default render device and outlives a form, so each
            // start clears it before the form sees it.
            new MMDeviceEnumerator().GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia).AudioEndpointVolume.Mute = false;
            // Settings are reloaded from file at each start, so what one form saved on close, such
            // as its location, reaches the next form; configure edits them before the form is
            // built and shown.
            Program.AppSettings = AppSettings.Load();
            configure?.Invoke(Program.AppSettings);
            var form = new MainForm();
            Forms.Add(form);
            form.Show();
            // Lets the form's load and first timer ticks run, so its controls show the settings
            // before the test reads them.
            Pump(0.2);
            return form;
        }

        /// <summary>
        /// A test that failed midway leaves no microphone or player running into the next one.
        /// </summary>
        public void Dispose()
        {
            // Forms already closed through Shutdown are disposed and skipped.
            foreach (MainForm form in Forms.Where(f => !f.IsDisposed))
            {
                Shutdown(form);
            }
            if (Directory.Exists(Sounds))
            {
                // Recursive delete removes every file the tests put there, so the next Start lists
                // none of them.
                Directory.Delete(Sounds, true);
            }
        }

        /// <summary>
        /// The noise folder name from MainForm, resolved by AssemblyUtil.GetAppFileName; SoundsFile
        /// and the listing test write into it.
        /// </summary>
        private static readonly string Sounds = AssemblyUtil.GetAppFileName(MainForm.NoiseFilesDirectory);

        /// <summary>
        /// A 0.25 s WAV file in the Sounds folder beside the program, which Dispose removes.
        /// </summary>
        private static void SoundsFile(string name)
        {
            // CreateDirectory does nothing when the folder exists, so several files can be added
            // one after another.
            Directory.CreateDirectory(Sounds);
            // Amplitude 0.5 is why the looping test expects a peak between 0.45 and 0.55.
            MakeWav(Path.Combine(Sounds, name), 0.25, 0.5);
        }

        /// <summary>
        /// The tray's Close.
        /// </summary>
        private static void Shutdown(MainForm form)
        {
            // Passes a null sender, as no control of the form is the source when the tray menu is
            // used.
            Call(form, "CloseMenuItem_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Picks the list entry of that name, plays it for seconds, then picks "[Select noise]".
        /// </summary>
        private static void Play(MainForm form, string name, double seconds)
        {
            Pick(form, name);
            Pump(seconds);
            // Index 0 holds MainForm.SelectNoiseGeneratorItem; picking it stops the noise, which
            // also ends that noise's output file.
            Get<ComboBox>(form, "NoiseGeneratorComboBox").SelectedIndex = 0;
        }

        /// <summary>
        /// Picks the list entry of that name, which starts it playing.
        /// </summary>
        private static NoiseGenerator Pick(MainForm form, string name)
        {
            var list = Get<ComboBox>(form, "NoiseGeneratorComboBox");
            // OfType skips the entries that are not NoiseGenerator objects, such as the one at
            // index 0; First throws when no entry has the name.
            list.SelectedItem = list.Items.OfType<NoiseGenerator>().First(n => n.Name == name);
            return (NoiseGenerator)list.SelectedItem;
        }

        private static float[][] Outputs(string folder)
        {
            // Files are sorted by full path, so index 0 is the file whose name sorts first, not
            // necessarily the first one written; ReadChannel turns each file into its samples.
            return Directory.GetFiles(folder, "*.wav").OrderBy(f => f).Select(ReadChannel).ToArray();
        }

        private static string MicrophoneFile(double amplitude, NAudio.Wave.WaveFormat format = null)
        {
            // One second at the given amplitude in a fresh folder; the tests hand the path to
            // Isolate as what the microphone records.
            return MakeWav(Path.Combine(NewFolder(), "mic.wav"), 1, amplitude, format);
        }

        [Fact]
        public void Start_ListsTheNoiseFilesFirst_AndAFileLoopsWithoutEnd()
        {
            string output = Isolate();
            // The capital .WAV extension and the .txt file check that files are matched by
            // extension whatever its case, and that only WAV files are listed.
            SoundsFile("Short.WAV");
            // A length of 0 seconds gives a file with no samples, which the empty-file read below
            // uses.
            MakeWav(Path.Combine(Sounds, "Silent.wav"), 0, 0);
            File.WriteAllText(Path.Combine(Sounds, "notes.txt"), "");
            MainForm form = Start();
            var items = Get<ComboBox>(form, "NoiseGeneratorComboBox").Items;
            Assert.Equal(MainForm.SelectNoiseGeneratorItem, items[0]);
            Assert.Equal(new[] { "Short.WAV", "Silent.wav", "Air" }, items.Cast<object>().Skip(1).Take(3).Select(item => ((NoiseGenerator)item).Name));
            // Counts the generated noises that follow the file entries.
            Assert.Equal(33, items.OfType<DynamicNoiseGenerator>().Count());

            // The 0.25 s file is played for a full second, so it must wrap around about four
            // times.
            Play(form, "Short.WAV", 1.0);

            // An empty file gives silence, as much as is asked for.
            var buffer = Enumerable.Repeat((byte)1, 800).ToArray();
            // The buffer starts filled with 1s so that all zeros prove Read wrote every byte; the
            // task lets a Read that never returns fail the 2 s wait instead of blocking the test.
            var read = System.Threading.Tasks.Task.Run(() => ((NoiseGenerator)items[2]).Read(buffer, 0, buffer.Length));
            Assert.True(read.Wait(2000));
            Assert.Equal(800, read.Result);
            Assert.All(buffer, value => Assert.Equal(0, value));
            Shutdown(form);

            float[] played = Outputs(output).Single();
            // 0.8 × 44100 = 35280 samples, more than three times the 11025 in the file, so
            // playback looped.
            Assert.True(played.Length > 0.8 * 44100);
            Assert.InRange(Peak(played, 0.6, 0.8), 0.45, 0.55);
        }

        [Fact]
        public void GeneratedNoise_PlaysUntilSelectNoiseIsPicked()
        {
            string output = Isolate();
            MainForm form = Start();

            Play(form, "Air", 0.6);
            // Extra time after [Select noise] was picked; the output must not grow during it.
            Pump(0.3);
            Shutdown(form);

            float[] played = Outputs(output).Single();
            // From 17640 to 35280 samples, between 0.4 and 0.8 s; a file still written during the
            // extra 0.3 s would reach about 0.9 s.
            Assert.InRange(played.Length, 0.4 * 44100, 0.8 * 44100);
            Assert.True(Peak(played) > 0.05);
        }

        [Fact]
        public void Volume_ScalesGeneratedNoiseToSilence_AndSlfSetsTheFrequency()
        {
            string output = Isolate();
            MainForm form = Start();
            var volume = Get<TrackBar>(form, "GeneratedNoiseVolumeTrackBar");
            var slf = Get<ComboBox>(form, "SuperLowFrequencyComboBox");

            var list = Get<ComboBox>(form, "NoiseGeneratorComboBox");
            Pick(form, "Brown noise");
            Pump(0.5);
            volume.Value = 0;
            // The handler is called by hand after the value change, as the form's own event would.
            Call(form, "ConfigurationChanged", volume, EventArgs.Empty);
            Pump(0.6);
            // Stops Brown noise, which closes played[0] while it is silent.
            list.SelectedIndex = 0;

            volume.Value = 100;
            Call(form, "ConfigurationChanged", volume, EventArgs.Empty);
            // The frequency is picked before the tone starts, so its whole output is at 20 Hz.
            slf.SelectedItem = "20";
            Play(form, "Low tone (SLF)", 0.7);
            Shutdown(form);

            float[][] played = Outputs(output);
            Assert.True(Peak(played[0], 0, 0.3) > 0.05);
            // Peak over the last 0.3 s of the file, all of it after the volume reached 0.
            Assert.Equal(0, Peak(played[0], played[0].Length / 44100.0 - 0.3));
            // A 20 Hz wave crosses zero twice per cycle, so 0.5 s gives 0.5 × 20 × 2 = 20
            // crossings; 19 to 21 allows for where the wave starts.
            Assert.InRange(ZeroCrossings(played[1], 0.5), 19, 21);
        }

        /// <summary>
        /// Counts sign changes between neighbouring samples over the first seconds × 44100 samples;
        /// zero counts as positive, and an array shorter than that range throws.
        /// </summary>
        private static int ZeroCrossings(float[] samples, double seconds)
        {
            int count = 0;
            for (int i = 1; i < seconds * 44100; i++)
            {
                if (samples[i - 1] < 0 != samples[i] < 0)
                {
                    count++;
                }
            }
            return count;
        }

        [Fact]
        public void SaveNoise_WritesTheAskedSeconds_AndStopsWhenTheDialogIsClosed()
        {
            Isolate();
            MainForm form = Start();
            var noise = Get<ComboBox>(form, "NoiseGeneratorComboBox").Items.OfType<NoiseGenerator>().First(n => n.Name == "Rain");
            string fileName = Path.Combine(NewFolder(), "Rain.wav");

            int written = 0;

            // Once the dialog is shown, the write that picking a duration and a file name starts;
            // the close box is used during the second one.
            using (var saveForm = new SaveNoiseForm(noise))
            using (var writer = new System.Windows.Forms.Timer { Interval = 100 })
            using (var closer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                writer.Tick += (sender, e) =>
                {
                    writer.Stop();
                    // The 3 s write has finished when this call returns, since its length is read
                    // right after.
                    Call(saveForm, "SaveNoise", fileName, noise, 3);
                    written = ReadChannel(fileName).Length;
                    // Started before the 500 s write, so its tick can only run if that write keeps
                    // pumping messages; closing the form then ends the write early.
                    closer.Start();
                    Call(saveForm, "SaveNoise", fileName, noise, 500);
                };
                closer.Tick += (sender, e) =>
                {
                    closer.Stop();
                    saveForm.Close();
                };
                writer.Start();
                saveForm.ShowDialog(form);
            }
            Assert.Equal(3 * 44100, written);
            // Between 1 s and 499 s shows the second write stopped partway, neither at once nor at
            // the full 500 s.
            Assert.InRange(ReadChannel(fileName).Length, 44100, 499 * 44100);

            // The user picks 500 in the list, names the file in the file dialog, and clicks Close
            // during the write.
            string named = Path.Combine(NewFolder(), "Named.wav");
            using (var saveForm = new SaveNoiseForm(noise))
            using (var picker = new System.Windows.Forms.Timer { Interval = 100 })
            using (var namer = new System.Windows.Forms.Timer { Interval = 100 })
            using (var closer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                picker.Tick += (sender, e) =>
                {
                    picker.Stop();
                    // Started before the selection and close below, so it keeps polling while any
                    // dialog these open runs modally.
                    namer.Start();
                    Get<ComboBox>(saveForm, "DurationComboBox").SelectedItem = "500";
                    saveForm.Close();
                };
                namer.Tick += (sender, e) =>
                {
                    // The file dialog is taken to be any open form other than the main and save
                    // forms; until one appears the timer keeps ticking.
                    Form fileDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form && open != saveForm);
                    if (fileDialog != null)
                    {
                        namer.Stop();
                        closer.Start();
                        // The file name box is found as the combo that shows the noise's name as
                        // the suggested name, and gets the full path instead.
                        AllControls(fileDialog).OfType<ComboBox>().First(box => box.Text == noise.Name).Text = named;
                        // The closer was started just before, so Close is clicked about 300 ms
                        // into the write that Save starts.
                        AllControls(fileDialog).OfType<Button>().First(button => button.Text == "Save").PerformClick();
                    }
                };
                closer.Tick += (sender, e) =>
                {
                    closer.Stop();
                    Get<Button>(saveForm, "CloseButton").PerformClick();
                };
                picker.Start();
                saveForm.ShowDialog(form);
            }
            Assert.InRange(ReadChannel(named).Length, 44100, 499 * 44100);
            Shutdown(form);
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            // Depth-first, with each child before its own descendants, so nested controls of the
            // file dialog are found.
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(AllControls(child)));
        }

        [Fact]
        public void CtrlF5_SavesRelaxationNoisesIntoTheTempFolder_AndAShutdownStopsIt()
        {
            Isolate();
            string air = AssemblyUtil.GetTempAppFileName("Air") + ".wav";
            string mediumAir = AssemblyUtil.GetTempAppFileName("Medium air") + ".wav";
            // Deleted first, so any file found afterwards was written by this run.
            File.Delete(air);
            File.Delete(mediumAir);
            MainForm form = Start();
            string tips = null;

            // The program's message loop, with Ctrl+F5 pressed in it and the tray's Close picked
            // during the save, posted as a menu click is, so that the save's message pumping
            // handles it. The loop ends when the closed window's quit arrives.
            using (var keys = new System.Windows.Forms.Timer { Interval = 100 })
            using (var tray = new System.Windows.Forms.Timer { Interval = 1500 })
            using (var hung = new System.Windows.Forms.Timer { Interval = 30000 })
            {
                keys.Tick += (sender, e) =>
                {
                    keys.Stop();
                    // Fires 100 ms into the loop, so Ctrl+F5 is handled from inside
                    // Application.Run.
                    Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.F5));
                };
                tray.Tick += (sender, e) =>
                {
                    tray.Stop();
                    // Read before closing, while the save is still under way.
                    tips = Get<TextBox>(form, "TipsTextBox").Text;
                    // BeginInvoke queues the close instead of running it from the tick, so it runs
                    // only when the save's message pumping reaches it.
                    form.BeginInvoke(new Action(() => Call(form, "CloseMenuItem_Click", null, EventArgs.Empty)));
                };
                // Stops a hung loop from blocking the run after 30 s.
                hung.Tick += (sender, e) => throw new TimeoutException("The message loop did not end.");
                keys.Start();
                tray.Start();
                hung.Start();
                Application.Run(form);
            }

            Assert.Contains("Air.wav", tips);
            // Air was cut off between 1 s and 4999 s.
            Assert.InRange(ReadChannel(air).Length, 44100, 4999 * 44100);
            // The save was stopped before it reached the next noise.
            Assert.False(File.Exists(mediumAir));
            // The settings file exists, so closing during the save still saved the settings.
            Assert.True(File.Exists(AssemblyUtil.GetAppDataFileName(AppSettings.FileNameDef)));
        }

        [Fact]
        public void Keys_DigitsPickEntries_AndSpaceStops()
        {
            Isolate();
            MainForm form = Start();
            var list = Get<ComboBox>(form, "NoiseGeneratorComboBox");

            // Digits 1 to 9 pick the entry at that index, and 0 picks index 10.
            Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.D3));
            Assert.Equal(3, list.SelectedIndex);
            Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.D0));
            Assert.Equal(10, list.SelectedIndex);
            // Space goes back to index 0, [Select noise].
            Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.Space));
            Assert.Equal(0, list.SelectedIndex);
            Shutdown(form);
        }

        [Fact]
        public void Threshold_LetsNoisePlayOnlyWhileTheMicrophoneIsLouder()
        {
            string output = Isolate(MicrophoneFile(0.8));
            SoundsFile("Loop.wav");
            // UseThreshold is turned on before the form is built, so the threshold applies from
            // the start.
            MainForm form = Start(settings => settings.ReactiveNoise.UseThreshold = true);
            var threshold = Get<TrackBar>(form, "ReactiveNoiseThresholdTrackBar");
            Action<int> setThreshold = value =>
            {
                threshold.Value = value;
                Call(form, "ConfigurationChanged", threshold, EventArgs.Empty);
            };

            Pick(form, "Static");
            Pump(0.8);
            // A microphone file at amplitude 0.8 reads 75 to 80 on the level bar.
            Assert.InRange(Get<ProgressBar>(form, "MicrophoneLevelProgressBar").Value, 75, 80);
            Assert.Equal(100, Get<ProgressBar>(form, "MicrophoneLevelsExceedingThresholdProgressBar").Value);
            setThreshold(90);
            Pump(0.8);
            // With the threshold at 90, no level exceeds it.
            Assert.Equal(0, Get<ProgressBar>(form, "MicrophoneLevelsExceedingThresholdProgressBar").Value);

            // A noise file too plays while it is loud and stops when it is quiet.
            setThreshold(30);
            // Threshold 30 lets the loop play, and the jump to 90 later should silence it.
            Pick(form, "Loop.wav");
            Pump(0.8);
            setThreshold(90);
            Pump(0.8);
            Shutdown(form);

            // Skip(1) leaves the files after the first in path order; each must be loud in 0.3 to
            // 0.7 s and silent in its last 0.5 s.
            foreach (float[] noise in Outputs(output).Skip(1))
            {
                Assert.True(Peak(noise, 0.3, 0.7) > 0.01);
                Assert.Equal(0, Peak(noise, noise.Length / 44100.0 - 0.5));
            }
        }

        [Fact]
        public void Echo_PlaysTheMicrophoneAtItsVolume()
        {
            // A two-channel float microphone file at amplitude 0.2 checks that the echo handles
            // that format.
            string output = Isolate(MicrophoneFile(0.2, NAudio.Wave.WaveFormat.CreateIeeeFloatWaveFormat(44100, 2)));
            MainForm form = Start(settings =>
            {
                settings.ReactiveNoise.PlayWhatMicrophoneRecords = true;
                settings.ReactiveNoise.MicrophonePlaybackVolume = 2;
            });
            Pump(1.0);
            Shutdown(form);

            // 0.2 amplitude at playback volume 2 gives 0.4; the range allows for rounding.
            Assert.InRange(Peak(Outputs(output)[0]), 0.38, 0.41);
        }

        [Fact]
        public void Mute_FollowsTheThreshold_AndIsSetAgainEveryFiveSeconds()
        {
            Isolate(MicrophoneFile(0.2));
            var playback = new MMDeviceEnumerator().GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia).AudioEndpointVolume;
            playback.Mute = false;
            MainForm form = Start(settings =>
            {
                settings.ReactiveNoise.UseThreshold = true;
                settings.ReactiveNoise.ThresholdAffectsSystemPlaybackMute = true;
            });
            Pump(0.5);
            // The microphone at 0.2 stays under the starting threshold, so playback is muted.
            Assert.True(playback.Mute);

            var threshold = Get<TrackBar>(form, "ReactiveNoiseThresholdTrackBar");
            threshold.Value = 10;
            Call(form, "ConfigurationChanged", threshold, EventArgs.Empty);
            Pump(0.5);
            // Threshold 10 is below the microphone level, so mute is lifted.
            Assert.False(playback.Mute);

            playback.Mute = true;
            // 5.5 s is just past the five-second repeat, which sets the mute from the threshold
            // again and clears this outside change.
            Pump(5.5);
            Assert.False(playback.Mute);
            Shutdown(form);
        }

        [Fact]
        public void NoMicrophone_UnticksAndDisablesTheReactiveOptions_AndNoisePlays()
        {
            // Isolate without a microphone file gives no recording device.
            string output = Isolate();
            MainForm form = Start(settings =>
            {
                settings.ReactiveNoise.UseThreshold = true;
                settings.ReactiveNoise.PlayWhatMicrophoneRecords = true;
            });

            Assert.False(Get<CheckBox>(form, "UseReactiveNoiseThresholdCheckBox").Checked);
            Assert.False(Get<CheckBox>(form, "PlayWhatMicrophoneRecordsCheckBox").Checked);
            Assert.False(Get<GroupBox>(form, "ReactiveNoiseGroupBox").Enabled);
            Assert.StartsWith("No audio recording device", Get<TextBox>(form, "TipsTextBox").Text);
            // The option is cleared in the settings too, not only on the check box.
            Assert.False(Program.AppSettings.ReactiveNoise.UseThreshold);

            Play(form, "Static", 0.4);
            Shutdown(form);
            Assert.True(Peak(Outputs(output).Single()) > 0.01);
        }

        [Fact]
        public void TrayAndWindow_CloseHidesToTheTray_AndTheTrayCloseSavesThePosition()
        {
            Isolate();
            MainForm form = Start();

            // The window's close box only hides the form.
            form.Close();
            Assert.False(form.Visible);
            Call(form, "MainNotifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(form.Visible);

            form.Location = new System.Drawing.Point(123, 77);
            Shutdown(form);
            Assert.True(form.IsDisposed);

            MainForm next = Start();
            Assert.Equal(new System.Drawing.Point(123, 77), next.Location);

            // A save that fails leaves the tray icon, through which the window can still be shown.
            string settingsFile = AssemblyUtil.GetAppDataFileName(AppSettings.FileNameDef);
            File.Delete(settingsFile);
            // A directory at the settings file path makes the save on close fail with
            // UnauthorizedAccessException.
            Directory.CreateDirectory(settingsFile);
            var errors = new System.Collections.Generic.List<Exception>();
            ThreadExceptionEventHandler onError = (sender, e) => errors.Add(e.Exception);
            // The save error reaches Application.ThreadException, where it is collected instead of
            // ending the test.
            Application.ThreadException += onError;
            Call(next, "CloseMenuItem_Click", null, EventArgs.Empty);
            Application.ThreadException -= onError;
            Assert.IsType<UnauthorizedAccessException>(errors.Single());
            // After the failed save the tray icon stays, so the window can still be reached.
            Assert.True(Get<NotifyIcon>(next, "MainNotifyIcon").Visible);
        }

        [Fact]
        public void AboutAndExceptionDialogs_AreShown()
        {
            Isolate();
            MainForm form = Start();
            var texts = new System.Collections.Generic.List<string>();
            // Every 300 ms it records the text of each form other than the main one and closes it,
            // which ends each dialog while the call that opened it waits.
            var closer = new System.Windows.Forms.Timer { Interval = 300 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                {
                    texts.Add(string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text)));
                    open.Close();
                }
            };
            closer.Start();
            var trace = new StringWriter();
            // The exception handler writes to Trace, which this named listener captures so it can
            // be removed after.
            Trace.Listeners.Add(new TextWriterTraceListener(trace, "test"));

            Call(form, "AboutButton_Click", null, EventArgs.Empty);
            // Program's static handler, given a null sender, as Application.ThreadException would
            // call it.
            Call(typeof(Program), "Application_ThreadException", null, new ThreadExceptionEventArgs(new InvalidOperationException("Boom in a handler")));
            closer.Stop();
            Trace.Listeners.Remove("test");

            // One text per dialog: the About box first, then the exception dialog.
            Assert.Equal(2, texts.Count);
            Assert.Contains(MainForm.ReleaseDate, texts[0]);
            Assert.Contains("Boom in a handler", trace.ToString());
        }
    }
}

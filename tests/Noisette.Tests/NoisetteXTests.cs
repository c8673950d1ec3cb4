/*
 * Runs NoisetteX's main form under xUnit with ten tracks, indexed 0 to 9. Each test seeds settings
 * through Start or settings files, drives the form by setting controls and calling private
 * handlers by reflection, and checks the MediaPlayer array the form keeps in NoiseAudios. Each
 * test instance adds a TraceLines listener, whose Played lists files in the order their players
 * were told to play, and collects exceptions raised to Application.ThreadException. Dispose closes
 * a form still open through the tray's Close, removes both hooks, and fails if any exception was
 * collected, so a test that expects one must clear Errors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Media;
using Got.Libraries;
using Got.Libraries.Forms;
using XForm = NoisetteX.MainForm;
using Xunit;
using XSettings = NoisetteX.AppSettings;

namespace Noisette.Tests
{
    /// <summary>
    /// Drives NoisetteX's main form as its timers, clicks and keys do, and watches its players.
    /// </summary>
    public class NoisetteXTests : IDisposable
    {
        /// <summary>
        /// Added in the constructor and removed in Dispose, as Trace.Listeners is shared by the
        /// whole process.
        /// </summary>
        private readonly TraceLines Lines = new TraceLines();
        /// <summary>
        /// Filled by OnThreadException; Dispose requires it to be empty.
        /// </summary>
        private readonly List<Exception> Errors = new List<Exception>();
        /// <summary>
        /// The last form Start built; Dispose closes it unless the test already did.
        /// </summary>
        private XForm Form;

        public NoisetteXTests()
        {
            Trace.Listeners.Add(Lines);
            Application.ThreadException += OnThreadException;
        }

        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed)
            {
                TestFiles.Call(Form, "CloseMenuItem_Click", null, EventArgs.Empty);
            }
            Trace.Listeners.Remove(Lines);
            Application.ThreadException -= OnThreadException;
            // Fails the test on any exception the form raised that the test did not clear.
            Assert.Empty(Errors);
        }

        [Fact]
        public void Start_TakesNoisetteMultiSettingsPaddedToTenTracks_AndCloseSavesWhatTheNextStartShows()
        {
            TestFiles.Isolate();
            string multiFile = AssemblyUtil.GetAppDataFileName("NoisetteMulti.xml", "NoisetteMulti");
            string xFile = AssemblyUtil.GetAppDataFileName("NoisetteX.xml");
            // An existing NoisetteX.xml with other values shows that the NoisetteMulti file takes
            // precedence.
            new XSettings { NoiseFiles = { "old.wav" }, PausePlayingFromHour = 1 }.Save(xFile);
            string wav = TestFiles.MakeWav(Path.Combine(TestFiles.NewFolder(), "rain.wav"), 2.5, 0.5);
            var multi = new XSettings { PausePlayingFromHour = 22, PausePlayingUntilMinute = 30 };
            // An empty entry and a path to no file are both kept as they are.
            multi.NoiseFiles.AddRange(new[] { wav, "", "/nowhere/wind.wav" });
            multi.NoisePlayStates.AddRange(new[] { true, false, true });
            multi.NoiseVolumes.AddRange(new[] { 20, 30, 40 });
            multi.Save(multiFile);

            XForm form = Start();

            XSettings started = NoisetteX.Program.AppSettings;
            // The NoisetteMulti file is deleted once its settings are taken over.
            Assert.False(File.Exists(multiFile));
            Assert.Equal(Snapshot(started), Snapshot((XSettings)SettingsFile.Load(xFile, typeof(XSettings), false)));
            // Three entries padded with seven more make ten tracks: empty files, unticked, volume
            // 50.
            Assert.Equal(new[] { wav, "", "/nowhere/wind.wav" }.Concat(Enumerable.Repeat("", 7)), started.NoiseFiles);
            Assert.Equal(new[] { true, false, true }.Concat(Enumerable.Repeat(false, 7)), started.NoisePlayStates);
            Assert.Equal(new[] { 20, 30, 40 }.Concat(Enumerable.Repeat(50, 7)), started.NoiseVolumes);
            // 22 and 30 come from the NoisetteMulti file; 0 and 8 stand where it kept XSettings'
            // initial values.
            Assert.Equal(new[] { 22, 0, 8, 30 }, new[] { started.PausePlayingFromHour, started.PausePlayingFromMinute, started.PausePlayingUntilHour, started.PausePlayingUntilMinute });

            for (int i = 0; i < 10; i++)
            {
                Assert.Equal(started.NoisePlayStates[i], TestFiles.Get<CheckBox>(form, "Noise" + i + "PlayStatesCheckBox").Checked);
                Assert.Equal(started.NoiseVolumes[i], TestFiles.Get<TrackBar>(form, "Noise" + i + "VolumeTrackBar").Value);
            }
            // Button text is the file name without extension, then the full path in brackets; a
            // file that is gone still shows, and an empty entry shows the placeholder.
            Assert.Equal("rain (" + wav + ")", TestFiles.Get<Button>(form, "Noise0LoadFileButton").Text);
            Assert.Equal("wind (/nowhere/wind.wav)", TestFiles.Get<Button>(form, "Noise2LoadFileButton").Text);
            Assert.Equal("[No noise file loaded]", TestFiles.Get<Button>(form, "Noise9LoadFileButton").Text);
            // Slider 20 gives player volume 0.2, slider value over 100.
            Assert.Equal(0.2, Players(form)[0].Volume, 3);

            // Closing the window hides it to the tray, whose icon shows it again.
            form.Close();
            // The window's close box only hides the form.
            Assert.False(form.Visible);
            TestFiles.Call(form, "MainNotifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(form.Visible);

            // Change ticks, a volume and the options, then close and start again.
            int fromHour = (DateTime.Now.Hour + 2) % 24, untilHour = (DateTime.Now.Hour + 3) % 24;
            TestFiles.Get<TrackBar>(form, "Noise1VolumeTrackBar").Value = 80;
            TestFiles.Get<CheckBox>(form, "Noise2PlayStatesCheckBox").Checked = false;
            TestFiles.Get<CheckBox>(form, "Noise6PlayStatesCheckBox").Checked = true;
            TestFiles.Get<CheckBox>(form, "RandomizePlaylistsCheckBox").Checked = true;
            TestFiles.Get<CheckBox>(form, "DoPausePlayingCheckBox").Checked = true;
            // Minutes 15 and 45 must be among the combo items, which come in steps of 5.
            Choose(form, TimeSpan.FromHours(fromHour) + TimeSpan.FromMinutes(15), TimeSpan.FromHours(untilHour) + TimeSpan.FromMinutes(45));
            TestFiles.Call(form, "CloseMenuItem_Click", null, EventArgs.Empty);
            Assert.True(form.IsDisposed);
            Assert.False(File.Exists(multiFile));

            var restored = (XSettings)SettingsFile.Load(xFile, typeof(XSettings), false);
            Assert.Equal(wav, restored.NoiseFiles[0]);
            // Only tracks 0 and 6 stay ticked: track 2 was unticked and 6 ticked.
            Assert.Equal(new[] { true, false, false, false, false, false, true, false, false, false }, restored.NoisePlayStates);
            Assert.Equal(new[] { 20, 80, 40 }.Concat(Enumerable.Repeat(50, 7)), restored.NoiseVolumes);
            Assert.True(restored.RandomizePlaylists && restored.DoPausePlaying);
            Assert.Equal(new[] { fromHour, 15, untilHour, 45 }, new[] { restored.PausePlayingFromHour, restored.PausePlayingFromMinute, restored.PausePlayingUntilHour, restored.PausePlayingUntilMinute });

            XForm next = Start();
            Assert.Equal(80, TestFiles.Get<TrackBar>(next, "Noise1VolumeTrackBar").Value);
            Assert.True(TestFiles.Get<CheckBox>(next, "Noise6PlayStatesCheckBox").Checked);
            Assert.True(TestFiles.Get<CheckBox>(next, "RandomizePlaylistsCheckBox").Checked);
            Assert.True(TestFiles.Get<CheckBox>(next, "DoPausePlayingCheckBox").Checked);
            Assert.Equal(new[] { fromHour.ToString(), "15", untilHour.ToString(), "45" }, TimeCombos(next).Select(c => c.Text));

            // A save that fails leaves the tray icon.
            File.Delete(xFile);
            // A directory at the settings file path makes the save fail.
            Directory.CreateDirectory(xFile);
            TestFiles.Call(next, "CloseMenuItem_Click", null, EventArgs.Empty);
            // The failed save's UnauthorizedAccessException was raised to
            // Application.ThreadException; clearing it keeps Dispose from failing.
            Assert.IsType<UnauthorizedAccessException>(Errors.Single());
            Errors.Clear();
            Assert.True(TestFiles.Get<NotifyIcon>(next, "MainNotifyIcon").Visible);
        }

        [Fact]
        public void TrackFile_PlaysAtTheTrackVolume_AndLoopsBackToItsStartOffsetNearItsEnd()
        {
            TestFiles.Isolate();
            string wav = TestFiles.MakeWav(Path.Combine(TestFiles.NewFolder(), "rain.wav"), 2.5, 0.5);
            XForm form = Start(s => { s.NoiseFiles[4] = wav; s.NoisePlayStates[4] = true; s.NoiseVolumes[4] = 30; });

            // Slider 30 gives player volume 0.3.
            Assert.Equal(0.3, Players(form)[4].Volume, 3);
            double position = 0, peak = 0;
            // The check keeps the highest position seen and holds the first time the position
            // falls below it, that is on the jump back; 3.5 s allows one pass of the 2.5 s file
            // plus slack.
            Assert.True(WaitFor(() => { position = Players(form)[4].Position.TotalSeconds; peak = Math.Max(peak, position); return position < peak; }, 3.5));
            // It went back from within 0.3 s of the 2.5 s end (at 2.2 s) to 0.6 s, and plays on.
            Assert.InRange(peak, 2.0, 2.49);
            Assert.InRange(position, 0.6, 0.9);
            // Only track 4 has a file, so no other player moves.
            Assert.Equal(new[] { 4 }, PlayingTracks(form));

            TrackBar volume = TestFiles.Get<TrackBar>(form, "Noise4VolumeTrackBar");
            volume.Value = 80;
            // NoiseParam_Changed, called with the slider as sender, passes its new value to that
            // track's player.
            TestFiles.Call(form, "NoiseParam_Changed", volume, EventArgs.Empty);
            Assert.Equal(0.8, Players(form)[4].Volume, 3);
        }

        [Fact]
        public void Playlist_SkipsCommentsEmptyMissingAndShortEntries_AndPlaysItsFilesOneAfterAnother()
        {
            TestFiles.Isolate();
            string folder = TestFiles.NewFolder();
            string first = TestFiles.MakeWav(Path.Combine(folder, "first.wav"), 2.5, 0.5);
            string second = TestFiles.MakeWav(Path.Combine(folder, "second.wav"), 2.5, 0.5);
            string tooShort = TestFiles.MakeWav(Path.Combine(folder, "short.wav"), 1, 0.5);
            string list = Path.Combine(folder, "night.mpl");
            File.WriteAllLines(list, new[] { "// night", first, "", "; then", Path.Combine(folder, "missing.wav"), tooShort, "<!-- last -->", second });
            string empty = Path.Combine(folder, "empty.mpl"), gone = Path.Combine(folder, "gone.mpl");
            File.WriteAllText(empty, "");

            // An empty playlist and one that is gone since it was saved load nothing.
            XForm form = Start(s => { s.NoiseVolumes[2] = 40; s.NoiseFiles[0] = empty; s.NoiseFiles[1] = gone; s.NoisePlayStates[0] = s.NoisePlayStates[1] = true; });
            Assert.Equal("gone (" + gone + ")", TestFiles.Get<Button>(form, "Noise1LoadFileButton").Text);
            // Neither the empty playlist nor the missing one gives a player.
            Assert.Null(Players(form)[0] ?? Players(form)[1]);

            // What the load button does once its dialog returns the file.
            NoisetteX.Program.AppSettings.NoiseFiles[2] = list;
            TestFiles.Get<CheckBox>(form, "Noise2PlayStatesCheckBox").Checked = true;
            TestFiles.Call(form, "LoadFromFileName", 2, list);
            TestFiles.Call(form, "LoadNoise", 2);
            // LoadFromFileName, LoadNoise and SetupNoise are called in this order, as the load
            // button does after its dialog.
            TestFiles.Call(form, "SetupNoise", 2, false, true);

            // [8] counts all eight lines of the file, comments, blanks and skipped entries
            // included.
            Assert.Equal("[8] night (" + list + ")", TestFiles.Get<Button>(form, "Noise2LoadFileButton").Text);
            // Waits up to 4 s, long enough for the 2.5 s first file to end and the second to
            // start.
            Assert.True(WaitFor(() => Lines.Played().Contains(second), 4));
            // Only the two playable files were started, in file order.
            Assert.Equal(new[] { first, second }, Lines.Played());
            // The volume set for track 2 at start applies to the playlist's player.
            Assert.Equal(0.4, Players(form)[2].Volume, 3);
        }

        [Fact]
        public void PlayBoxesAndNumberKeysFlipOneTrack_PauseButtonAndSpacePauseAndResumeAll()
        {
            TestFiles.Isolate();
            string wav = TestFiles.MakeWav(Path.Combine(TestFiles.NewFolder(), "rain.wav"), 3, 0.5);
            XForm form = Start(s => { foreach (int i in new[] { 0, 4, 9 }) { s.NoiseFiles[i] = wav; s.NoisePlayStates[i] = true; } });
            Func<int, CheckBox> box = i => TestFiles.Get<CheckBox>(form, "Noise" + i + "PlayStatesCheckBox");
            Button pause = TestFiles.Get<Button>(form, "TogglePlayingStatesButton");
            Assert.Equal(new[] { 0, 4, 9 }, PlayingTracks(form));

            // Unticking a box stops only that track.
            box(0).Checked = false;
            Assert.Equal(new[] { 4, 9 }, PlayingTracks(form));
            // Digit keys flip the track one below them: 1 flips track 0, 5 flips track 4, and 0
            // flips track 9.
            Key(form, Keys.D1);
            Assert.True(box(0).Checked);
            Key(form, Keys.D5);
            Key(form, Keys.D0);
            Assert.False(box(4).Checked || box(9).Checked);
            Assert.Equal(new[] { 0 }, PlayingTracks(form));
            Key(form, Keys.D5);
            Key(form, Keys.D0);
            Assert.Equal(new[] { 0, 4, 9 }, PlayingTracks(form));

            // The button pauses every playing track and then reads Resume; a second click resumes
            // them and reads Pause.
            TestFiles.Call(form, "TogglePlayingStatesButton_Click", null, EventArgs.Empty);
            Assert.Equal("Resume", pause.Text);
            Assert.Empty(PlayingTracks(form));
            TestFiles.Call(form, "TogglePlayingStatesButton_Click", null, EventArgs.Empty);
            Assert.Equal("Pause", pause.Text);
            Assert.Equal(new[] { 0, 4, 9 }, PlayingTracks(form));
            Key(form, Keys.Space);
            Assert.Equal("Resume", pause.Text);
            Assert.Empty(PlayingTracks(form));
        }

        [Fact]
        public void PauseWindow_HoldsNowAlsoWhenItWrapsPastMidnight_AndPausesPlayingWhileItHolds()
        {
            TestFiles.Isolate();
            string wav = TestFiles.MakeWav(Path.Combine(TestFiles.NewFolder(), "rain.wav"), 3, 0.5);
            XForm form = Start(s => { s.NoiseFiles[0] = wav; s.NoisePlayStates[0] = true; });
            CheckBox doPause = TestFiles.Get<CheckBox>(form, "DoPausePlayingCheckBox");
            doPause.Checked = true;

            // Offsets in minutes from now rounded down to the combo boxes' 5 minutes.
            Assert.False(InWindow(form, 10, 15));
            // From now+10 until now+5, so the window holds all day except the 5 minutes from now+5
            // to now+10.
            Assert.True(InWindow(form, 10, 5)); // From later than until: all day but 5 minutes.
            Assert.True(InWindow(form, 0, 5));
            TestFiles.Pump(0.1); // The repeat timer's next tick pauses the tracks.
            Assert.Empty(PlayingTracks(form));

            doPause.Checked = false;
            // With the box unticked the check is false even for a window that holds now, and track
            // 0 plays again.
            Assert.False(InWindow(form, 0, 5));
            Assert.Equal(new[] { 0 }, PlayingTracks(form));
        }

        [Fact]
        public void AboutButton_ShowsTheAboutDialogModallyWithTheReleaseDate()
        {
            TestFiles.Isolate();
            XForm form = Start();
            string shown = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    AboutForm about = Application.OpenForms.OfType<AboutForm>().FirstOrDefault();
                    // Modal is checked so the dialog is read only once it runs as a modal dialog,
                    // while the call below waits.
                    if (about != null && about.Modal)
                    {
                        timer.Stop();
                        shown = string.Join("\n", about.Controls.Cast<Control>().Select(c => c.Text));
                        about.Close();
                    }
                };
                timer.Start();
                // Returns only after the timer closes the About dialog.
                TestFiles.Call(form, "AboutButton_Click", null, EventArgs.Empty);
            }
            Assert.Contains("02.05.2016", shown);
        }

        private XForm Start(Action<XSettings> change = null)
        {
            // Unlike the Noisette start, the system mute is not touched here.
            NoisetteX.Program.AppSettings = XSettings.Load();
            change?.Invoke(NoisetteX.Program.AppSettings);
            Form = new XForm();
            Form.Show();
            // Lets the form's load and first timer ticks run, so players exist before the test
            // reads them.
            TestFiles.Pump(0.3);
            return Form;
        }

        /// <summary>
        /// Reads the form's private per-track players; an entry is null while nothing is loaded in
        /// that track.
        /// </summary>
        private static MediaPlayer[] Players(XForm form) => TestFiles.Get<MediaPlayer[]>(form, "NoiseAudios");

        /// <summary>Tracks whose player position moves while the form runs for 0.15 s.</summary>
        private static int[] PlayingTracks(XForm form)
        {
            // Null entries give null positions, so tracks without a player are compared as well
            // but skipped below.
            TimeSpan?[] before = Players(form).Select(p => p?.Position).ToArray();
            TestFiles.Pump(0.15);
            // A track counts as playing if its position moved during the 0.15 s the loop ran.
            return Enumerable.Range(0, 10).Where(i => Players(form)[i] != null && Players(form)[i].Position != before[i]).ToArray();
        }

        private static bool WaitFor(Func<bool> done, double seconds)
        {
            var clock = Stopwatch.StartNew();
            // The condition is checked before the clock, so a condition already true returns
            // without pumping; between checks the loop runs 10 ms.
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    return false;
                }
                TestFiles.Pump(0.01);
            }
            return true;
        }

        /// <summary>
        /// Calls the private KeyDown handler with the form as sender, as the key preview would.
        /// </summary>
        private static void Key(XForm form, Keys key) => TestFiles.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(key));

        /// <summary>
        /// Order is FromHour, FromMinute, UntilHour, UntilMinute, the order Choose fills and
        /// IsActivePausePlayingClock takes.
        /// </summary>
        private static ComboBox[] TimeCombos(XForm form) => new[] { "From", "Until" }
            .SelectMany(w => new[] { "Hour", "Minute" }.Select(u => TestFiles.Get<ComboBox>(form, "PausePlaying" + w + u + "ComboBox"))).ToArray();

        private static void Choose(XForm form, TimeSpan from, TimeSpan until)
        {
            int[] values = { from.Hours, from.Minutes, until.Hours, until.Minutes };
            ComboBox[] combos = TimeCombos(form);
            for (int i = 0; i < 4; i++)
            {
                // Values are selected as ints, so each must match an item in the combo.
                combos[i].SelectedItem = values[i];
            }
        }

        private static bool InWindow(XForm form, int fromMinutes, int untilMinutes)
        {
            // Minutes since midnight rounded down to 5; at 13:47 that is 827, which becomes 825.
            int now = (int)DateTime.Now.TimeOfDay.TotalMinutes / 5 * 5;
            // % 1440 wraps past midnight: at 23:55, 1435 + 10 = 1445 becomes 5, which is 00:05.
            Func<int, TimeSpan> clock = offset => TimeSpan.FromMinutes((now + offset) % 1440);
            Choose(form, clock(fromMinutes), clock(untilMinutes));
            var check = typeof(XForm).GetMethod("IsActivePausePlayingClock", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // Reflection calls the form's private static check with the check box followed by the
            // four time combos.
            return (bool)check.Invoke(null, new object[] { TestFiles.Get<CheckBox>(form, "DoPausePlayingCheckBox") }.Concat(TimeCombos(form)).ToArray());
        }

        /// <summary>
        /// Joins every checked setting into one string, so one Assert.Equal compares them all and
        /// shows both values when they differ.
        /// </summary>
        private static string Snapshot(XSettings s) => string.Join(";", string.Join(",", s.NoiseFiles), string.Join(",", s.NoisePlayStates),
            string.Join(",", s.NoiseVolumes), s.RandomizePlaylists, s.DoPausePlaying, s.PausePlayingFromHour, s.PausePlayingFromMinute, s.PausePlayingUntilHour, s.PausePlayingUntilMinute);

        private void OnThreadException(object sender, ThreadExceptionEventArgs e) => Errors.Add(e.Exception);

        /// <summary>Trace lines, where the player stand-in writes each change of state.</summary>
        private sealed class TraceLines : TraceListener
        {
            /// <summary>
            /// Write is ignored, so only whole lines are recorded, one entry per WriteLine.
            /// </summary>
            private readonly List<string> All = new List<string>();
            public override void Write(string message) { }
            public override void WriteLine(string message) => All.Add(message);

            /// <summary>Files in the order they started playing.</summary>
            public string[] Played() => All.Where(l => l.StartsWith("MediaPlayer: play \"")).Select(l => l.Split('"')[1]).ToArray();
        }
    }
}

/*
 * Plays up to AppSettings.NoiseCount looping background sounds, one MediaPlayer per slot. Each
 * slot is fed by a single file or a playlist file and has its own row of checkbox, load button and
 * volume slider. The constructor copies the settings into the controls. A one-shot timer then
 * loads every slot and starts the repeat timer. Its ticks either pause all players inside the
 * configured time-of-day window or call SetupNoise per slot to keep it playing, rewind it or move
 * to the next playlist entry. The close box and a left tray click only hide the window; settings
 * are saved and the form really closes only after the tray Close item or a session-end message.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Got.Libraries;
using Got.Libraries.Forms;
using Got.Libraries.NativeApi;

using System.Windows.Media;

#endregion

namespace NoisetteX
{
	public class MainForm : Form
	{
		#region Constants

		public const string ReleaseDate = "02.05.2016";

		// *** Constant configuration.

		public static readonly string[] PlaylistCommentPrefixes = {"//",";","<!--"};
		/// <summary>
		/// Compared case-insensitively against the chosen file's extension; a match makes
		/// LoadFromFileName read the file as one entry per line instead of playing it.
		/// </summary>
		public const string PlaylistFileExt = ".mpl";

		/// <summary>
		/// Milliseconds between repeat ticks, so each slot is checked about 20 times a second;
		/// RepeatEndOffset has to stay larger than one tick or the end of a track can pass unseen.
		/// </summary>
		public const int RepeatTimerInterval = 50;
		/// <summary>
		/// Seconds; a file whose known duration is shorter, say 1.5 s, is closed again by LoadNoise
		/// and leaves the slot without a player.
		/// </summary>
		public const double AudioDurationMin = 2.0;
		public const double RepeatBeginOffset = 0.6; // Min offset to avoid clicks.
		public const double RepeatEndOffset = 0.3; // Safe delta for repeating test. Real min is RepeatTimerInterval / 1000.

		// *** Templates.

		public const string FileNameTemplate
			= "{0} ({1})";
		/// <summary>
		/// Used when a playlist has more than one entry: {2} is the entry count, {0} the bare file
		/// name and {1} the full path.
		/// </summary>
		public const string FileNameWithCountTemplate
			= "[{2}] {0} ({1})";

		#endregion

		#region Private Members

		// *** Other.

		private bool DoShutdown;
		/// <summary>
		/// Set and cleared only by TogglePlayingStatesUI; while true, SetupNoise returns before
		/// playing and TogglePlayingState pauses every player.
		/// </summary>
		private bool AllPaused;

		// *** Active.

		public StringCollection[] PlaylistFileNames = new StringCollection[AppSettings.NoiseCount];
		/// <summary>
		/// Each of these per-slot arrays is indexed by slot number 0..NoiseCount-1. PlaylistIndexes
		/// holds the position of the entry now loaded in PlaylistFileNames, and a slot's
		/// PlaylistFileNames entry stays null until LoadFromFileName runs for it.
		/// </summary>
		public int[] PlaylistIndexes = new int[AppSettings.NoiseCount];
		/// <summary>
		/// A null entry means the slot has nothing playable (no file, a comment line, a missing
		/// file, a too-short clip or a load error).
		/// </summary>
		private MediaPlayer[] NoiseAudios = new MediaPlayer[AppSettings.NoiseCount];

		/// <summary>
		/// Shared by LoadFromFileName and LoadNextNoise to pick playlist positions when
		/// RandomizePlaylists is on.
		/// </summary>
		private Random Rng = new Random();

		#endregion

		#region Construction and Destruction

		public MainForm()
		{
			InitializeComponent();

			// The combo boxes are filled before SettingsToGui so that the saved hour and minute
			// texts can match an item; minutes go in steps of 5, giving the twelve items 0, 5,
			// ..., 55.
			for (int hour = 0; hour < 24; hour++)
			{
				PausePlayingFromHourComboBox.Items.Add(hour);
			}
			for (int minute = 0; minute < 60; minute += 5)
			{
				PausePlayingFromMinuteComboBox.Items.Add(minute);
			}
			for (int hour = 0; hour < 24; hour++)
			{
				PausePlayingUntilHourComboBox.Items.Add(hour);
			}
			for (int minute = 0; minute < 60; minute += 5)
			{
				PausePlayingUntilMinuteComboBox.Items.Add(minute);
			}

			// Init GUI.

			SettingsToGui();
		}

		#endregion

		#region Private Methods
		/*
		 * http://stackoverflow.com/questions/8471018/form-closing-event-does-not-occur-when-windows-shuts-down-or-reboots
		 * 
		 * It looks like your app is being forced to close. To handle your 
		 * cleanup in the general case you might want to override WndProc 
		 * to watch for messages indicating a shutdown is in process or a 
		 * forced close/logoff message. 
		 */
		protected override void WndProc(ref Message messageArg)
		{
			// A session-end query sets DoShutdown so that the FormClosing that follows saves
			// settings and lets the form close instead of hiding it.
			if (messageArg.Msg == Got.Libraries.NativeApi.WM.QUERYENDSESSION)
			{
				DoShutdown = true;
			}
			else if (messageArg.Msg == Got.Libraries.NativeApi.WM.APPCOMMAND
				&& (int)messageArg.LParam == 271515648)
			{
				// Two specific app-command LParam values are routed through HandleKey as media
				// keys, so the hardware keys work even though they reach the form as window
				// messages rather than key events.
				HandleKey(Keys.MediaPlayPause, false);
			}
			else if (messageArg.Msg == Got.Libraries.NativeApi.WM.APPCOMMAND
				&& (int)messageArg.LParam == 271450112)
			{
				HandleKey(Keys.MediaStop, false);
			}

			// The base handler runs for every message, including the ones handled above, so normal
			// processing still happens.
			base.WndProc(ref messageArg);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// DoShutdown is true only after the tray Close item or a session-end message; in that
			// case the current control values are written back and saved.
			if (DoShutdown)
			{
				SettingsFromGui();
				Program.AppSettings.Save(null);

				// Taken out of the tray before the exit, once the settings are saved; under Mono
				// an icon left for the finalizer crashes or hangs the exit.
				MainNotifyIcon.Visible = false;
			}
			else
			{
				// Any other close, such as the title bar close box, is cancelled and only hides
				// the window to the tray.
				e.Cancel = true;
				ToggleWindowState();
			}
		}

		private void LoadNoisesTimer_Tick(object sender, EventArgs e)
		{
			// Must be started until interface is shown.
			LoadNoisesTimer.Enabled = false;

			LoadNoises();

			// The repeat timer is switched on only after every slot has been loaded once, so its
			// first tick sees the initial players.
			RepeatTimer.Enabled = true;
			RepeatTimer.Interval = RepeatTimerInterval;
		}

		// http://stackoverflow.com/questions/2718192/detecting-end-of-mediaelement-in-wpf

		private void RepeatTimer_Tick(object sender, EventArgs e)
		{
			// Inside the pause window with no manual pause, every player is paused on each tick.
			// Otherwise RepeatNoises runs, and SetupNoise in turn does nothing while AllPaused is
			// set.
			if (!AllPaused && IsActivePausePlayingClock())
			{
				TogglePlayingStates();
			}
			else
			{
				RepeatNoises();
			}
		}

		private void MainNotifyIcon_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ToggleWindowState();
			}
		}

		/// <summary>
		/// DoShutdown must be set before Close so that MainForm_FormClosing does not cancel the
		/// close.
		/// </summary>
		private void CloseMenuItem_Click(object sender, EventArgs e)
		{
			DoShutdown = true;
			Close();
		}

		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Marking the event handled stops keys such as Space or Return from also acting on the
			// focused control.
			if (HandleKey(e.KeyCode, e.Control))
			{
				e.Handled = true;
			}
		}

		private void NoiseParam_Changed(object sender, EventArgs e)
		{
			// Every per-slot checkbox and slider carries its slot index as a string Tag, "0" to
			// "9"; the volume is applied because a slider move is one of the triggers.
			int noiseIndex = int.Parse((string)((Control)sender).Tag);

			SetupNoise(noiseIndex, false, true);
		}

		private void NoiseLoadFileButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					int noiseIndex = int.Parse((string)((Control)sender).Tag);

					// The chosen path replaces the slot's setting before loading; a path ending in
					// PlaylistFileExt is then treated as a playlist.
					Program.AppSettings.NoiseFiles[noiseIndex] = dlg.FileName;

					((CheckBox)GetControl("Noise" + noiseIndex.ToString() + "PlayStatesCheckBox")).Checked = true;

					LoadFromFileName(noiseIndex, dlg.FileName);
					LoadNoise(noiseIndex);

					SetupNoise(noiseIndex, false, true);
				}
			}
		}

		private void TogglePlayingStatesButton_Click(object sender, EventArgs e)
		{
			TogglePlayingStatesUI();
		}

		private void AboutButton_Click(object sender, EventArgs e)
		{
			AboutForm.ReleaseDate = ReleaseDate;

			using (AboutForm dlg = new AboutForm())
			{
				dlg.ShowDialog(this);
			}
		}

		#endregion

		#region Helpers

		private Control GetControl(string controlNameArg)
		{
			if (controlNameArg == null || controlNameArg == "")
			{
				throw new ArgumentException("'controlNameArg' is null or empty.");
			}

			// The search covers nested containers too; names follow the
			// "Noise{n}...Button/CheckBox/TrackBar" pattern, which the callers build by string
			// concatenation.
			Control[] controls = this.Controls.Find(controlNameArg, true);

			// A name with no matching control throws rather than returning null, so a renamed
			// designer control fails at the first lookup.
			if (controls == null || controls.Length == 0)
			{
				throw new ArgumentException("'controls' is null or empty.");
			}

			return controls[0];
		}

		private void ShowWindow()
		{
			// The window is shown only when it is hidden or not in the normal state;
			// SetForegroundWindow then raises it above other windows.
			if (!Visible || WindowState != FormWindowState.Normal)
			{
				WindowState = FormWindowState.Normal;
				Show();

				NativeApiUtil.SetForegroundWindow(Handle);
			}
		}

		private void HideWindow()
		{
			// Hiding first and then minimising leaves the window both invisible and minimised, the
			// state that ToggleWindowState tests for.
			Hide();
			WindowState = FormWindowState.Minimized;
		}

		private void ToggleWindowState()
		{
			// A hidden window counts as minimised, for where no window manager minimises it
			// (Mono under Xvfb).
			if (WindowState == FormWindowState.Minimized || !Visible)
			{
				ShowWindow();
			}
			else
			{
				HideWindow();
			}
		}

		private void SettingsToGui()
		{
			for (int noiseIndex = 0; noiseIndex < AppSettings.NoiseCount; noiseIndex++)
			{
				CheckBox playStatesCheckBox = (CheckBox)GetControl("Noise" + noiseIndex.ToString() + "PlayStatesCheckBox");
				TrackBar volumeTrackBar = (TrackBar)GetControl("Noise" + noiseIndex.ToString() + "VolumeTrackBar");

				// The saved settings are copied slot by slot. SetupFileName runs here before any
				// playlist has been read, so the button shows the plain name and path without an
				// entry count.
				playStatesCheckBox.Checked = Program.AppSettings.NoisePlayStates[noiseIndex];

				if (!string.IsNullOrEmpty(Program.AppSettings.NoiseFiles[noiseIndex]))
				{
					SetupFileName(noiseIndex, Program.AppSettings.NoiseFiles[noiseIndex]);
				}

				volumeTrackBar.Minimum = AppSettings.NoiseVolumeMin;
				volumeTrackBar.Maximum = AppSettings.NoiseVolumeMax;

				int tmpVolume = Program.AppSettings.NoiseVolumes[noiseIndex];

				// A saved volume outside the slider's range is ignored, and the slider keeps its
				// designer value of 50.
				if (tmpVolume >= volumeTrackBar.Minimum && tmpVolume <= volumeTrackBar.Maximum)
				{
					volumeTrackBar.Value = tmpVolume;
				}
			}

			RandomizePlaylistsCheckBox.Checked = Program.AppSettings.RandomizePlaylists;

			DoPausePlayingCheckBox.Checked = Program.AppSettings.DoPausePlaying;
			PausePlayingFromHourComboBox.Text = Program.AppSettings.PausePlayingFromHour.ToString();
			PausePlayingFromMinuteComboBox.Text = Program.AppSettings.PausePlayingFromMinute.ToString();
			PausePlayingUntilHourComboBox.Text = Program.AppSettings.PausePlayingUntilHour.ToString();
			PausePlayingUntilMinuteComboBox.Text = Program.AppSettings.PausePlayingUntilMinute.ToString();
		}

		/// <summary>
		/// Reverses SettingsToGui. The file names are not read back here because
		/// NoiseLoadFileButton_Click already stores them in the settings when a file is chosen.
		/// </summary>
		private void SettingsFromGui()
		{
			for (int noiseIndex = 0; noiseIndex < AppSettings.NoiseCount; noiseIndex++)
			{
				CheckBox playStatesCheckBox = (CheckBox)GetControl("Noise" + noiseIndex.ToString() + "PlayStatesCheckBox");
				TrackBar volumeTrackBar = (TrackBar)GetControl("Noise" + noiseIndex.ToString() + "VolumeTrackBar");

				Program.AppSettings.NoisePlayStates[noiseIndex] = playStatesCheckBox.Checked;
				Program.AppSettings.NoiseVolumes[noiseIndex] = volumeTrackBar.Value;
			}

			Program.AppSettings.RandomizePlaylists = RandomizePlaylistsCheckBox.Checked;

			Program.AppSettings.DoPausePlaying = DoPausePlayingCheckBox.Checked;
			// The combo texts are parsed back as numbers, for example "22" and "30" giving a pause
			// start of 22:30.
			Program.AppSettings.PausePlayingFromHour = int.Parse(PausePlayingFromHourComboBox.Text);
			Program.AppSettings.PausePlayingFromMinute = int.Parse(PausePlayingFromMinuteComboBox.Text);
			Program.AppSettings.PausePlayingUntilHour = int.Parse(PausePlayingUntilHourComboBox.Text);
			Program.AppSettings.PausePlayingUntilMinute = int.Parse(PausePlayingUntilMinuteComboBox.Text);
		}

		private void SetupFileName(int noiseIndexArg, string fileNameArg)
		{
			Button loadFileButton = (Button)GetControl("Noise" + noiseIndexArg.ToString() + "LoadFileButton");

			if (string.IsNullOrEmpty(fileNameArg))
			{
				loadFileButton.Text = "[No noise file loaded]";
			}
			else
			{
				StringCollection sc = PlaylistFileNames[noiseIndexArg];

				// An unread playlist counts as zero entries; zero or one entry selects the short
				// template. For example, three entries in rain.mpl give "[3] rain (<full path>)",
				// while one entry gives "rain (<full path>)".
				int playListSize = sc != null ? sc.Count : 0;

				string template = playListSize <= 1 ? FileNameTemplate : FileNameWithCountTemplate;

				loadFileButton.Text = string.Format(template, Path.GetFileNameWithoutExtension(fileNameArg), fileNameArg, playListSize);
			}
		}

		/// <summary>
		/// Brings one slot into line with its controls. If there is no player it first tries the
		/// next playlist entry, and it stops there while paused, inside the pause window or with
		/// the box unchecked (which pauses). Near the end of the track it moves to the next entry,
		/// then applies the volume if asked, plays, and rewinds a single looping file.
		/// LoadNextNoise and LoadNoise can call back into this method.
		/// </summary>
		private void SetupNoise(int noiseIndexArg, bool reloadArg, bool setVolumeArg)
		{
			CheckBox playStatesCheckBox = (CheckBox)GetControl("Noise" + noiseIndexArg.ToString() + "PlayStatesCheckBox");
			TrackBar volumeTrackBar = (TrackBar)GetControl("Noise" + noiseIndexArg.ToString() + "VolumeTrackBar");

			MediaPlayer audio = NoiseAudios[noiseIndexArg];

			// Trying the next entry here lets a slot whose current entry is a comment or a missing
			// file advance on each repeat tick until it finds a playable file.
			if (audio == null)
			{
				LoadNextNoise(noiseIndexArg, true);
				audio = NoiseAudios[noiseIndexArg];

				if (audio == null)
				{
					return;
				}
			}

			if (AllPaused || IsActivePausePlayingClock())
			{
				return;
			}

			if (playStatesCheckBox != null && !playStatesCheckBox.Checked)
			{
				audio.Pause();
				return;
			}

			if (audio.NaturalDuration.HasTimeSpan)
			{
				// Example: for a 30 s file, a position at or past 29.7 s counts as the end; a
				// multi-entry playlist then loads its next file, while a single file keeps the
				// same player.
				if (audio.Position.TotalSeconds >= audio.NaturalDuration.TimeSpan.TotalSeconds - RepeatEndOffset)
				{
					LoadNextNoise(noiseIndexArg, reloadArg);

					audio = NoiseAudios[noiseIndexArg];

					// The next playlist entry may be a comment or a missing file, which leaves
					// no player; a later tick moves on from it.
					if (audio == null)
					{
						return;
					}
				}
			}

			// Repeat ticks pass false for both flags, so the volume is only changed after a slider
			// or checkbox event, a load or a reload. Example: slider 50 of maximum 100 gives a
			// volume of 0.5.
			if ((setVolumeArg || reloadArg) && volumeTrackBar != null)
			{
				double audioVolume = (double)volumeTrackBar.Value / volumeTrackBar.Maximum;

				if (audioVolume != audio.Volume)
				{
					audio.Volume = audioVolume;
				}
			}

			audio.Play();

			if (audio.NaturalDuration.HasTimeSpan)
			{
				// Only a player still at its end reaches this point, which means the single-file
				// case, so the same file restarts from RepeatBeginOffset rather than from zero.
				if (audio.Position.TotalSeconds >= audio.NaturalDuration.TimeSpan.TotalSeconds - RepeatEndOffset)
				{
					audio.Position = TimeSpan.FromSeconds(RepeatBeginOffset);
				}
			}
		}

		/// <summary>
		/// Rebuilds the slot's entry list and picks its starting position, but does not touch the
		/// player; callers follow it with LoadNoise.
		/// </summary>
		private void LoadFromFileName(int noiseIndexArg, string fileNameArg)
		{
			// Handle list.
			PlaylistFileNames[noiseIndexArg] = new StringCollection();

			// A playlist that is gone stays a one-entry list, whose missing file loads nothing.
			if (string.Compare(Path.GetExtension(fileNameArg), PlaylistFileExt, StringComparison.OrdinalIgnoreCase) == 0 && File.Exists(fileNameArg))
			{
				Trace.WriteLine(string.Format("Trying to load playlist \"{0}\"...", fileNameArg));

				string[] rows = File.ReadAllLines(fileNameArg);

				// Every line is kept as an entry, including blank lines and comment lines;
				// LoadNoise skips those when they come up.
				PlaylistFileNames[noiseIndexArg].AddRange(rows);

				Trace.WriteLine(string.Format("Playlist \"{0}\" loaded with {1} files.", fileNameArg, rows.Length));
			}
			else
			{
				PlaylistFileNames[noiseIndexArg].Add(fileNameArg);
			}

			// Handle current.
			if (Program.AppSettings.RandomizePlaylists)
			{
				// Rng.Next returns a value from 0 up to but excluding Count, so the pick is always
				// a valid index; an empty list gives 0.
				PlaylistIndexes[noiseIndexArg] = this.Rng.Next(PlaylistFileNames[noiseIndexArg].Count);
			}
			else
			{
				PlaylistIndexes[noiseIndexArg] = 0;
			}

			// UI.
			SetupFileName(noiseIndexArg, fileNameArg);
		}

		/// <summary>
		/// Replaces the slot's player with one for the current playlist entry. The old player is
		/// stopped and closed first, so a skipped or failed entry leaves the slot null instead of
		/// keeping the previous sound.
		/// </summary>
		private void LoadNoise(int noiseIndexArg)
		{
			// An empty playlist has no entry, and loads nothing.
			string fileName = PlaylistFileNames[noiseIndexArg].Count > 0 ? PlaylistFileNames[noiseIndexArg][PlaylistIndexes[noiseIndexArg]] : null;

			// Cleanup.

			MediaPlayer audio = NoiseAudios[noiseIndexArg];

			if (audio != null)
			{
				audio.Stop();
				audio.Close();
				NoiseAudios[noiseIndexArg] = null;
			}

			// Load.

			try
			{
				// Empty entries, entries starting with "//", ";" or "<!--", and paths that do not
				// exist are skipped without a trace message.
				if (string.IsNullOrEmpty(fileName)
					|| TextUtil.TextStartsWithList(fileName, PlaylistCommentPrefixes)
					|| !File.Exists(fileName))
				{
					return;
				}

				this.Cursor = Cursors.WaitCursor;
				Trace.WriteLine(String.Format("Trying to load file \"{0}\"...", fileName));

				audio = new MediaPlayer();

				audio.Open(new Uri(fileName));

				Trace.WriteLine(String.Format("File \"{0}\" loaded.", fileName));

				// The length check applies only when a duration is already known at this point;
				// otherwise the player is kept.
				if (audio.NaturalDuration.HasTimeSpan)
				{
					if (audio.NaturalDuration.TimeSpan.TotalSeconds < AudioDurationMin)
					{
						audio.Close();
						this.Cursor = Cursors.Default;
						return;
					}
				}

				NoiseAudios[noiseIndexArg] = audio;
			}
			catch (Exception exc)
			{
				// Any load error is only traced, the slot stays null, and the cursor is still
				// reset below.
				Trace.WriteLine(exc.ToString());
			}

			this.Cursor = Cursors.Default;
		}

		private void LoadNoises()
		{
			// Each slot goes through the same three steps as a file chosen by hand: build the
			// list, load the current entry, then start it with its slider volume.
			for (int noiseIndex = 0; noiseIndex < Program.AppSettings.NoiseFiles.Count; noiseIndex++)
			{
				LoadFromFileName(noiseIndex, Program.AppSettings.NoiseFiles[noiseIndex]);
				LoadNoise(noiseIndex);
				SetupNoise(noiseIndex, false, true);
			}
		}

		/// <summary>
		/// Advances the slot's playlist position and reloads when needed. A player that is actually
		/// loaded is started through SetupNoise.
		/// </summary>
		private void LoadNextNoise(int noiseIndexArg, bool reloadArg)
		{
			if (PlaylistFileNames[noiseIndexArg] == null)
			{
				return;
			}

			if (Program.AppSettings.RandomizePlaylists)
			{
				PlaylistIndexes[noiseIndexArg] = this.Rng.Next(PlaylistFileNames[noiseIndexArg].Count);
			}
			else
			{
				// Example: with three entries, index 2 becomes 3 and the check below wraps it to
				// 0.
				PlaylistIndexes[noiseIndexArg]++;
			}

			if (PlaylistIndexes[noiseIndexArg] >= PlaylistFileNames[noiseIndexArg].Count)
			{
				PlaylistIndexes[noiseIndexArg] = 0;
			}

			// A single-entry slot that already has a player is not reloaded, so SetupNoise rewinds
			// that same player instead of reopening the file.
			if (reloadArg ||
				NoiseAudios[noiseIndexArg] == null || PlaylistFileNames[noiseIndexArg].Count > 1)
			{
				LoadNoise(noiseIndexArg);

				if (NoiseAudios[noiseIndexArg] != null)
				{
					SetupNoise(noiseIndexArg, false, true);
				}
			}
		}

		private void PlayNextNoise(int noiseIndexArg, bool reloadArg, bool setVolumeArg)
		{
			SetupNoise(noiseIndexArg, reloadArg, setVolumeArg);
		}

		/// <summary>
		/// Pauses the slot's player while globally paused or inside the pause window. Otherwise it
		/// resumes through SetupNoise, which still honours the slot's checkbox and leaves the
		/// volume alone.
		/// </summary>
		private void TogglePlayingState(int noiseIndexArg)
		{
			MediaPlayer audio = NoiseAudios[noiseIndexArg];

			if (audio == null)
			{
				return;
			}

			if (AllPaused || IsActivePausePlayingClock())
			{
				audio.Pause();
			}
			else
			{
				SetupNoise(noiseIndexArg, false, false);
			}
		}

		private void TogglePlayingStateUI(int noiseIndexArg)
		{
			CheckBox playStatesCheckBox = (CheckBox)GetControl("Noise" + noiseIndexArg.ToString() + "PlayStatesCheckBox");

			// Flipping Checked raises CheckedChanged, so the player itself changes through
			// NoiseParam_Changed and not here.
			playStatesCheckBox.Checked = !playStatesCheckBox.Checked;
		}

		private void RepeatNoise(int noiseIndexArg)
		{
			PlayNextNoise(noiseIndexArg, false, false);
		}

		/// <summary>
		/// Returns true when the pause checkbox is on and the current time of day lies in the
		/// from-until window, both ends included.
		/// </summary>
		private static bool IsActivePausePlayingClock(
			CheckBox pausePlayingCheckBoxArg,
			ComboBox pausePlayingFromHourComboBoxArg,
			ComboBox pausePlayingFromMinuteComboBoxArg,
			ComboBox pausePlayingUntilHourComboBoxArg,
			ComboBox pausePlayingUntilMinuteComboBoxArg)
		{
			if (pausePlayingCheckBoxArg.Checked)
			{
				int pausePlayingFromHour = int.Parse(pausePlayingFromHourComboBoxArg.Text);
				int pausePlayingFromMinute = int.Parse(pausePlayingFromMinuteComboBoxArg.Text);
				int pausePlayingUntilHour = int.Parse(pausePlayingUntilHourComboBoxArg.Text);
				int pausePlayingUntilMinute = int.Parse(pausePlayingUntilMinuteComboBoxArg.Text);

				TimeSpan now = DateTime.Now.TimeOfDay;
				TimeSpan pauseFrom = new TimeSpan(pausePlayingFromHour, pausePlayingFromMinute, 0);
				TimeSpan pauseUntil = new TimeSpan(pausePlayingUntilHour, pausePlayingUntilMinute, 0);

				// A window that stays within one day, for example 13:00 to 14:30, matches only
				// between the two times.
				if (pauseFrom <= pauseUntil)
				{
					if (now >= pauseFrom && now <= pauseUntil)
					{
						return true;
					}
				}
				else if (now >= pauseFrom || now <= pauseUntil)
				{
					return true;
				}
			}

			return false;
		}

		private bool IsActivePausePlayingClock()
		{
			if (IsActivePausePlayingClock(
				this.DoPausePlayingCheckBox,
				this.PausePlayingFromHourComboBox,
				this.PausePlayingFromMinuteComboBox,
				this.PausePlayingUntilHourComboBox,
				this.PausePlayingUntilMinuteComboBox))
			{
				return true;
			}

			return false;
		}

		private void RepeatNoises()
		{
			for (int noiseIndex = 0; noiseIndex < AppSettings.NoiseCount; noiseIndex++)
			{
				RepeatNoise(noiseIndex);
			}
		}

		private void TogglePlayingStates()
		{
			for (int noiseIndex = 0; noiseIndex < AppSettings.NoiseCount; noiseIndex++)
			{
				TogglePlayingState(noiseIndex);
			}
		}

		private void TogglePlayingStatesUI()
		{
			// The label shows the action the next press will perform, and TogglePlayingStates
			// pauses or resumes every slot straight away.
			AllPaused = !AllPaused;

			TogglePlayingStatesButton.Text = AllPaused ? "Resume" : "Pause";

			TogglePlayingStates();
		}

		// http://stackoverflow.com/questions/25823849/media-play-and-media-pause-special-keys-not-recognized-on-c

		private bool HandleKey(Keys key, bool controlWasPressed)
		{
			bool toggleStates = false;
			int noiseIndex = -1;

			switch (key)
			{
				case Keys.Return:
				case Keys.Pause:
				case Keys.Space:
				case Keys.MediaStop:
				case Keys.MediaPlayPause:
				case Keys.Play:
					TogglePlayingStatesUI();
					toggleStates = true;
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
					// The digit keys are consecutive enum values, so for example D3 - D1 gives
					// slot 2; D0 comes after D9 and maps to slot 9.
					noiseIndex = key - Keys.D1;
					toggleStates = true;
					break;

				case Keys.D0:
					noiseIndex = 9;
					toggleStates = true;
					break;
			}

			// Indexes past the slot count are ignored, but the key is still reported as handled.
			if (noiseIndex >= 0 && noiseIndex < AppSettings.NoiseCount)
			{
				TogglePlayingStateUI(noiseIndex);
			}

			return toggleStates;
		}

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every per-slot control gets its slot index as a string Tag and a name in the pattern
		/// GetControl looks up. LoadNoisesTimer starts enabled here and RepeatTimer does not; the
		/// repeat timer is switched on by the first LoadNoisesTimer tick. KeyPreview lets the form
		/// see keys before the focused control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.RepeatTimer = new System.Windows.Forms.Timer(this.components);
			this.Noise0VolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.Noise1VolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.Noise0PlayStatesCheckBox = new System.Windows.Forms.CheckBox();
			this.Noise1PlayStatesCheckBox = new System.Windows.Forms.CheckBox();
			this.MainNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.TrayMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Noise2PlayStatesCheckBox = new System.Windows.Forms.CheckBox();
			this.Noise2VolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.Noise3VolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.Noise3PlayStatesCheckBox = new System.Windows.Forms.CheckBox();
			this.Noise0LoadFileButton = new System.Windows.Forms.Button();
			this.Noise1LoadFileButton = new System.Windows.Forms.Button();
			this.Noise2LoadFileButton = new System.Windows.Forms.Button();
			this.Noise3LoadFileButton = new System.Windows.Forms.Button();
			this.Noise4LoadFileButton = new System.Windows.Forms.Button();
			this.Noise4VolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.Noise4PlayStatesCheckBox = new System.Windows.Forms.CheckBox();
			this.LoadNoisesTimer = new System.Windows.Forms.Timer(this.components);
			this.Noise6LoadFileButton = new System.Windows.Forms.Button();
			this.Noise6VolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.Noise6PlayStatesCheckBox = new System.Windows.Forms.CheckBox();
			this.Noise5LoadFileButton = new System.Windows.Forms.Button();
			this.Noise5VolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.Noise5PlayStatesCheckBox = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.RandomizePlaylistsCheckBox = new System.Windows.Forms.CheckBox();
			this.PausePlayingUntilMinuteComboBox = new System.Windows.Forms.ComboBox();
			this.PausePlayingUntilHourComboBox = new System.Windows.Forms.ComboBox();
			this.PausePlayingFromMinuteComboBox = new System.Windows.Forms.ComboBox();
			this.PausePlayingFromHourComboBox = new System.Windows.Forms.ComboBox();
			this.DoPausePlayingCheckBox = new System.Windows.Forms.CheckBox();
			this.AboutButton = new System.Windows.Forms.Button();
			this.TogglePlayingStatesButton = new System.Windows.Forms.Button();
			this.Noise9LoadFileButton = new System.Windows.Forms.Button();
			this.Noise9VolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.Noise9PlayStatesCheckBox = new System.Windows.Forms.CheckBox();
			this.Noise8LoadFileButton = new System.Windows.Forms.Button();
			this.Noise8VolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.Noise8PlayStatesCheckBox = new System.Windows.Forms.CheckBox();
			this.Noise7LoadFileButton = new System.Windows.Forms.Button();
			this.Noise7VolumeTrackBar = new System.Windows.Forms.TrackBar();
			this.Noise7PlayStatesCheckBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.Noise0VolumeTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise1VolumeTrackBar)).BeginInit();
			this.TrayMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Noise2VolumeTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise3VolumeTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise4VolumeTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise6VolumeTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise5VolumeTrackBar)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Noise9VolumeTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise8VolumeTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise7VolumeTrackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// RepeatTimer
			// 
			this.RepeatTimer.Interval = RepeatTimerInterval;
			this.RepeatTimer.Tick += new System.EventHandler(this.RepeatTimer_Tick);
			// 
			// Noise0VolumeTrackBar
			// 
			this.Noise0VolumeTrackBar.AutoSize = false;
			this.Noise0VolumeTrackBar.LargeChange = 10;
			this.Noise0VolumeTrackBar.Location = new System.Drawing.Point(230, 10);
			this.Noise0VolumeTrackBar.Maximum = 100;
			this.Noise0VolumeTrackBar.Name = "Noise0VolumeTrackBar";
			this.Noise0VolumeTrackBar.Size = new System.Drawing.Size(200, 30);
			this.Noise0VolumeTrackBar.SmallChange = 10;
			this.Noise0VolumeTrackBar.TabIndex = 4;
			this.Noise0VolumeTrackBar.Tag = "0";
			this.Noise0VolumeTrackBar.TickFrequency = 10;
			this.Noise0VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Noise0VolumeTrackBar.Value = 50;
			this.Noise0VolumeTrackBar.Scroll += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise1VolumeTrackBar
			// 
			this.Noise1VolumeTrackBar.AutoSize = false;
			this.Noise1VolumeTrackBar.LargeChange = 10;
			this.Noise1VolumeTrackBar.Location = new System.Drawing.Point(230, 40);
			this.Noise1VolumeTrackBar.Maximum = 100;
			this.Noise1VolumeTrackBar.Name = "Noise1VolumeTrackBar";
			this.Noise1VolumeTrackBar.Size = new System.Drawing.Size(200, 30);
			this.Noise1VolumeTrackBar.SmallChange = 10;
			this.Noise1VolumeTrackBar.TabIndex = 7;
			this.Noise1VolumeTrackBar.Tag = "1";
			this.Noise1VolumeTrackBar.TickFrequency = 10;
			this.Noise1VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Noise1VolumeTrackBar.Value = 50;
			this.Noise1VolumeTrackBar.Scroll += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise0PlayStatesCheckBox
			// 
			this.Noise0PlayStatesCheckBox.AutoEllipsis = true;
			this.Noise0PlayStatesCheckBox.Location = new System.Drawing.Point(10, 10);
			this.Noise0PlayStatesCheckBox.Name = "Noise0PlayStatesCheckBox";
			this.Noise0PlayStatesCheckBox.Size = new System.Drawing.Size(20, 30);
			this.Noise0PlayStatesCheckBox.TabIndex = 2;
			this.Noise0PlayStatesCheckBox.Tag = "0";
			this.Noise0PlayStatesCheckBox.UseVisualStyleBackColor = true;
			this.Noise0PlayStatesCheckBox.CheckedChanged += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise1PlayStatesCheckBox
			// 
			this.Noise1PlayStatesCheckBox.Location = new System.Drawing.Point(10, 40);
			this.Noise1PlayStatesCheckBox.Name = "Noise1PlayStatesCheckBox";
			this.Noise1PlayStatesCheckBox.Size = new System.Drawing.Size(20, 30);
			this.Noise1PlayStatesCheckBox.TabIndex = 5;
			this.Noise1PlayStatesCheckBox.Tag = "1";
			this.Noise1PlayStatesCheckBox.UseVisualStyleBackColor = true;
			this.Noise1PlayStatesCheckBox.CheckedChanged += new System.EventHandler(this.NoiseParam_Changed);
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
			// Noise2PlayStatesCheckBox
			// 
			this.Noise2PlayStatesCheckBox.Location = new System.Drawing.Point(10, 70);
			this.Noise2PlayStatesCheckBox.Name = "Noise2PlayStatesCheckBox";
			this.Noise2PlayStatesCheckBox.Size = new System.Drawing.Size(20, 30);
			this.Noise2PlayStatesCheckBox.TabIndex = 8;
			this.Noise2PlayStatesCheckBox.Tag = "2";
			this.Noise2PlayStatesCheckBox.UseVisualStyleBackColor = true;
			this.Noise2PlayStatesCheckBox.CheckedChanged += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise2VolumeTrackBar
			// 
			this.Noise2VolumeTrackBar.AutoSize = false;
			this.Noise2VolumeTrackBar.LargeChange = 10;
			this.Noise2VolumeTrackBar.Location = new System.Drawing.Point(230, 70);
			this.Noise2VolumeTrackBar.Maximum = 100;
			this.Noise2VolumeTrackBar.Name = "Noise2VolumeTrackBar";
			this.Noise2VolumeTrackBar.Size = new System.Drawing.Size(200, 30);
			this.Noise2VolumeTrackBar.SmallChange = 10;
			this.Noise2VolumeTrackBar.TabIndex = 10;
			this.Noise2VolumeTrackBar.Tag = "2";
			this.Noise2VolumeTrackBar.TickFrequency = 10;
			this.Noise2VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Noise2VolumeTrackBar.Value = 50;
			this.Noise2VolumeTrackBar.Scroll += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise3VolumeTrackBar
			// 
			this.Noise3VolumeTrackBar.AutoSize = false;
			this.Noise3VolumeTrackBar.LargeChange = 10;
			this.Noise3VolumeTrackBar.Location = new System.Drawing.Point(230, 100);
			this.Noise3VolumeTrackBar.Maximum = 100;
			this.Noise3VolumeTrackBar.Name = "Noise3VolumeTrackBar";
			this.Noise3VolumeTrackBar.Size = new System.Drawing.Size(200, 30);
			this.Noise3VolumeTrackBar.SmallChange = 10;
			this.Noise3VolumeTrackBar.TabIndex = 13;
			this.Noise3VolumeTrackBar.Tag = "3";
			this.Noise3VolumeTrackBar.TickFrequency = 10;
			this.Noise3VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Noise3VolumeTrackBar.Value = 50;
			this.Noise3VolumeTrackBar.Scroll += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise3PlayStatesCheckBox
			// 
			this.Noise3PlayStatesCheckBox.Location = new System.Drawing.Point(10, 100);
			this.Noise3PlayStatesCheckBox.Name = "Noise3PlayStatesCheckBox";
			this.Noise3PlayStatesCheckBox.Size = new System.Drawing.Size(20, 30);
			this.Noise3PlayStatesCheckBox.TabIndex = 11;
			this.Noise3PlayStatesCheckBox.Tag = "3";
			this.Noise3PlayStatesCheckBox.UseVisualStyleBackColor = true;
			this.Noise3PlayStatesCheckBox.CheckedChanged += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise0LoadFileButton
			// 
			this.Noise0LoadFileButton.AutoEllipsis = true;
			this.Noise0LoadFileButton.Location = new System.Drawing.Point(30, 10);
			this.Noise0LoadFileButton.Name = "Noise0LoadFileButton";
			this.Noise0LoadFileButton.Size = new System.Drawing.Size(200, 25);
			this.Noise0LoadFileButton.TabIndex = 3;
			this.Noise0LoadFileButton.Tag = "0";
			this.Noise0LoadFileButton.Text = "[No noise file loaded]";
			this.Noise0LoadFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Noise0LoadFileButton.UseVisualStyleBackColor = true;
			this.Noise0LoadFileButton.Click += new System.EventHandler(this.NoiseLoadFileButton_Click);
			// 
			// Noise1LoadFileButton
			// 
			this.Noise1LoadFileButton.AutoEllipsis = true;
			this.Noise1LoadFileButton.Location = new System.Drawing.Point(30, 40);
			this.Noise1LoadFileButton.Name = "Noise1LoadFileButton";
			this.Noise1LoadFileButton.Size = new System.Drawing.Size(200, 25);
			this.Noise1LoadFileButton.TabIndex = 6;
			this.Noise1LoadFileButton.Tag = "1";
			this.Noise1LoadFileButton.Text = "[No noise file loaded]";
			this.Noise1LoadFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Noise1LoadFileButton.UseVisualStyleBackColor = true;
			this.Noise1LoadFileButton.Click += new System.EventHandler(this.NoiseLoadFileButton_Click);
			// 
			// Noise2LoadFileButton
			// 
			this.Noise2LoadFileButton.AutoEllipsis = true;
			this.Noise2LoadFileButton.Location = new System.Drawing.Point(30, 70);
			this.Noise2LoadFileButton.Name = "Noise2LoadFileButton";
			this.Noise2LoadFileButton.Size = new System.Drawing.Size(200, 25);
			this.Noise2LoadFileButton.TabIndex = 9;
			this.Noise2LoadFileButton.Tag = "2";
			this.Noise2LoadFileButton.Text = "[No noise file loaded]";
			this.Noise2LoadFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Noise2LoadFileButton.UseVisualStyleBackColor = true;
			this.Noise2LoadFileButton.Click += new System.EventHandler(this.NoiseLoadFileButton_Click);
			// 
			// Noise3LoadFileButton
			// 
			this.Noise3LoadFileButton.AutoEllipsis = true;
			this.Noise3LoadFileButton.Location = new System.Drawing.Point(30, 100);
			this.Noise3LoadFileButton.Name = "Noise3LoadFileButton";
			this.Noise3LoadFileButton.Size = new System.Drawing.Size(200, 25);
			this.Noise3LoadFileButton.TabIndex = 12;
			this.Noise3LoadFileButton.Tag = "3";
			this.Noise3LoadFileButton.Text = "[No noise file loaded]";
			this.Noise3LoadFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Noise3LoadFileButton.UseVisualStyleBackColor = true;
			this.Noise3LoadFileButton.Click += new System.EventHandler(this.NoiseLoadFileButton_Click);
			// 
			// Noise4LoadFileButton
			// 
			this.Noise4LoadFileButton.AutoEllipsis = true;
			this.Noise4LoadFileButton.Location = new System.Drawing.Point(30, 130);
			this.Noise4LoadFileButton.Name = "Noise4LoadFileButton";
			this.Noise4LoadFileButton.Size = new System.Drawing.Size(200, 25);
			this.Noise4LoadFileButton.TabIndex = 21;
			this.Noise4LoadFileButton.Tag = "4";
			this.Noise4LoadFileButton.Text = "[No noise file loaded]";
			this.Noise4LoadFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Noise4LoadFileButton.UseVisualStyleBackColor = true;
			this.Noise4LoadFileButton.Click += new System.EventHandler(this.NoiseLoadFileButton_Click);
			// 
			// Noise4VolumeTrackBar
			// 
			this.Noise4VolumeTrackBar.AutoSize = false;
			this.Noise4VolumeTrackBar.LargeChange = 10;
			this.Noise4VolumeTrackBar.Location = new System.Drawing.Point(230, 130);
			this.Noise4VolumeTrackBar.Maximum = 100;
			this.Noise4VolumeTrackBar.Name = "Noise4VolumeTrackBar";
			this.Noise4VolumeTrackBar.Size = new System.Drawing.Size(200, 30);
			this.Noise4VolumeTrackBar.SmallChange = 10;
			this.Noise4VolumeTrackBar.TabIndex = 22;
			this.Noise4VolumeTrackBar.Tag = "4";
			this.Noise4VolumeTrackBar.TickFrequency = 10;
			this.Noise4VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Noise4VolumeTrackBar.Value = 50;
			this.Noise4VolumeTrackBar.Scroll += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise4PlayStatesCheckBox
			// 
			this.Noise4PlayStatesCheckBox.Location = new System.Drawing.Point(10, 130);
			this.Noise4PlayStatesCheckBox.Name = "Noise4PlayStatesCheckBox";
			this.Noise4PlayStatesCheckBox.Size = new System.Drawing.Size(20, 30);
			this.Noise4PlayStatesCheckBox.TabIndex = 20;
			this.Noise4PlayStatesCheckBox.Tag = "4";
			this.Noise4PlayStatesCheckBox.UseVisualStyleBackColor = true;
			this.Noise4PlayStatesCheckBox.CheckedChanged += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// LoadNoisesTimer
			// 
			this.LoadNoisesTimer.Enabled = true;
			this.LoadNoisesTimer.Tick += new System.EventHandler(this.LoadNoisesTimer_Tick);
			// 
			// Noise6LoadFileButton
			// 
			this.Noise6LoadFileButton.AutoEllipsis = true;
			this.Noise6LoadFileButton.Location = new System.Drawing.Point(30, 190);
			this.Noise6LoadFileButton.Name = "Noise6LoadFileButton";
			this.Noise6LoadFileButton.Size = new System.Drawing.Size(200, 25);
			this.Noise6LoadFileButton.TabIndex = 27;
			this.Noise6LoadFileButton.Tag = "6";
			this.Noise6LoadFileButton.Text = "[No noise file loaded]";
			this.Noise6LoadFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Noise6LoadFileButton.UseVisualStyleBackColor = true;
			this.Noise6LoadFileButton.Click += new System.EventHandler(this.NoiseLoadFileButton_Click);
			// 
			// Noise6VolumeTrackBar
			// 
			this.Noise6VolumeTrackBar.AutoSize = false;
			this.Noise6VolumeTrackBar.LargeChange = 10;
			this.Noise6VolumeTrackBar.Location = new System.Drawing.Point(230, 190);
			this.Noise6VolumeTrackBar.Maximum = 100;
			this.Noise6VolumeTrackBar.Name = "Noise6VolumeTrackBar";
			this.Noise6VolumeTrackBar.Size = new System.Drawing.Size(200, 30);
			this.Noise6VolumeTrackBar.SmallChange = 10;
			this.Noise6VolumeTrackBar.TabIndex = 28;
			this.Noise6VolumeTrackBar.Tag = "6";
			this.Noise6VolumeTrackBar.TickFrequency = 10;
			this.Noise6VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Noise6VolumeTrackBar.Value = 50;
			this.Noise6VolumeTrackBar.Scroll += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise6PlayStatesCheckBox
			// 
			this.Noise6PlayStatesCheckBox.Location = new System.Drawing.Point(10, 190);
			this.Noise6PlayStatesCheckBox.Name = "Noise6PlayStatesCheckBox";
			this.Noise6PlayStatesCheckBox.Size = new System.Drawing.Size(20, 30);
			this.Noise6PlayStatesCheckBox.TabIndex = 26;
			this.Noise6PlayStatesCheckBox.Tag = "6";
			this.Noise6PlayStatesCheckBox.UseVisualStyleBackColor = true;
			this.Noise6PlayStatesCheckBox.CheckedChanged += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise5LoadFileButton
			// 
			this.Noise5LoadFileButton.AutoEllipsis = true;
			this.Noise5LoadFileButton.Location = new System.Drawing.Point(30, 160);
			this.Noise5LoadFileButton.Name = "Noise5LoadFileButton";
			this.Noise5LoadFileButton.Size = new System.Drawing.Size(200, 25);
			this.Noise5LoadFileButton.TabIndex = 24;
			this.Noise5LoadFileButton.Tag = "5";
			this.Noise5LoadFileButton.Text = "[No noise file loaded]";
			this.Noise5LoadFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Noise5LoadFileButton.UseVisualStyleBackColor = true;
			this.Noise5LoadFileButton.Click += new System.EventHandler(this.NoiseLoadFileButton_Click);
			// 
			// Noise5VolumeTrackBar
			// 
			this.Noise5VolumeTrackBar.AutoSize = false;
			this.Noise5VolumeTrackBar.LargeChange = 10;
			this.Noise5VolumeTrackBar.Location = new System.Drawing.Point(230, 160);
			this.Noise5VolumeTrackBar.Maximum = 100;
			this.Noise5VolumeTrackBar.Name = "Noise5VolumeTrackBar";
			this.Noise5VolumeTrackBar.Size = new System.Drawing.Size(200, 30);
			this.Noise5VolumeTrackBar.SmallChange = 10;
			this.Noise5VolumeTrackBar.TabIndex = 25;
			this.Noise5VolumeTrackBar.Tag = "5";
			this.Noise5VolumeTrackBar.TickFrequency = 10;
			this.Noise5VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Noise5VolumeTrackBar.Value = 50;
			this.Noise5VolumeTrackBar.Scroll += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise5PlayStatesCheckBox
			// 
			this.Noise5PlayStatesCheckBox.Location = new System.Drawing.Point(10, 160);
			this.Noise5PlayStatesCheckBox.Name = "Noise5PlayStatesCheckBox";
			this.Noise5PlayStatesCheckBox.Size = new System.Drawing.Size(20, 30);
			this.Noise5PlayStatesCheckBox.TabIndex = 23;
			this.Noise5PlayStatesCheckBox.Tag = "5";
			this.Noise5PlayStatesCheckBox.UseVisualStyleBackColor = true;
			this.Noise5PlayStatesCheckBox.CheckedChanged += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.RandomizePlaylistsCheckBox);
			this.panel1.Controls.Add(this.PausePlayingUntilMinuteComboBox);
			this.panel1.Controls.Add(this.PausePlayingUntilHourComboBox);
			this.panel1.Controls.Add(this.PausePlayingFromMinuteComboBox);
			this.panel1.Controls.Add(this.PausePlayingFromHourComboBox);
			this.panel1.Controls.Add(this.DoPausePlayingCheckBox);
			this.panel1.Controls.Add(this.AboutButton);
			this.panel1.Controls.Add(this.TogglePlayingStatesButton);
			this.panel1.Location = new System.Drawing.Point(0, 315);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(430, 122);
			this.panel1.TabIndex = 29;
			// 
			// RandomizePlaylistsCheckBox
			// 
			this.RandomizePlaylistsCheckBox.Location = new System.Drawing.Point(10, 10);
			this.RandomizePlaylistsCheckBox.Name = "RandomizePlaylistsCheckBox";
			this.RandomizePlaylistsCheckBox.Size = new System.Drawing.Size(170, 25);
			this.RandomizePlaylistsCheckBox.TabIndex = 22;
			this.RandomizePlaylistsCheckBox.Tag = "15";
			this.RandomizePlaylistsCheckBox.Text = "Randomize playlists";
			this.RandomizePlaylistsCheckBox.UseVisualStyleBackColor = true;
			// 
			// PausePlayingUntilMinuteComboBox
			// 
			this.PausePlayingUntilMinuteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PausePlayingUntilMinuteComboBox.FormattingEnabled = true;
			this.PausePlayingUntilMinuteComboBox.Location = new System.Drawing.Point(340, 40);
			this.PausePlayingUntilMinuteComboBox.MaxDropDownItems = 12;
			this.PausePlayingUntilMinuteComboBox.Name = "PausePlayingUntilMinuteComboBox";
			this.PausePlayingUntilMinuteComboBox.Size = new System.Drawing.Size(45, 24);
			this.PausePlayingUntilMinuteComboBox.TabIndex = 27;
			// 
			// PausePlayingUntilHourComboBox
			// 
			this.PausePlayingUntilHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PausePlayingUntilHourComboBox.FormattingEnabled = true;
			this.PausePlayingUntilHourComboBox.Location = new System.Drawing.Point(290, 40);
			this.PausePlayingUntilHourComboBox.MaxDropDownItems = 24;
			this.PausePlayingUntilHourComboBox.Name = "PausePlayingUntilHourComboBox";
			this.PausePlayingUntilHourComboBox.Size = new System.Drawing.Size(45, 24);
			this.PausePlayingUntilHourComboBox.TabIndex = 26;
			// 
			// PausePlayingFromMinuteComboBox
			// 
			this.PausePlayingFromMinuteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PausePlayingFromMinuteComboBox.FormattingEnabled = true;
			this.PausePlayingFromMinuteComboBox.Location = new System.Drawing.Point(230, 40);
			this.PausePlayingFromMinuteComboBox.MaxDropDownItems = 12;
			this.PausePlayingFromMinuteComboBox.Name = "PausePlayingFromMinuteComboBox";
			this.PausePlayingFromMinuteComboBox.Size = new System.Drawing.Size(45, 24);
			this.PausePlayingFromMinuteComboBox.TabIndex = 25;
			// 
			// PausePlayingFromHourComboBox
			// 
			this.PausePlayingFromHourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PausePlayingFromHourComboBox.FormattingEnabled = true;
			this.PausePlayingFromHourComboBox.Location = new System.Drawing.Point(180, 40);
			this.PausePlayingFromHourComboBox.MaxDropDownItems = 24;
			this.PausePlayingFromHourComboBox.Name = "PausePlayingFromHourComboBox";
			this.PausePlayingFromHourComboBox.Size = new System.Drawing.Size(45, 24);
			this.PausePlayingFromHourComboBox.TabIndex = 24;
			// 
			// DoPausePlayingCheckBox
			// 
			this.DoPausePlayingCheckBox.Location = new System.Drawing.Point(10, 40);
			this.DoPausePlayingCheckBox.Name = "DoPausePlayingCheckBox";
			this.DoPausePlayingCheckBox.Size = new System.Drawing.Size(170, 25);
			this.DoPausePlayingCheckBox.TabIndex = 23;
			this.DoPausePlayingCheckBox.Tag = "15";
			this.DoPausePlayingCheckBox.Text = "Pause playing between";
			this.DoPausePlayingCheckBox.UseVisualStyleBackColor = true;
			// 
			// AboutButton
			// 
			this.AboutButton.Location = new System.Drawing.Point(220, 85);
			this.AboutButton.Name = "AboutButton";
			this.AboutButton.Size = new System.Drawing.Size(75, 25);
			this.AboutButton.TabIndex = 21;
			this.AboutButton.Text = "About";
			this.AboutButton.UseVisualStyleBackColor = true;
			this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
			// 
			// TogglePlayingStatesButton
			// 
			this.TogglePlayingStatesButton.Location = new System.Drawing.Point(140, 85);
			this.TogglePlayingStatesButton.Name = "TogglePlayingStatesButton";
			this.TogglePlayingStatesButton.Size = new System.Drawing.Size(75, 25);
			this.TogglePlayingStatesButton.TabIndex = 20;
			this.TogglePlayingStatesButton.Text = "Pause";
			this.TogglePlayingStatesButton.UseVisualStyleBackColor = true;
			this.TogglePlayingStatesButton.Click += new System.EventHandler(this.TogglePlayingStatesButton_Click);
			// 
			// Noise9LoadFileButton
			// 
			this.Noise9LoadFileButton.AutoEllipsis = true;
			this.Noise9LoadFileButton.Location = new System.Drawing.Point(30, 280);
			this.Noise9LoadFileButton.Name = "Noise9LoadFileButton";
			this.Noise9LoadFileButton.Size = new System.Drawing.Size(200, 25);
			this.Noise9LoadFileButton.TabIndex = 37;
			this.Noise9LoadFileButton.Tag = "9";
			this.Noise9LoadFileButton.Text = "[No noise file loaded]";
			this.Noise9LoadFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Noise9LoadFileButton.UseVisualStyleBackColor = true;
			this.Noise9LoadFileButton.Click += new System.EventHandler(this.NoiseLoadFileButton_Click);
			// 
			// Noise9VolumeTrackBar
			// 
			this.Noise9VolumeTrackBar.AutoSize = false;
			this.Noise9VolumeTrackBar.LargeChange = 10;
			this.Noise9VolumeTrackBar.Location = new System.Drawing.Point(230, 280);
			this.Noise9VolumeTrackBar.Maximum = 100;
			this.Noise9VolumeTrackBar.Name = "Noise9VolumeTrackBar";
			this.Noise9VolumeTrackBar.Size = new System.Drawing.Size(200, 30);
			this.Noise9VolumeTrackBar.SmallChange = 10;
			this.Noise9VolumeTrackBar.TabIndex = 38;
			this.Noise9VolumeTrackBar.Tag = "9";
			this.Noise9VolumeTrackBar.TickFrequency = 10;
			this.Noise9VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Noise9VolumeTrackBar.Value = 50;
			this.Noise9VolumeTrackBar.Scroll += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise9PlayStatesCheckBox
			// 
			this.Noise9PlayStatesCheckBox.Location = new System.Drawing.Point(10, 280);
			this.Noise9PlayStatesCheckBox.Name = "Noise9PlayStatesCheckBox";
			this.Noise9PlayStatesCheckBox.Size = new System.Drawing.Size(20, 30);
			this.Noise9PlayStatesCheckBox.TabIndex = 36;
			this.Noise9PlayStatesCheckBox.Tag = "9";
			this.Noise9PlayStatesCheckBox.UseVisualStyleBackColor = true;
			this.Noise9PlayStatesCheckBox.CheckedChanged += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise8LoadFileButton
			// 
			this.Noise8LoadFileButton.AutoEllipsis = true;
			this.Noise8LoadFileButton.Location = new System.Drawing.Point(30, 250);
			this.Noise8LoadFileButton.Name = "Noise8LoadFileButton";
			this.Noise8LoadFileButton.Size = new System.Drawing.Size(200, 25);
			this.Noise8LoadFileButton.TabIndex = 34;
			this.Noise8LoadFileButton.Tag = "8";
			this.Noise8LoadFileButton.Text = "[No noise file loaded]";
			this.Noise8LoadFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Noise8LoadFileButton.UseVisualStyleBackColor = true;
			this.Noise8LoadFileButton.Click += new System.EventHandler(this.NoiseLoadFileButton_Click);
			// 
			// Noise8VolumeTrackBar
			// 
			this.Noise8VolumeTrackBar.AutoSize = false;
			this.Noise8VolumeTrackBar.LargeChange = 10;
			this.Noise8VolumeTrackBar.Location = new System.Drawing.Point(230, 250);
			this.Noise8VolumeTrackBar.Maximum = 100;
			this.Noise8VolumeTrackBar.Name = "Noise8VolumeTrackBar";
			this.Noise8VolumeTrackBar.Size = new System.Drawing.Size(200, 30);
			this.Noise8VolumeTrackBar.SmallChange = 10;
			this.Noise8VolumeTrackBar.TabIndex = 35;
			this.Noise8VolumeTrackBar.Tag = "8";
			this.Noise8VolumeTrackBar.TickFrequency = 10;
			this.Noise8VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Noise8VolumeTrackBar.Value = 50;
			this.Noise8VolumeTrackBar.Scroll += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise8PlayStatesCheckBox
			// 
			this.Noise8PlayStatesCheckBox.Location = new System.Drawing.Point(10, 250);
			this.Noise8PlayStatesCheckBox.Name = "Noise8PlayStatesCheckBox";
			this.Noise8PlayStatesCheckBox.Size = new System.Drawing.Size(20, 30);
			this.Noise8PlayStatesCheckBox.TabIndex = 33;
			this.Noise8PlayStatesCheckBox.Tag = "8";
			this.Noise8PlayStatesCheckBox.UseVisualStyleBackColor = true;
			this.Noise8PlayStatesCheckBox.CheckedChanged += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise7LoadFileButton
			// 
			this.Noise7LoadFileButton.AutoEllipsis = true;
			this.Noise7LoadFileButton.Location = new System.Drawing.Point(30, 220);
			this.Noise7LoadFileButton.Name = "Noise7LoadFileButton";
			this.Noise7LoadFileButton.Size = new System.Drawing.Size(200, 25);
			this.Noise7LoadFileButton.TabIndex = 31;
			this.Noise7LoadFileButton.Tag = "7";
			this.Noise7LoadFileButton.Text = "[No noise file loaded]";
			this.Noise7LoadFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Noise7LoadFileButton.UseVisualStyleBackColor = true;
			this.Noise7LoadFileButton.Click += new System.EventHandler(this.NoiseLoadFileButton_Click);
			// 
			// Noise7VolumeTrackBar
			// 
			this.Noise7VolumeTrackBar.AutoSize = false;
			this.Noise7VolumeTrackBar.LargeChange = 10;
			this.Noise7VolumeTrackBar.Location = new System.Drawing.Point(230, 220);
			this.Noise7VolumeTrackBar.Maximum = 100;
			this.Noise7VolumeTrackBar.Name = "Noise7VolumeTrackBar";
			this.Noise7VolumeTrackBar.Size = new System.Drawing.Size(200, 30);
			this.Noise7VolumeTrackBar.SmallChange = 10;
			this.Noise7VolumeTrackBar.TabIndex = 32;
			this.Noise7VolumeTrackBar.Tag = "7";
			this.Noise7VolumeTrackBar.TickFrequency = 10;
			this.Noise7VolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Noise7VolumeTrackBar.Value = 50;
			this.Noise7VolumeTrackBar.Scroll += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// Noise7PlayStatesCheckBox
			// 
			this.Noise7PlayStatesCheckBox.Location = new System.Drawing.Point(10, 220);
			this.Noise7PlayStatesCheckBox.Name = "Noise7PlayStatesCheckBox";
			this.Noise7PlayStatesCheckBox.Size = new System.Drawing.Size(20, 30);
			this.Noise7PlayStatesCheckBox.TabIndex = 30;
			this.Noise7PlayStatesCheckBox.Tag = "7";
			this.Noise7PlayStatesCheckBox.UseVisualStyleBackColor = true;
			this.Noise7PlayStatesCheckBox.CheckedChanged += new System.EventHandler(this.NoiseParam_Changed);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(434, 441);
			this.Controls.Add(this.Noise9LoadFileButton);
			this.Controls.Add(this.Noise9VolumeTrackBar);
			this.Controls.Add(this.Noise9PlayStatesCheckBox);
			this.Controls.Add(this.Noise8LoadFileButton);
			this.Controls.Add(this.Noise8VolumeTrackBar);
			this.Controls.Add(this.Noise8PlayStatesCheckBox);
			this.Controls.Add(this.Noise7LoadFileButton);
			this.Controls.Add(this.Noise7VolumeTrackBar);
			this.Controls.Add(this.Noise7PlayStatesCheckBox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Noise6LoadFileButton);
			this.Controls.Add(this.Noise6VolumeTrackBar);
			this.Controls.Add(this.Noise6PlayStatesCheckBox);
			this.Controls.Add(this.Noise5LoadFileButton);
			this.Controls.Add(this.Noise5VolumeTrackBar);
			this.Controls.Add(this.Noise5PlayStatesCheckBox);
			this.Controls.Add(this.Noise4LoadFileButton);
			this.Controls.Add(this.Noise4VolumeTrackBar);
			this.Controls.Add(this.Noise4PlayStatesCheckBox);
			this.Controls.Add(this.Noise3LoadFileButton);
			this.Controls.Add(this.Noise2LoadFileButton);
			this.Controls.Add(this.Noise1LoadFileButton);
			this.Controls.Add(this.Noise0LoadFileButton);
			this.Controls.Add(this.Noise3VolumeTrackBar);
			this.Controls.Add(this.Noise2VolumeTrackBar);
			this.Controls.Add(this.Noise1VolumeTrackBar);
			this.Controls.Add(this.Noise0VolumeTrackBar);
			this.Controls.Add(this.Noise3PlayStatesCheckBox);
			this.Controls.Add(this.Noise2PlayStatesCheckBox);
			this.Controls.Add(this.Noise1PlayStatesCheckBox);
			this.Controls.Add(this.Noise0PlayStatesCheckBox);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NoisetteX";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.Noise0VolumeTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise1VolumeTrackBar)).EndInit();
			this.TrayMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Noise2VolumeTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise3VolumeTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise4VolumeTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise6VolumeTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise5VolumeTrackBar)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Noise9VolumeTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise8VolumeTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Noise7VolumeTrackBar)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// RepeatTimer runs SetupNoise for every slot on each tick, and LoadNoisesTimer fires once
		/// and then stays disabled.
		/// </summary>
		private Timer RepeatTimer;
		private TrackBar Noise0VolumeTrackBar;
		private TrackBar Noise1VolumeTrackBar;
		private CheckBox Noise0PlayStatesCheckBox;
		private CheckBox Noise1PlayStatesCheckBox;
		private NotifyIcon MainNotifyIcon;
		private CheckBox Noise2PlayStatesCheckBox;
		private TrackBar Noise2VolumeTrackBar;
		private TrackBar Noise3VolumeTrackBar;
		private CheckBox Noise3PlayStatesCheckBox;
		private ContextMenuStrip TrayMenuStrip;
		private ToolStripMenuItem CloseMenuItem;
		private Button Noise0LoadFileButton;
		private Button Noise1LoadFileButton;
		private Button Noise2LoadFileButton;
		private Button Noise3LoadFileButton;
		private Button Noise4LoadFileButton;
		private TrackBar Noise4VolumeTrackBar;
		private CheckBox Noise4PlayStatesCheckBox;
		private Timer LoadNoisesTimer;
		private Button Noise6LoadFileButton;
		private TrackBar Noise6VolumeTrackBar;
		private CheckBox Noise6PlayStatesCheckBox;
		private Button Noise5LoadFileButton;
		private TrackBar Noise5VolumeTrackBar;
		private CheckBox Noise5PlayStatesCheckBox;
		private Panel panel1;
		private CheckBox RandomizePlaylistsCheckBox;
		private ComboBox PausePlayingUntilMinuteComboBox;
		private ComboBox PausePlayingUntilHourComboBox;
		private ComboBox PausePlayingFromMinuteComboBox;
		private ComboBox PausePlayingFromHourComboBox;
		private CheckBox DoPausePlayingCheckBox;
		private Button AboutButton;
		private Button TogglePlayingStatesButton;
		private Button Noise9LoadFileButton;
		private TrackBar Noise9VolumeTrackBar;
		private CheckBox Noise9PlayStatesCheckBox;
		private Button Noise8LoadFileButton;
		private TrackBar Noise8VolumeTrackBar;
		private CheckBox Noise8PlayStatesCheckBox;
		private Button Noise7LoadFileButton;
		private TrackBar Noise7VolumeTrackBar;
		private CheckBox Noise7PlayStatesCheckBox;
	}
}

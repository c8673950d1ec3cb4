/*
 * Holds the app's persisted settings: per-noise play states, files and volumes, a playlist
 * randomize flag and a daily pause window, with each field starting from its Def constant. Load
 * picks a settings file, lets the base class read it, pads the three noise lists to NoiseCount
 * entries, writes the result to the NoisetteX file and deletes the NoisetteMulti file, so later
 * runs read only the NoisetteX file.
 */
using Got.Libraries;
using System.Collections.Generic;
using System.IO;

namespace NoisetteX
{
    public class AppSettings : SettingsFile
    {
        public const string FileNameDef = "NoisetteX.xml";

        /// <summary>
        /// Target length of each per-noise list after Load; index i in all three lists refers to
        /// the same noise.
        /// </summary>
        public const int NoiseCount             = 10;
        public const int NoiseVolumeMin         = 0;
        public const int NoiseVolumeMax         = 100;
        public const int NoiseVolumeDef         = 50;
        public const bool RandomizePlaylistsDef = false;
        public const bool DoPausePlayingDef     = false;
        public const int PausePlayingFromHourDef   = 3;
        public const int PausePlayingFromMinuteDef = 0;
        public const int PausePlayingUntilHourDef   = 8;
        public const int PausePlayingUntilMinuteDef = 0;

        public List<bool>   NoisePlayStates     = new List<bool>();
        public List<string> NoiseFiles          = new List<string>();
        public List<int>    NoiseVolumes        = new List<int>();
        public bool         RandomizePlaylists  = RandomizePlaylistsDef;
        public bool         DoPausePlaying      = DoPausePlayingDef;
        public int          PausePlayingFromHour    = PausePlayingFromHourDef;
        public int          PausePlayingFromMinute  = PausePlayingFromMinuteDef;
        public int          PausePlayingUntilHour   = PausePlayingUntilHourDef;
        public int          PausePlayingUntilMinute = PausePlayingUntilMinuteDef;

        public AppSettings() : base()
        { }


        private void FillMissingData()
        {
            // Only appends, so lists already at or above NoiseCount are left unchanged; a file
            // with 4 volumes gets 6 more set to 50.
            for (int i = NoisePlayStates.Count; i < NoiseCount; i++)
                NoisePlayStates.Add(false);

            for (int i = NoiseFiles.Count; i < NoiseCount; i++)
                NoiseFiles.Add("");

            for (int i = NoiseVolumes.Count; i < NoiseCount; i++)
                NoiseVolumes.Add(NoiseVolumeDef);
        }

        // Returns NoisetteMulti settings (if it can load NoisetteMulti settings and delete it). If it can't, it loads normal settings.
        public static AppSettings Load()
        {
            string noisetteMultiFileName = AssemblyUtil.GetAppDataFileName("NoisetteMulti.xml", "NoisetteMulti");
            string noisetteXFileName     = AssemblyUtil.GetAppDataFileName(FileNameDef, null);

            // A NoisetteMulti file, when present, takes priority over the NoisetteX file.
            string filename              = File.Exists(noisetteMultiFileName) ? noisetteMultiFileName : noisetteXFileName;
            AppSettings ret              = (AppSettings)Load(filename, typeof(AppSettings), true);

            ret.FillMissingData();

            ret.Save(noisetteXFileName); // Save it down to NoisetteX version since this is more user friendly

            // Runs after the save, so the loaded data is already written to the NoisetteX path;
            // File.Delete does not throw when the file is absent, so this runs on every load.
            File.Delete(noisetteMultiFileName); // Delete NoiseteMulti version
            return ret;
        }
    }
}

using System;
using System.IO;
using System.Xml.Serialization;

namespace Got.Libraries
{
    /// <summary>
    /// Base of a settings class stored as an XML file: the public fields and properties of the
    /// subclass are written and read with XmlSerializer, and the instance remembers its file.
    /// </summary>
    public class SettingsFile
    {
        private string FileName;

        // Static
        /// <summary>
        /// Reads fileName as an instance of type; with createIfMissing, a file that does not exist
        /// gives a new instance with its defaults. Either way Save(null) later writes to fileName.
        /// </summary>
        public static object Load(string fileName, Type type, bool createIfMissing)
        {
            SettingsFile settings;
            if (createIfMissing && !File.Exists(fileName))
            {
                settings = (SettingsFile)Activator.CreateInstance(type);
            }
            else
            {
                using (var stream = File.OpenRead(fileName))
                {
                    settings = (SettingsFile)new XmlSerializer(type).Deserialize(stream);
                }
            }
            settings.FileName = fileName;
            return settings;
        }

        /// <summary>
        /// Writes to fileName and makes it the file of a later Save(null); null writes to the file
        /// the settings were loaded from or last saved to.
        /// </summary>
        public void Save(string fileName)
        {
            if (fileName != null)
            {
                this.FileName = fileName;
            }

            using (var stream = File.Create(this.FileName))
            {
                new XmlSerializer(this.GetType()).Serialize(stream, this);
            }
        }
    }
}

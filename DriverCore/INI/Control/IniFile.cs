using IniParser;
using IniParser.Model;

namespace INI.Control
{
    /// <summary>
    /// One ini file, read once when created. A missing file reads as empty.
    /// </summary>
    public class IniFile
    {
        private readonly IniData data;

        public IniFile(string path)
        {
            data = System.IO.File.Exists(path) ? new FileIniDataParser().ReadFile(path) : new IniData();
        }

        /// <summary>
        /// The value of key in section, or defaultValue when either is missing.
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            return data[section][key] ?? defaultValue;
        }
    }
}

/*
 * Holds launch settings and keeps them as indented JSON in a text file under the current working
 * directory. Save records the given resolution, then writes every public field and property; Load
 * reads the file and copies each value onto this instance.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.IO;

namespace UnityExeLauncher
{
    public class SaveFile
    {
        public enum ScreenMode
        {
            ExclusiveFullScreen,
            FullScreenWindow,
            Windowed,


        }

        // Define enum equivalent of Quality Settings in Project
        public enum QualityMode
        {
            HighPerformance,
            Standard,
            HighQuality
        }

        /// <summary>
        /// Stored as the member name, such as "Windowed", rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ScreenMode screenMode { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public QualityMode qualityMode { get; set; }
        public bool detailWindowMode { get; set; }
        public int adapterIndex { get; set; }
        /// <summary>
        /// Public fields are serialized too, just like the properties.
        /// </summary>
        public int screenWidth;
        public int screenHeight;
        public string languageName { get; set; }

        const string fileName = "Game\\launch.txt";
        public void Save(int screenWidth, int screenHeight)
        {
            this.screenWidth = screenWidth;
            this.screenHeight = screenHeight;

            string output = JsonConvert.SerializeObject(this);
            // Parsing the compact JSON and reformatting it adds indentation.
            output = JToken.Parse(output).ToString(Formatting.Indented);
            File.WriteAllText(fileName, output);
        }
        public void Load()
        {
            // Keys missing from the file copy over as defaults, such as 0 or null.
            SaveFile data = JsonConvert.DeserializeObject<SaveFile>(File.ReadAllText(fileName));
            screenMode = data.screenMode;
            qualityMode = data.qualityMode;
            detailWindowMode = data.detailWindowMode;
            adapterIndex = data.adapterIndex;
            screenWidth = data.screenWidth;
            screenHeight = data.screenHeight;
            languageName = data.languageName;
        }
    }
}

/*
 * Checks that SaveFile writes its settings as indented JSON to a fixed relative path and reads
 * them back. Objects are compared through their serialized JSON so that field values, not
 * references, are matched.
 */
using System.IO;
using Newtonsoft.Json;
using Xunit;

namespace UnityExeLauncher.Tests
{
    public class SaveFileTests
    {
        const string fileName = "Game\\launch.txt";

        /// <summary>
        /// xUnit creates a new instance for each test, so every test runs in its own empty
        /// temporary directory and sees no file left by another.
        /// </summary>
        public SaveFileTests()
        {
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        }

        [Fact]
        public void SaveWritesSizeAndModeNameIndented()
        {
            new SaveFile { screenMode = SaveFile.ScreenMode.Windowed }.Save(1280, 720);
            // The enum is written by its name, not its number, after the width and height passed
            // to Save.
            Assert.StartsWith("{\n  \"screenWidth\": 1280,\n  \"screenHeight\": 720,\n  \"screenMode\": \"Windowed\",", File.ReadAllText(fileName));
        }

        [Fact]
        public void LoadReadsBackAllSevenValues()
        {
            var saved = new SaveFile { screenMode = SaveFile.ScreenMode.FullScreenWindow, qualityMode = SaveFile.QualityMode.HighQuality,
                detailWindowMode = true, adapterIndex = 2, languageName = "German" };
            saved.Save(800, 600);
            var loaded = new SaveFile();
            loaded.Load();
            Assert.Equal(JsonConvert.SerializeObject(saved), JsonConvert.SerializeObject(loaded));
        }

        [Fact]
        public void LoadDefaultsAbsentKeysAndThrowsOnBadOrMissingFile()
        {
            var data = new SaveFile { screenMode = SaveFile.ScreenMode.Windowed, languageName = "English" };
            File.WriteAllText(fileName, "{\"screenWidth\": 640}");
            // Load resets keys absent from the file to their defaults, so the earlier Windowed and
            // English values do not survive.
            data.Load();
            Assert.Equal(JsonConvert.SerializeObject(new SaveFile { screenWidth = 640 }), JsonConvert.SerializeObject(data));
            File.WriteAllText(fileName, "{\"screenMode\": \"Borderless\"}");
            // A name that matches no ScreenMode member fails deserialization.
            Assert.Throws<JsonSerializationException>(() => data.Load());
            File.Delete(fileName);
            Assert.Throws<FileNotFoundException>(() => data.Load());
        }
    }
}

/*
 * Saves settings sized by the first two command-line arguments, then reloads them into a fresh
 * object and prints its JSON.
 */
using UnityExeLauncher;

var settings = new SaveFile
{
    screenMode = SaveFile.ScreenMode.Windowed,
    qualityMode = SaveFile.QualityMode.HighQuality,
    languageName = "English"
};
settings.Save(int.Parse(args[0]), int.Parse(args[1]));
var loaded = new SaveFile();
loaded.Load();
System.Console.WriteLine(Newtonsoft.Json.JsonConvert.SerializeObject(loaded));

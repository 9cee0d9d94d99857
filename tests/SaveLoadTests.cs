/*
 * Checks that SaveLoad writes one JSON line per save to leveldata.gs under the persistent data
 * path, and that LoadData returns the last line. The constructor deletes the file so each test
 * starts without a save.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class SaveLoadTests : World
{
    readonly string file = Application.persistentDataPath + "/leveldata.gs";

    public SaveLoadTests()
    {
        File.Delete(file);
    }

    static Level StartedLevel(string name)
    {
        Level level = new GameObject(name).AddComponent<Level>();
        level.score = 40;
        level.isCompleted = true;
        // The first frame resets score to 0 and isCompleted to false, so values set before it are
        // lost.
        Host.RunFrame();
        return level;
    }

    [Fact]
    public void FirstSaveThenSaveLevelWriteALineEachAndLoadDataReadsTheLast()
    {
        Level first = StartedLevel("Level 1");
        Assert.Equal(0, first.score);
        Assert.False(first.isCompleted);
        first.isCompleted = true;
        first.score = 700;
        first.coinsCollected = 3;
        SaveLoad.FirstSave(first);
        Level second = StartedLevel("Level 2");
        second.score = 100;
        second.specialCollected = true;
        SaveLoad.SaveLevel(second);

        // FirstSave and SaveLevel each add a line with the five fields in this order; LoadData
        // gives the second level's values.
        string[] lines = File.ReadAllLines(file);
        Assert.Equal(2, lines.Length);
        foreach (string line in lines)
        {
            using (JsonDocument json = JsonDocument.Parse(line))
            {
                Assert.Equal(new[] { "isCompleted", "score", "coinsCollected", "specialCollected", "timeTaken" }, json.RootElement.EnumerateObject().Select(p => p.Name));
            }
        }
        LevelData data = SaveLoad.LoadData();
        Assert.False(data.isCompleted);
        Assert.Equal(100, data.score);
        Assert.Equal(0, data.coinsCollected);
        Assert.True(data.specialCollected);
        Assert.Equal(0, data.timeTaken);
        File.Delete(file);
    }

    [Fact]
    public void LoadDataWithoutASaveGivesNull()
    {
        Assert.Null(SaveLoad.LoadData());
        Assert.Contains("Error: Missing file. Have you saved before?", Log);

        // An empty file also gives null.
        File.WriteAllText(file, "");
        Assert.Null(SaveLoad.LoadData());
        File.Delete(file);
    }
}

/*
 * Saves Level progress as JSON lines in leveldata.gs under the persistent data path: FirstSave
 * starts the file over, SaveLevel adds a line, and LoadData returns the last line, or null.
 */
using System.IO;
using UnityEngine;


public static class SaveLoad
{
    public static void FirstSave(Level level)
    {
        string Location = Application.persistentDataPath + "/leveldata.gs";
        // FileMode.Create empties an existing file, discarding every earlier save.
        FileStream stream = new FileStream(Location, FileMode.Create);
        StreamWriter writer = new StreamWriter(stream);

        LevelData data = new LevelData(level);

        writer.WriteLine(JsonUtility.ToJson(data));
        writer.Close();
    }

    public static void SaveLevel(Level level)
    {
        string Location = Application.persistentDataPath + "/leveldata.gs";
        // FileMode.Append creates the file if it is missing, so SaveLevel also works without
        // FirstSave.
        FileStream stream = new FileStream(Location, FileMode.Append);
        StreamWriter writer = new StreamWriter(stream);

        LevelData data = new LevelData(level);

        writer.WriteLine(JsonUtility.ToJson(data));
        writer.Close();
    }

    public static LevelData LoadData()
    {
        string Location = Application.persistentDataPath + "/leveldata.gs";
        if (System.IO.File.Exists(Location))
        {
            FileStream stream = new FileStream(Location, FileMode.Open);
            StreamReader reader = new StreamReader(stream);

            // Lines added by SaveLevel come after the first, so the last line holds the newest progress.
            string json = reader.ReadLine();
            // Peek gives -1 at the end of the file; for lines A, B and C, json ends as C.
            while (reader.Peek() >= 0)
            {
                json = reader.ReadLine();
            }
            // On an empty file ReadLine returns null, and then null is returned.
            LevelData data = json == null ? null : JsonUtility.FromJson<LevelData>(json);
            reader.Close();
            return data;
        }
        else
        {
            Debug.LogError("Missing file. Have you saved before?");
            return null;
        }
    }
}

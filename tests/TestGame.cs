using System;
using System.IO;
using UnityEngine;

// A fresh engine, save file and random seed for each test, with the game's scene layouts.
static class TestGame
{
    internal static string SavePath;

    internal static DataController NewSave(int seed)
    {
        SavePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", SavePath);
        UnityEngine.Random.InitState(seed);
        Engine.Reset();
        Engine.SceneBuilder = SceneLayouts.Build;
        return DataController.instance;
    }
}

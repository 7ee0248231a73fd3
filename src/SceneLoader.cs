/*
 * Loads a scene by looking up the name for a SceneType in a table rebuilt on each call; a value
 * missing from the table logs an error and loads nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour {

    public static void LoadScene(SceneType SType)
    {
        Dictionary<SceneType, string> dictSceneTagName = new Dictionary<SceneType, string>();

        dictSceneTagName.Add(SceneType.MainScene, "MainScene");
        dictSceneTagName.Add(SceneType.CollectScene, "CollectScene");
        dictSceneTagName.Add(SceneType.EndingScene, "EndingScene");
        dictSceneTagName.Add(SceneType.CommentScene, "CommentScene");

        if(dictSceneTagName.ContainsKey(SType))
        {
            SceneManager.LoadScene(dictSceneTagName[SType]);
        }
        else
        {
            Debug.LogError("LoadSceneError.");
        }

    }
}

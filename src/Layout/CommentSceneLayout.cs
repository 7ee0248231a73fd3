// In place of the comment scene's file: CommentSceneCR and what it needs.
using UnityEngine;
using UnityEngine.UI;

public static class CommentSceneLayout
{
    public static void Build()
    {
        GameObject scene = new GameObject("CommentScene");
        scene.SetActive(false);

        Canvas canvas = SceneLayouts.Canvas(scene);

        GameObject fade = SceneLayouts.Child(canvas.gameObject, "FadeOut");
        fade.AddComponent<Image>().color = Color.black;
        fade.AddComponent<Animator>();
        HiddenController fadeOut = fade.AddComponent<HiddenController>();

        GameObject prefabFukidashi = Engine.NewPrefab("Fukidashi");
        SceneLayouts.Fukidashi(prefabFukidashi);

        CommentSceneCR cr = scene.AddComponent<CommentSceneCR>();
        SceneLayouts.Set(cr, "PrefabFukidashi", prefabFukidashi);
        SceneLayouts.Set(cr, "Canvas", canvas);
        SceneLayouts.Set(cr, "SoundCR", SceneLayouts.Sound(scene));
        SceneLayouts.Set(cr, "FadeOut", fadeOut);
        SceneLayouts.Set(cr, "PrefabFlash", SceneLayouts.FlashPrefab());

        scene.SetActive(true);
    }
}

// In place of the ending scene's file: EndingSceneCR and what it needs.
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;

public static class EndingSceneLayout
{
    public static void Build()
    {
        GameObject scene = new GameObject("EndingScene");
        scene.SetActive(false);

        SpriteRenderer bg = SceneLayouts.Child(scene, "BG").AddComponent<SpriteRenderer>();
        bg.sprite = new Sprite("ED01_01");

        Canvas canvas = SceneLayouts.Canvas(scene);

        FukidashiCR fukidashi = SceneLayouts.Fukidashi(SceneLayouts.Child(canvas.gameObject, "Fukidashi"));
        fukidashi._FukidashiEventReceiver = scene;

        GameObject prefabFlash = SceneLayouts.FlashPrefab();
        GameObject flash = Object.Instantiate(prefabFlash);
        flash.transform.SetParent(scene.transform, false);

        GameObject prefabTitle = Engine.NewPrefab("EndingTitle");
        prefabTitle.AddComponent<Animator>();
        prefabTitle.AddComponent<EndingTitleCR>()._TextTitle = SceneLayouts.Child(prefabTitle, "TextTitle").AddComponent<Text>();

        EndingSceneCR cr = scene.AddComponent<EndingSceneCR>();
        SceneLayouts.Set(cr, "_SC", SceneLayouts.Sound(scene));
        SceneLayouts.Set(cr, "_FukidashiMain", fukidashi);
        SceneLayouts.Set(cr, "_Canvas", canvas);
        SceneLayouts.Set(cr, "_SpriteR_BG", bg);
        SceneLayouts.Set(cr, "_Flash", flash.GetComponent<FlashCR>());
        SceneLayouts.Set(cr, "_PrefabFlash", prefabFlash);
        SceneLayouts.Set(cr, "_SpriteAtlas", new SpriteAtlas("Ending"));
        SceneLayouts.Set(cr, "_PrefabTextEndingTitle", prefabTitle);

        scene.SetActive(true);
    }
}

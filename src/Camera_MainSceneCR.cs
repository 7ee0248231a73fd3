/*
 * Moves the camera between the main menu view and the regeneration view by writing an integer
 * "State" parameter on its Animator. The enum maps to 0 and 1, and those values must match the
 * transitions set up in the Animator controller.
 */
using UnityEngine;

public class Camera_MainSceneCR : MonoBehaviour
{
    public Animator _Animator;

    //カメラはアニメーターだけ後で参照できれば良い
    private string _AnimatorString = "State";

    //カメラのアニメーションを遷移されるためのenum
    //決める値とアニメーターのAnimatorControllerを合わせる必要あり
    public enum CameraPosition
    {
        MainMenu = 0,
        Regenerate
    }

    //カメラの状態遷移を管理する
    public void ChangeCameraPosition(CameraPosition pos)
    {
        // Starts at 0, so any CameraPosition value outside the two cases sends the main menu
        // state.
        int NowState = 0;

        switch (pos)
        {
            case CameraPosition.MainMenu:
                NowState = 0;
                break;

            case CameraPosition.Regenerate:
                NowState = 1;
                break;
        }

        //アニメーションの状態遷移を行う
        _Animator.SetInteger(_AnimatorString, NowState);
    }



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //テスト用メソッド
    public void Test_CameraMain()
    {
        // The test methods just forward a fixed position to ChangeCameraPosition.
        ChangeCameraPosition(CameraPosition.MainMenu);
    }
    public void Test_CameraRegeneration()
    {
        ChangeCameraPosition(CameraPosition.Regenerate);
    }
}

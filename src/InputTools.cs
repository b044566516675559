using UnityEngine;
public class InputTools
{
    public static bool is_using_mouse = Application.platform != RuntimePlatform.IPhonePlayer;
    /// <summary>
    /// With the mouse: 1 while the left button is held and in the frame it goes up.
    /// </summary>
    public static int Get_Touch_Count()
    {
        if (is_using_mouse)
        {
            return Input.GetMouseButton(0) || Input.GetMouseButtonUp(0) ? 1 : 0;
        }
        return Input.touchCount;
    }
    public static Vector3 Get_Position(Touch touch)
    {
        return is_using_mouse ? Input.mousePosition : (Vector3)touch.position;
    }
    public static bool Phase_is_Began(Touch touch)
    {
        return is_using_mouse ? Input.GetMouseButtonDown(0) : touch.phase == TouchPhase.Began;
    }
    public static bool Phase_is_Ended(Touch touch)
    {
        return is_using_mouse ? Input.GetMouseButtonUp(0) : touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
    }
}

/// <summary>
/// Input kinds selectable for camera control: mouse buttons, scroll, touch, or All.
/// </summary>
public enum CameraMouseInputType
{
    LeftMouse,
    RightMouse,
    LeftAndRight,
    MouseScroll,
    MobileTouch,
    All
}

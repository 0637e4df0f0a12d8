/// <summary>
/// Three named camera movement modes: Normal, Dynamic and Towars.
/// </summary>
public enum CameraMovementType
{
    Normal,
    Dynamic,
    Towars
}

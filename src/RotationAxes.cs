/// <summary>
/// The axes that MouseLock turns the view about.
/// </summary>
public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }

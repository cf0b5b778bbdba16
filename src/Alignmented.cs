/// <summary>
/// Seven placement options: none, the four corners, and middle top or bottom.
/// </summary>
public enum Alignmented
{
    None,
    LeftTop,
    RightTop,
    LeftBot,
    RightBot,
    MiddleTop,
    MiddleBot
}

/// <summary>
/// Lists the mouse input codes, with None as zero and the default.
/// </summary>
public enum MouseCodeEnum
{
    None = 0,
    ScrollWheel,
    X,
    Y
}

/// <summary>
/// The text placement GroupCodePrint passes to FcSay as its last argument, where the other print
/// classes pass the single-line drawing flags (32 = single line, left).
/// </summary>
public enum enAT
{
    Left = 32,
    Center = 33
}

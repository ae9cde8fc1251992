/// <summary>
/// A single process-wide flag, false until some caller sets it.
/// </summary>
public static class Assetszzl
{
    // 是否在游戏页面
    public static bool isPlayPage;
}

/// <summary>
/// 游戏状态
/// </summary>
public enum EGameState
{
    None,
    Start,
    Playing,
    Win,
    Lose,
    End
}

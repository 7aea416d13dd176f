/*
 * Declares the super-jump skill contract: a trigger returning IEnumerator plus click, effect and
 * win/lose hooks.
 */
using System.Collections;

/// <summary>
/// 鱼的超级跳技能
/// </summary>
public interface FishSupJumpSkill
{
    IEnumerator TriggerSkill();
    void OnDisable();
    void ContinuousClick();
    void closeHuaXingEffect();
    void gameWin();
    void gameLose();
}

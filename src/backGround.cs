/*
 * Holds four scene objects set in the Inspector and switches them on or off. Each method skips an
 * unassigned or destroyed object, and this class can only turn the fire effect on, never off.
 */
using UnityEngine;

/// <summary>
/// 关卡背景:Boss攻击前的预警提示
/// </summary>
public class backGround : SingletonMono<backGround>
{
    public GameObject pangXieAttackTip;
    public GameObject zhangyuAttack1Tip;
    public GameObject zhangyuAttack2Tip;
    public GameObject zhangyuAttack2Fire;

    public void pangXie_Attack_Tip(bool show)
    {
        if (pangXieAttackTip) pangXieAttackTip.SetActive(show);
    }

    public void zhangyu_Attack1_Tip(bool show)
    {
        if (zhangyuAttack1Tip) zhangyuAttack1Tip.SetActive(show);
    }

    public void zhangyu_Attack2_Tip(bool show)
    {
        if (zhangyuAttack2Tip) zhangyuAttack2Tip.SetActive(show);
    }

    public void zhangyu_Attack2_fire()
    {
        if (zhangyuAttack2Fire) zhangyuAttack2Fire.SetActive(true);
    }
}

/*
 * Serializable data holder for one group action number, actionNo.
 */
using System;
[Serializable]
public class ActionVO
{
    public int actionNo;//组动作编号
}

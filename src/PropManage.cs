/*
 * Holds the star count. Setting TriggerCount stores the value and passes it to the Lua function
 * GameUIModule.UpdateStarCount.
 */
using UnityEngine;

public class PropManage : SingletonMono<PropManage>
{
    /// <summary>
    /// 触发器数量
    /// </summary>
    public int triggerCount=0;
    /// <summary>
    /// Writing the public field directly skips the Lua call, so the shown count updates only
    /// through this property.
    /// </summary>
    public int TriggerCount { get => triggerCount;
                    set{
                        triggerCount = value;
                        LuaManager.Instance.CallFunction("GameUIModule.UpdateStarCount", new object[] { triggerCount});
                        } }
    
}

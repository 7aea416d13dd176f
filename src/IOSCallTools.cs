/*
 * Logs a battery level string and passes it on unchanged to Dispatcher listeners of the
 * GetBatteryLevel event.
 */
using UnityEngine;

public class IOSCallTools : MonoBehaviour
{
    #region ios-电池事件
    //建议把这方法放到介入层底部
    private void GetBatteryLevel(string _level)
    {
        LogUtil.debug("_level_level_level_level_level_level_level_level_level_level_level_level_level_level_level_level_level---------------" + _level);
        Dispatcher.dispatchEvent<string>(EventName.GetBatteryLevel, _level);
    }
    #endregion

}

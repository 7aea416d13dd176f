/// <summary>
/// 统计数据在 PlayerPrefs 里的键名
/// </summary>
public class DataVar : Singleton<DataVar>
{
    public string fishJunpCount = "fishJunpCount";
    public string dieCount = "dieCount";
    public string playVdoCount = "playVdoCount";
}

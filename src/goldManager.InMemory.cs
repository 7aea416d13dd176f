///管理金币，属性加减
public class goldManager
{
    /// <summary>
    /// Starts at 0; setGold and useGold refuse any change that would make it negative.
    /// </summary>
    private int goldCount = 0;
    public int getGold()
    {
        return goldCount;
    }
    public void setGold(int count)
    {
        // Negative amounts are ignored; 0 is accepted.
        if (count >= 0)
        {
            goldCount = count;
        }
    }
    public void addGold(int count)
    {
        // Zero and negative amounts are ignored.
        if (count > 0)
        {
            goldCount += count;
        }
    }
    public bool useGold(int count)
    {
        // Deducts only a positive amount no larger than the balance; otherwise nothing changes and
        // false is returned.
        if (count > 0 && goldCount >= count)
        {
            goldCount -= count;
            return true;
        }
        return false;
    }
    public bool canUseGold(int count)
    {
        if (count > 0 && goldCount >= count)
        {
            return true;
        }
        return false;
    }
}

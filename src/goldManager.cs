/*
 * Keeps the player's gold in PlayerPrefs under "getGoldKey". Every method reads or writes that
 * stored value directly, with no cached copy.
 */
using UnityEngine;

public class goldManager : SingletonMono<goldManager>
{
	private string getGoldKey = "getGoldKey";

	public int getGold()
	{
		return PlayerPrefs.GetInt(getGoldKey, 0);
	}

	public void setGold(int gold)
	{
		PlayerPrefs.SetInt(getGoldKey, gold);
	}

	public void addGold(int goldCount)
	{
		int gold = getGold() + goldCount;
		setGold(gold);
	}

	public bool useGold(int goldCount)
	{
		int gold = getGold();
		// A purchase that cannot be covered changes nothing. With 30 gold, useGold(50) returns
		// false and useGold(20) leaves 10.
		if (gold < goldCount)
		{
			return false;
		}
		setGold(gold - goldCount);
		return true;
	}

	public bool canUseGold(int goldCount)
	{
		int gold = getGold();
		return gold >= goldCount;
	}
}

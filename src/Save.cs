/*
 * Keeps level unlocks in PlayerPrefs as key "level_N" set to "true"; level 1 counts as unlocked
 * without any key.
 */
using UnityEngine;

public class Save
{
	public static bool LoadLevelLock(int level_num)
	{
		if(level_num == 1)
		{
			return true;
		}

		else if(PlayerPrefs.GetString("level_" + level_num, "false") == "true")
		{
			return true;
		}

		return false;
	}

	public static void SaveLevelLock(int level_num)
	{
		PlayerPrefs.SetString("level_" + level_num, "true");
	}
}

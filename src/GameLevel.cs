/*
 * Runs level selection: Start hides child 0 of each unlocked level's entry under level, and
 * LevelButton stores the pick in Common.Cur_Lv, then loads GamePlay or, if locked, passes
 * LockLevel to AndroidTool.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameLevel : MonoBehaviour 
{
    public Transform level;

    // Use this for initialization
    void Start () 
	{
        for (int i = 1; i < 11; i++)
        {
            if (Save.LoadLevelLock(i))
            {
                // Level i maps to child i - 1, so level 1 is child 0.
                level.GetChild(i - 1).GetChild(0).gameObject.SetActive(false);
            }
        }
    }
    public void LevelButton(int i)
    {
        Common.Cur_Lv = i;

        if (Save.LoadLevelLock(Common.Cur_Lv))
        {
           print("不看视频");

            SceneManager.LoadScene("GamePlay");
        }

        else
        {
            AndroidTool.single.CallAdEvent(AndroidToolEnum.LockLevel, LockLevel);
        }
    }
    void LockLevel()
    {
        Save.SaveLevelLock(Common.Cur_Lv);

        SceneManager.LoadScene("GamePlay");
    }
}

/*
 * On the win screen, Start advances Common.Cur_Lv and unlocks that level unless level 10 or higher
 * was just cleared, so WinButton(1) loads the next level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameWin : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        if (Common.Cur_Lv >= 10)
        {
            transform.GetChild(1).gameObject.SetActive(false);

            transform.GetChild(2).localPosition = new Vector3(0, -267, 0);
        }
        else
        {
            // Winning level 4 makes Cur_Lv 5 and stores level_5 as unlocked.
            Common.Cur_Lv += 1;

            Save.SaveLevelLock(Common.Cur_Lv);
        }
    }

    public void WinButton(int i)
    {
        switch (i)
        {
            case 1:
                SceneManager.LoadScene("GamePlay");
                break;
            case 2:
                SceneManager.LoadScene("GameStart");
                break;
        }
    }
}

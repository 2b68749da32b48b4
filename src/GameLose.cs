/*
 * Loss screen buttons: id 1 returns to GameStart, id 2 reloads GamePlay, which replays the level
 * still held in Common.Cur_Lv.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameLose : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
		
	}
	
    public void LoseButton(int i)
    {
        switch (i)
        {
            case 1:
                SceneManager.LoadScene("GameStart");
                break;
            case 2:
                SceneManager.LoadScene("GamePlay");
                break;
        }
    }
}

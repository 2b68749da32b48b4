/*
 * Builds the chosen level inside one shared GamePlay scene and runs the pause menu. Start reads
 * Common.Cur_Lv, set by GameLevel or GameWin before this scene loads, switches on two of Level's
 * children plus that level's items, and moves Car to its start pose. UIButton pauses by showing
 * PauseBg and setting Time.timeScale to 0, and resumes or quits by setting it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GamePlay : MonoBehaviour
{
    /// <summary>
    /// Holds the level pieces by child index; Start uses indices 0 to 11, so it needs at least
    /// twelve children.
    /// </summary>
    public Transform Level;

    public GameObject Item1;
    public GameObject Item2;
    public GameObject Item3;
    public GameObject Item4;
    public GameObject Item5;
    public GameObject Item6;
    public GameObject Item7;
    public GameObject Item8;
    /// <summary>
    /// Second items switched on alongside Item7 and Item8 in levels 7 and 8.
    /// </summary>
    public GameObject Item7_1;
    public GameObject Item8_1;
    public GameObject Item9;
    public GameObject Item10;
    public Transform Car;
    // Use this for initialization
    void Start()
    {
        // Each level switches on two children of Level and its items, then places the car. Values
        // outside 1 to 10 change nothing. Apart from Item1, Item2 and Item10, nothing is switched off
        // here, so other levels' pieces stay hidden only if they start inactive in the scene.
        switch (Common.Cur_Lv)
        {
            // Levels come in pairs sharing a first child: 1, 2, 9 and 10 use child 0, 3 and 4 use
            // child 3, 5 and 6 use child 6, 7 and 8 use child 9; the second child picks the
            // variant.
            case 1:
                Level.GetChild(0).gameObject.SetActive(true);
                Level.GetChild(1).gameObject.SetActive(true);
                Item1.SetActive(true);
                Item2.SetActive(false);
                Car.position = new Vector3(427, 60, 72);
                Car.rotation = Quaternion.Euler(0, 180f, 0);
                break;
            case 2:
                Level.GetChild(0).gameObject.SetActive(true);
                Level.GetChild(2).gameObject.SetActive(true);
                Item1.SetActive(false);
                Item2.SetActive(true);
                // Item10 is level 10's, which shares this layout; keep it hidden.
                Item10.SetActive(false);
                Car.position = new Vector3(387, 60, 68);
                Car.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case 3:
                Level.GetChild(3).gameObject.SetActive(true);
                Level.GetChild(4).gameObject.SetActive(true);
                Item3.SetActive(true);
                Car.position = new Vector3(573, 60, 293);
                Car.rotation = Quaternion.Euler(0, -180f, 0);
                break;
            case 4:
                // For example, Cur_Lv 4 shows children 3 and 5 and Item4, and starts the car at
                // (635, 60, 225) turned -150 degrees about Y.
                Level.GetChild(3).gameObject.SetActive(true);
                Level.GetChild(5).gameObject.SetActive(true);
                Item4.SetActive(true);
                Car.position = new Vector3(635, 60, 225);
                Car.rotation = Quaternion.Euler(0, -150, 0);
                break;
            case 5:
                Level.GetChild(6).gameObject.SetActive(true);
                Level.GetChild(7).gameObject.SetActive(true);
                Item5.SetActive(true);
                Car.position = new Vector3(383, 60, 185);
                Car.rotation = Quaternion.Euler(0, 180, 0);
                break;
            case 6:
                Level.GetChild(6).gameObject.SetActive(true);
                Level.GetChild(8).gameObject.SetActive(true);
                Item6.SetActive(true);
                Car.position = new Vector3(387, 60, 70);
                Car.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case 7:
                Level.GetChild(9).gameObject.SetActive(true);
                Level.GetChild(10).gameObject.SetActive(true);
                Item7.SetActive(true);
                Item7_1.SetActive(true);
                Car.position = new Vector3(777, 60, 174);
                Car.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case 8:
                Level.GetChild(9).gameObject.SetActive(true);
                Level.GetChild(11).gameObject.SetActive(true);
                Item8.SetActive(true);
                Item8_1.SetActive(true);
                Car.position = new Vector3(768,60,277);
                Car.rotation = Quaternion.Euler(0, 145, 0);
                break;
            case 9:
                // Same pieces as level 1, but the car starts at z 70 instead of 72 and faces yaw 0
                // rather than 180.
                Level.GetChild(0).gameObject.SetActive(true);
                Level.GetChild(1).gameObject.SetActive(true);
                Item9.SetActive(true);
                Car.position = new Vector3(427, 60, 70);
                Car.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case 10:
                // Same pieces and start position as level 2, with Item10 shown and the car turned
                // to yaw 180.
                Level.GetChild(0).gameObject.SetActive(true);
                Level.GetChild(2).gameObject.SetActive(true);
                Item10.SetActive(true);
                Car.position = new Vector3(387, 60, 68);
                Car.rotation = Quaternion.Euler(0, 180, 0);
                break;

        }
    }
    public GameObject PauseBg;

    /// <summary>
    /// Button ids: 1 pauses, 2 quits to GameStart, 3 resumes; any other id does nothing.
    /// </summary>
    public void UIButton(int i)
	{
        switch(i)
        { 
            case 1:
                PauseBg.SetActive(true);
                // A time scale of 0 freezes physics and time-scaled movement while the pause panel
                // is up.
                Time.timeScale = 0;
                break;
            case 2:
                // Time.timeScale is global and survives scene loads, so it is reset first or the
                // next scene would start frozen.
                Time.timeScale = 1;
                SceneManager.LoadScene("GameStart");
                break;
            case 3:
                Time.timeScale = 1;
                PauseBg.SetActive(false);
                break;
        }
    }

    // Update is called once per frame
    void Update ()
    {
		
	}
}

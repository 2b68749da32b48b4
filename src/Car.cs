using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Car : MonoBehaviour
{
    int CarHp = 3;
    private int CarTotalHp;//3
    public Slider CarSlider;

    // Use this for initialization
    void Start ()
    {
        CarTotalHp = CarHp;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // A float cast keeps integer division from truncating; 2 of 3 health gives about 0.67.
        CarSlider.value = (float)CarHp / CarTotalHp;
    }

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "gameover")
        {
            // Only objects tagged "gameover" cost health, one point per collision.
            CarHp -= 1;

            if (CarHp <= 0)
            {
                SceneManager.LoadScene("GameLose");
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Finish")
        {
            SceneManager.LoadScene("GameWin");
        }
    }
}

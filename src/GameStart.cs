using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameStart : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Only the name "Start" does anything; it opens level select, and other names are ignored.
    /// </summary>
    public void StartUI(string name)
    {
        if (name == "Start")
        {
            SceneManager.LoadScene("GameLevel");
        }
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Shop-scene controller that returns to the game scene.
/// </summary>
public class gamemanager2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Starts the scrolling of the shop's backgrounds, which stay off until enabler.
        foreach (pozadie2 p in FindObjectsOfType<pozadie2>())
        {
            p.enabler();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void back()
    {
        SceneManager.LoadScene("SampleScene");
    }
}

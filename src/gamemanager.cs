/*
 * Runs the main scene's menu and death flow. Awake caps the frame rate at 60 and hides the two
 * shop backgrounds. Start shows the stored high score, truncated, and counts a load in
 * DeathCounter. On death, if restartgame still exists and the rewarded ad is ready, the death menu
 * opens; otherwise the scene reloads after 1.5 seconds. Watching the ad to the end calls reward1,
 * while skipping it or a failure reloads the scene. OnPlayButton3 swaps in the shop backgrounds,
 * plays the Shop trigger and loads the Shop scene after 1.55 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


[RequireComponent(typeof(Button))]
public class gamemanager : MonoBehaviour
{
    public TMP_Text highscoreText;
    bool isDead;
    public deathmenu DeathMEnu;
    public Animator deathMenuAnim;
    public Text deadscoretext;
    public score script;
    public Animator deathmenuanimup;
    public Cannon cANNON;
    public Text scoretext;
    public Animator scene;

    public static int DeathCounter;

    GameObject P1;
    GameObject P2;

    string gameId = "YOUR_GAME_ID";
    public string placementId = "rvideo";

    void Awake()
    {
        Application.targetFrameRate = 60;

        // GameObject.Find only finds active objects, so both are looked up before being hidden,
        // and OnPlayButton3 reactivates them through these stored references.
        P1 = GameObject.Find("pozadie");
        P2 = GameObject.Find("pozadie2");

        P1.SetActive(false);
        P2.SetActive(false);
    }

    public void Start()
    {
        highscoreText.text = ((int)PlayerPrefs.GetFloat("HighScore")).ToString();
        // The static survives scene loads, so it counts every Start across reloads until the
        // interstitial ad code resets it.
        DeathCounter++;
    }
    public void onDeath()
    {
        isDead = true;
        // The restartgame object marks a continue not yet used; reward1 destroys it, so a second
        // death goes straight to a reload.
        if (GameObject.Find("restartgame") != null && Advertisement.IsReady(placementId))
        {
                DeathMEnu.toggleendmenu();
            deathMenuAnim.SetTrigger("Dead");
        }
        else
        {
            Invoke("gotoscene", 1.5f);
        }
    }
    public void OnPlayButton()
    {
        SceneManager.LoadScene("SampleScene");
    }
    public void OnPlayButton2()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(placementId, options);
    }
    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            reward1();
        }
        else if (result == ShowResult.Skipped)
        {
            gotoscene();
        }
        else if (result == ShowResult.Failed)
        {
            gotoscene();
        }
    }

    void gotoscene()
    {
        SceneManager.LoadScene("SampleScene");
    }
    public void OnPlayButton3()
    {
        P1.SetActive(true);
        P2.SetActive(true);
        GameObject.Find("Background").SetActive(false);
        GameObject.Find("Background2").SetActive(false);
        scene.SetTrigger("Shop");
        Invoke("gotoscene2", 1.55f);
    }
    public void OnPlayButton4()
    {
        SceneManager.LoadScene("SampleScene");
    }
    void gotoscene2()
    {
        SceneManager.LoadScene("Shop");
    }
    public void reward1()
    {
        // Removing it also switches score to adding onto the saved Lastscore.
        Destroy(GameObject.Find("restartgame"));
        DeathMEnu.toggleendmenuoff();
        // Spawns a ball just above the origin and boosts the player for the continued run.
        Instantiate(cANNON.balls[0], new Vector3(0f, 0.04f, 0f), Quaternion.identity);
        StartCoroutine(GameObject.FindWithTag("Player").GetComponent<movement>().boosted());
    }
}

/*
 * Each frame, adds deltaTime × 5 × gravity.speed to the score and shows it truncated: a speed of 4
 * for 2 seconds adds 40. While restartgame exists, the score builds up in Score. After a continue,
 * it shows score1, gathered since the continue, plus the Lastscore saved at death. OnDeath stores
 * a new HighScore if it was beaten and always stores Lastscore.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class score : MonoBehaviour
{
    public float Score;
    public bool isDead;
    public TMP_Text scoreText;
    public float score1;
    public float score2;
    public float speeder;
    public gravity gravitys;

    void Start()
    {
        scoreText = GameObject.Find("Scoretext").GetComponent<TMP_Text>();
    }
    void Awake()
    {
        
    }

    private void Update()
    {
        speeder = gravity.speed;
        if (GameObject.Find("restartgame") != null)
        {
            Score += (Time.deltaTime * 5 * speeder);
        }
        else
        {
            // Re-read every frame, so it reflects the value OnDeath saved before the continue.
            score2 = PlayerPrefs.GetFloat("Lastscore");
            score1 += Time.deltaTime * 5 * speeder;
            Score = score1 + score2;
        }
        scoreText.text = ((int)Score).ToString();
    }
	public void OnDeath()
    {
        isDead = true;
        if (PlayerPrefs.GetFloat("HighScore") < Score)
        {
            PlayerPrefs.SetFloat("HighScore", Score);
        }
        PlayerPrefs.SetFloat("Lastscore", Score);
        if (GameObject.Find("restartgame") != null)
        {

        }
        else
        {
            scoreText.text = ((int)PlayerPrefs.GetFloat("Lastscore")).ToString();
        }
    }
}

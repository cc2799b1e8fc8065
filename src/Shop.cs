/*
 * Drives one shop entry for one Ball. Awake finds the child Cost, Name and Score texts and the Buy
 * and Equip objects, and Start fills them from ball. Each frame, Update shows neither button if
 * the ball is the one stored under "Equiped", Equip if its name key is 1, and Buy otherwise. Buy
 * spends currencyPref and marks the ball owned, and Equip stores its name, so both buttons change
 * state through PlayerPrefs alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour
{
    int Balance;
    public Ball ball;
    Image image;
    Text cost;
    Text Name;
    Text score;
    int Buy_check;
    float Score;
    GameObject buy;
    GameObject eqp;
    private void Awake()
    {
        image = GetComponent<Image>();
        cost = transform.Find("Cost").gameObject.GetComponent<Text>();
        Name = transform.Find("Name").gameObject.GetComponent<Text>();
        score = transform.Find("Score").gameObject.GetComponent<Text>();
        buy = transform.Find("Buy").gameObject;
        eqp = transform.Find("Equip").gameObject;
    }
    private void Start()
    {
        image.sprite = ball.Texture;
        cost.text = ball.cost.ToString();
        Name.text = ball.Name;
        score.text = ball.Score.ToString();
    }
    void Update()
    {
        // GetInt gives 0 for a key never set, so a ball that was never bought reads as not owned.
        Buy_check = PlayerPrefs.GetInt(ball.Name);
		string Equipped_Ball = PlayerPrefs.GetString("Equiped");
		if (ball.Name == Equipped_Ball)
		{
            buy.SetActive(false);
            eqp.SetActive(false);
		}
		else
		{
			if (Buy_check == 1)
			{
				buy.SetActive(false);
				eqp.SetActive(true);
			}
			else
			{
				buy.SetActive(true);
				eqp.SetActive(false);
			}
		}

	}
	public void Buy()
    {
		Balance = PlayerPrefs.GetInt("currencyPref");
        Score = PlayerPrefs.GetFloat("HighScore");
        // Both rules must hold: with a balance of 100, a cost of 80, a required score of 50 and a
        // stored HighScore of 40, the purchase is refused.
        if (Balance >= ball.cost && ball.Score <= Score)
        {
            Balance -= ball.cost;
            PlayerPrefs.SetInt("currencyPref", Balance);
            buy.SetActive(false);
            eqp.SetActive(true);
            PlayerPrefs.SetInt(ball.Name, 1);
        }
    }

    public void Equip()
    {
        PlayerPrefs.SetString("Equiped", ball.Name);
        Debug.Log("equiped" + ball.Name);
    }
}

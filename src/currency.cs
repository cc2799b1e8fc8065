using UnityEngine;
using TMPro;

/// <summary>
/// Moves coins earned this run into the saved balance once per frame.
/// </summary>
public class currency : MonoBehaviour
{
    public int currentBalance;
    public int currencyInRun;
    public TMP_Text currencytext;
    // Start is called before the first frame update
    void Start()
    {
        currentBalance = PlayerPrefs.GetInt("currencyPref");
    }

    void DuringRun()
    {
        currencyInRun += 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Shows the stored value before this frame's coins are added, so the display lags one
        // frame.
        currencytext.text = PlayerPrefs.GetInt("currencyPref").ToString();
        currentBalance = currentBalance + currencyInRun;
        PlayerPrefs.SetInt("currencyPref", currentBalance);
        // Reset so each pickup is added to the balance only once.
        currencyInRun = 0;
    }
}

using UnityEngine;
using TMPro;

/// <summary>
/// Read-only coin display for scenes without a currency component.
/// </summary>
public class currency2 : MonoBehaviour
{
    public TMP_Text currencytext;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        currencytext.text = PlayerPrefs.GetInt("currencyPref").ToString();
    }

}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Countdown panel on the death screen; when it runs out, the continue option is removed.
/// </summary>
public class deathmenu : MonoBehaviour
{
	public Image obrazok;
	private float time;
    public Text timetext;
    int timeAmt =  5;
	// Start is called before the first frame update
	void Start()
	{
		// Hidden at start; gamemanager shows it through toggleendmenu.
		gameObject.SetActive(false);
		time = timeAmt;
	}

	public void toggleendmenu()
	{
		gameObject.SetActive(true);
	}
	public void toggleendmenuoff()
	{
		gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{
        if (time > 0) 
		{
            time -= Time.deltaTime;
            // The ring fill goes from 1 to 0 over timeAmt seconds, for example 2.5 s left gives
            // 0.5.
            obrazok.fillAmount = time/timeAmt;
			timetext.text = time.ToString("0");
		}
        else if(time < 0)
        {
            // Only reached when time is below zero; a time of exactly zero does neither.
            Destroy(GameObject.FindWithTag("continue"));
        }
	}
}

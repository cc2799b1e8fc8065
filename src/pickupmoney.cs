/*
 * A coin: when a Player- or Boosted-tagged object enters its trigger, it adds addAmount to the run
 * total of the currency component on the GameController-tagged object, then destroys itself.
 */
using UnityEngine;

public class pickupmoney : MonoBehaviour
{
    currency script;
    public int addAmount;
    private void Awake()
    {
    }
    // Start is called before the first frame update
    void Start()
    {
        script = GameObject.FindWithTag("GameController").GetComponent<currency>();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player" || col.gameObject.tag == "Boosted")
        {
            script.currencyInRun += addAmount;
            Destroy(gameObject);
        }
    }
}

/*
 * Runs a character shop screen where six characters can be previewed, bought with saved coins and
 * applied to the player. Start disables the buy and close buttons. Each selection method enables
 * close, shows its own model on the KarakterManager object and hides the other five, enables buy
 * when the cached balance reaches that character's price, and copies the character's speed and
 * damage into the player's PlayerController once it is owned. Buy then charges the price of
 * whichever model is active and marks that character owned. All state lives in PlayerPrefs, which
 * Update re-reads into the fields every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class KarakterButonlar : MonoBehaviour
{
    /// <summary>
    /// Coin balance copied from the coinsPlayer key. The selection methods compare it against each
    /// price, so Start and Update both refresh it before any button can be pressed.
    /// </summary>
    int para;

    /// <summary>
    /// Ownership markers for the six characters, copied from PlayerPrefs each frame. A value of 10
    /// or more counts as owned: Buy adds 10 to a zero key, so one purchase flips it, and the
    /// selection methods apply stats only at or above that threshold.
    /// </summary>
    int BossPrefs;
    int HuntergirlPrefs;
    int FarmerPrefs;
    int SpyPrefs;
    int PrisonerPrefs;
    int SheriffPrefs;

    // Start is called before the first frame update
    void Start()
    {
        // Both buttons start disabled, so neither can be pressed before a character is selected.
        // Each selection method re-enables close, and re-enables buy when the balance allows.
        // GameObject.Find searches by name on every call here and below, so a missing or renamed
        // KarakterManager object raises a NullReferenceException.
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().BuyBtn.interactable = false;
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().CloseBtn.interactable = false;
        para = PlayerPrefs.GetInt("coinsPlayer");

    }

    // Update is called once per frame
    void Update()
    {
        // Re-read every frame so the next selection click sees a purchase made by Buy without
        // reloading the scene. A key that was never set reads as 0, which means not owned.
        BossPrefs = PlayerPrefs.GetInt("BossPrefs");
        HuntergirlPrefs = PlayerPrefs.GetInt("HuntergirlPrefs");
        FarmerPrefs = PlayerPrefs.GetInt("FarmerPrefs");
        SpyPrefs = PlayerPrefs.GetInt("SpyPrefs");
        PrisonerPrefs = PlayerPrefs.GetInt("PrisonerPrefs");
        SheriffPrefs = PlayerPrefs.GetInt("SheriffPrefs");
        // The coin balance too, so coins gained or spent in this scene change which prices the
        // buttons accept.
        para = PlayerPrefs.GetInt("coinsPlayer");
    }
    /// <summary>
    /// Selects the Boss, priced at 4000. Example: with a balance of 4500 the buy button becomes
    /// interactable; with 3999 this method leaves the button as it is.
    /// </summary>
    public void Boss()
    {
        if(para >= 4000)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().BuyBtn.interactable = true;

        }
        // Once the Boss is owned, its stats are written into the player. PlayerController
        // subtracts damage from the player's own health on each enemy collision, so 10 means death
        // on the tenth hit from full health of 100.
        if(BossPrefs >= 10)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().speed = 6;
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().damage = 10;
        }
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().CloseBtn.interactable = true;
        // After this block exactly one of the six models is active. Buy relies on that to tell
        // which character is being purchased.
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Boss.SetActive(true);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Huntergirl.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Farmer.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Spy.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Prisoner.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Sheriff.SetActive(false);

    }
    /// <summary>
    /// Same flow as Boss. A damage of 9 means twelve hits from full health: 100 falls to 1 after
    /// eleven hits and below zero on the twelfth.
    /// </summary>
    public void Huntergirl()
    {
        if (para >= 6000)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().BuyBtn.interactable = true;
        }
        if (HuntergirlPrefs >= 10)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().speed = 6;
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().damage = 9;
        }
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().CloseBtn.interactable = true;
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Huntergirl.SetActive(true);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Boss.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Farmer.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Spy.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Prisoner.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Sheriff.SetActive(false);


    }
    /// <summary>
    /// Farmer is the cheapest at 1500. Its owned speed of 5 equals PlayerController's default
    /// speed, so only damage changes in practice.
    /// </summary>
    public void Farmer()
    {
        if (para >= 1500)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().BuyBtn.interactable = true;
        }
        if (FarmerPrefs >= 10)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().speed = 5;
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().damage = 10;
        }
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().CloseBtn.interactable = true;
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Boss.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Huntergirl.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Farmer.SetActive(true);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Spy.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Prisoner.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Sheriff.SetActive(false);


    }
    /// <summary>
    /// The Spy's damage of 7 gives fifteen hits from full health: 2 remains after fourteen hits,
    /// and the fifteenth takes health to -5.
    /// </summary>
    public void Spy()
    {
        if (para >= 15000)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().BuyBtn.interactable = true;
        }
        if (SpyPrefs >= 10)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().speed = 8;
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().damage = 7;
        }
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().CloseBtn.interactable = true;
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Boss.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Huntergirl.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Farmer.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Spy.SetActive(true);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Prisoner.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Sheriff.SetActive(false);

    }
    /// <summary>
    /// The Prisoner costs 5000. With exactly 5000 coins the &gt;= test passes, so the buy button is
    /// enabled.
    /// </summary>
    public void Prisoner()
    {
        if (para >= 5000)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().BuyBtn.interactable = true;
        }
        if (PrisonerPrefs >= 10)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().speed = 8;
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().damage = 10;
        }
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().CloseBtn.interactable = true;
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Boss.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Huntergirl.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Farmer.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Spy.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Prisoner.SetActive(true);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Sheriff.SetActive(false);


    }
    /// <summary>
    /// The most expensive character. A damage of 5 brings health from 100 to exactly 0 on the
    /// twentieth hit, which counts as death because the test is &lt;= 0.
    /// </summary>
    public void Sheriff()
    {
        if (para >= 30000)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().BuyBtn.interactable = true;
        }
        if (SheriffPrefs >= 10)
        {
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().speed = 9;
            GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Player.GetComponent<PlayerController>().damage = 5;
        }
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().CloseBtn.interactable = true;
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Boss.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Huntergirl.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Farmer.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Spy.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Prisoner.SetActive(false);
        GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Sheriff.SetActive(true);


    }
    /// <summary>
    /// Charges for the character whose model is currently active. The test uses the cached Prefs
    /// fields, so an owned character is not charged again. Example: Prisoner is active,
    /// PrisonerPrefs is 0 and the balance is 5000. coinsPlayer becomes 0 and PrisonerPrefs becomes
    /// 10, and after the next Update, selecting Prisoner sets speed 8 and damage 10.
    /// </summary>
    public void Buy()
    {
        // activeInHierarchy is also false when a parent of the model is inactive, in which case
        // this branch is skipped.
        if(GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Boss.activeInHierarchy && BossPrefs < 10)
        {
            PlayerPrefs.SetInt("BossPrefs", PlayerPrefs.GetInt("BossPrefs") + 10);
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 4000);

        }
        if (GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Huntergirl.activeInHierarchy && HuntergirlPrefs < 10)
        {
            PlayerPrefs.SetInt("HuntergirlPrefs", PlayerPrefs.GetInt("HuntergirlPrefs") + 10);
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 6000);

        }
       if (GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Farmer.activeInHierarchy && FarmerPrefs < 10)
        {
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 1500);
            PlayerPrefs.SetInt("FarmerPrefs", PlayerPrefs.GetInt("FarmerPrefs") + 10);

        }
       if (GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Spy.activeInHierarchy && SpyPrefs < 10)
        {
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 15000);
            PlayerPrefs.SetInt("SpyPrefs", PlayerPrefs.GetInt("SpyPrefs") + 10);

        }   if (GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Prisoner.activeInHierarchy && PrisonerPrefs < 10)
        {
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 5000);
            PlayerPrefs.SetInt("PrisonerPrefs", PlayerPrefs.GetInt("PrisonerPrefs") + 10);

        }   if (GameObject.Find("KarakterManager").GetComponent<KarakterManager>().Sheriff.activeInHierarchy && SheriffPrefs < 10)
        {
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 30000);
            PlayerPrefs.SetInt("SheriffPrefs", PlayerPrefs.GetInt("SheriffPrefs") + 10);

        }
    }
   


}

/*
 * Runs a weapon shop and selection screen. Each weapon button hides that weapon's image and shows
 * its BUY image, charges the price on the first press, and records ownership in PlayerPrefs. It
 * then selects the weapon on the Player's PlayerShoot by setting that weapon's flag true and the
 * other flags false. The balance is kept under coinsPlayer, and each weapon has one integer key
 * where 10 or more means owned. PrefKontrol copies those keys into fields on Awake and every
 * frame. ParaKontrol uses the fields, the balance and the BUY images to enable or disable the
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class Butonlar : MonoBehaviour
{
    /// <summary>
    /// Last coin balance read by ParaKontrol, refreshed at the start of every ParaKontrol call.
    /// </summary>
    int para;

    /// <summary>
    /// These six fields copy the per-weapon ownership prefs. Each pref grows by 10 on every press
    /// of its weapon button, so any value of 10 or more counts as owned.
    /// </summary>
    int m4a1prefs;
    int ak47prefs;
    int doubleprefs;
    int minigunprefs;
    int sniperprefs;
    int flameprefs;
    

    /// <summary>
    /// Every selection method and Start read this object's PlayerShoot, so it must be assigned
    /// before any of them run.
    /// </summary>
    public GameObject Player;

    /// <summary>
    /// Refreshes the ownership fields each frame so a purchase becomes visible to later ParaKontrol
    /// calls. During the press itself, the fields still hold the values read before it.
    /// </summary>
    void Update()
    {
        PrefKontrol();
    }
    /// <summary>
    /// Fills the ownership fields before Start calls ParaKontrol, so owned weapons are enabled from
    /// the first frame.
    /// </summary>
    void Awake()
    {
        PrefKontrol();
    }
    void Start()
    {
        // BUY images must be hidden before ParaKontrol runs, because a shown BUY image disables
        // its weapon's button.
        ImageKontrol();

        // No weapon flag is set, the Pistol included, until a weapon button is pressed.
        Player.GetComponent<PlayerShoot>().FlamethrowerBool = false;
        Player.GetComponent<PlayerShoot>().doublebarrelshotgunBool = false;
        Player.GetComponent<PlayerShoot>().PistolBool = false;
        Player.GetComponent<PlayerShoot>().M4A1Bool = false;
        Player.GetComponent<PlayerShoot>().AK47Bool = false;
        Player.GetComponent<PlayerShoot>().MinigunBool = false;
        Player.GetComponent<PlayerShoot>().SniperBool = false;
        ParaKontrol();

    }



    /// <summary>
    /// Disables its own button and shows an interstitial through ReklamScript. It then adds 100 to
    /// the saved balance. Canvas.Start re-enables the button when the scene starts again.
    /// </summary>
    public void EarnBtn()
    {
        GameObject.Find("EarnBtn").GetComponent<Button>().interactable = false;
        ReklamScript.InsterstitialGoster();
        PlayerPrefs.SetInt("coinsPlayer",PlayerPrefs.GetInt("coinsPlayer") +100);
        // The shop buttons follow the new balance.
        ParaKontrol();
    }

    /// <summary>
    /// Reloads the current scene, so Awake and Start run again and reset images, buttons and flags.
    /// The coins and ownership values in PlayerPrefs persist across the reload.
    /// </summary>
    public void RestartGame()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Buys on the first press, then selects M4A1. Example: with balance 3000 and M4A1 pref 0, the
    /// balance becomes 500 and the pref 10. A later press finds the pref at 10, charges nothing and
    /// raises it to 20. The balance is checked only in ParaKontrol, which keeps the button disabled
    /// while para is below 2500 and M4A1 is not owned.
    /// </summary>
    public void M4A1()
    {
        // Showing M4A1BUY makes the ParaKontrol call below disable M4A1_btn. That button stays
        // disabled until another weapon's method re-enables it.
        GameObject.Find("M4A1").GetComponent<Image>().enabled = false;
        GameObject.Find("M4A1BUY").GetComponent<Image>().enabled = true;

        // This field was read before the press, so it reflects ownership as of the last
        // PrefKontrol call.
        if (m4a1prefs<10)
        {
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") -2500);
            PlayerPrefs.SetInt("M4A1",PlayerPrefs.GetInt("M4A1")+10);
        }else
        {
            PlayerPrefs.SetInt("M4A1", PlayerPrefs.GetInt("M4A1") + 10);
        }
        // Recomputes all button states from the new balance. M4A1_btn ends disabled here because
        // M4A1BUY is now shown.
        ParaKontrol();

        // After these assignments, M4A1Bool is the only one of the seven PlayerShoot flags that is
        // true.
        Player.GetComponent<PlayerShoot>().M4A1Bool = true;

        Player.GetComponent<PlayerShoot>().AK47Bool = false;
        Player.GetComponent<PlayerShoot>().PistolBool = false;
        Player.GetComponent<PlayerShoot>().doublebarrelshotgunBool = false;
        Player.GetComponent<PlayerShoot>().MinigunBool = false;
        Player.GetComponent<PlayerShoot>().SniperBool = false;
        Player.GetComponent<PlayerShoot>().FlamethrowerBool = false;

        // Placed after ParaKontrol so bought weapons stay selectable even while their BUY image is
        // still shown.
        if (ak47prefs>=10)
        {
            GameObject.Find("AK47_btn").GetComponent<Button>().interactable = true;
        }
        if (doubleprefs>=10)
        {
            GameObject.Find("DoubleBarrelS_btn").GetComponent<Button>().interactable = true;
        }
        if (flameprefs >= 10)
        {
            GameObject.Find("Flamethrower_btn").GetComponent<Button>().interactable = true;
        }
        if (minigunprefs >= 10)
        {
            GameObject.Find("Minigun_btn").GetComponent<Button>().interactable = true;
        }
        if (sniperprefs >= 10)
        {
            GameObject.Find("Sniper_btn").GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Same flow as M4A1 at 1500 coins.
    /// </summary>
    public void AK47()
    {
        GameObject.Find("AK-47").GetComponent<Image>().enabled = false;
        GameObject.Find("AK-47BUY").GetComponent<Image>().enabled = true;

        if (ak47prefs < 10)
        {
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 1500);
            PlayerPrefs.SetInt("AK47", PlayerPrefs.GetInt("AK47") + 10);
        }
        else
        {
            PlayerPrefs.SetInt("AK47", PlayerPrefs.GetInt("AK47") + 10);
        }
        ParaKontrol();

        Player.GetComponent<PlayerShoot>().AK47Bool = true;
        Player.GetComponent<PlayerShoot>().M4A1Bool = false;
        Player.GetComponent<PlayerShoot>().PistolBool = false;
        Player.GetComponent<PlayerShoot>().doublebarrelshotgunBool = false;
        Player.GetComponent<PlayerShoot>().MinigunBool = false;
        Player.GetComponent<PlayerShoot>().SniperBool = false;
        Player.GetComponent<PlayerShoot>().FlamethrowerBool = false;

        if (m4a1prefs >= 10)
        {
            GameObject.Find("M4A1_btn").GetComponent<Button>().interactable = true;
        }
        if (doubleprefs >= 10)
        {
            GameObject.Find("DoubleBarrelS_btn").GetComponent<Button>().interactable = true;
        }
        if (flameprefs >= 10)
        {
            GameObject.Find("Flamethrower_btn").GetComponent<Button>().interactable = true;
        }
        if (minigunprefs >= 10)
        {
            GameObject.Find("Minigun_btn").GetComponent<Button>().interactable = true;
        }
        if (sniperprefs >= 10)
        {
            GameObject.Find("Sniper_btn").GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Selects the free weapon without touching coins or prefs. Its button stays disabled only
    /// until the next ParaKontrol call, which enables Pistol_btn again.
    /// </summary>
    public void Pistol()
    {
        GameObject.Find("Pistol_btn").GetComponent<Button>().interactable = false;

        Player.GetComponent<PlayerShoot>().PistolBool = true;
        Player.GetComponent<PlayerShoot>().M4A1Bool = false;
        Player.GetComponent<PlayerShoot>().AK47Bool = false;
        Player.GetComponent<PlayerShoot>().doublebarrelshotgunBool = false;
        Player.GetComponent<PlayerShoot>().MinigunBool = false;
        Player.GetComponent<PlayerShoot>().SniperBool = false;
        Player.GetComponent<PlayerShoot>().FlamethrowerBool = false;
    }

    /// <summary>
    /// Same purchase and selection flow as M4A1, priced at 5000 coins, with the DoubleBarrel pref
    /// as ownership.
    /// </summary>
    public void DoubleBarrelShotgun()
    {
        GameObject.Find("DoubleBarrel").GetComponent<Image>().enabled = false;
        GameObject.Find("DoubleBarrelBUY").GetComponent<Image>().enabled = true;

        if (doubleprefs < 10)
        {
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 5000);
            PlayerPrefs.SetInt("DoubleBarrel", PlayerPrefs.GetInt("DoubleBarrel") + 10);
        }
        else
        {
            PlayerPrefs.SetInt("DoubleBarrel", PlayerPrefs.GetInt("DoubleBarrel") + 10);
        }
        ParaKontrol();

        Player.GetComponent<PlayerShoot>().doublebarrelshotgunBool = true;
        Player.GetComponent<PlayerShoot>().AK47Bool = false;
        Player.GetComponent<PlayerShoot>().M4A1Bool = false;
        Player.GetComponent<PlayerShoot>().PistolBool = false;
        Player.GetComponent<PlayerShoot>().MinigunBool = false;
        Player.GetComponent<PlayerShoot>().SniperBool = false;
        Player.GetComponent<PlayerShoot>().FlamethrowerBool = false;
        if (m4a1prefs >= 10)
        {
            GameObject.Find("M4A1_btn").GetComponent<Button>().interactable = true;
        }
        if (ak47prefs >= 10)
        {
            GameObject.Find("AK47_btn").GetComponent<Button>().interactable = true;
        }
        if (flameprefs >= 10)
        {
            GameObject.Find("Flamethrower_btn").GetComponent<Button>().interactable = true;
        }
        if (minigunprefs >= 10)
        {
            GameObject.Find("Minigun_btn").GetComponent<Button>().interactable = true;
        }
        if (sniperprefs >= 10)
        {
            GameObject.Find("Sniper_btn").GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Same purchase and selection flow as M4A1, priced at 20000 coins, with the Minigun pref as
    /// ownership.
    /// </summary>
    public void Minigun()
    {
        GameObject.Find("Minigun").GetComponent<Image>().enabled = false;
        GameObject.Find("MinigunBUY").GetComponent<Image>().enabled = true;


        if (minigunprefs < 10)
        {
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 20000);
            PlayerPrefs.SetInt("Minigun", PlayerPrefs.GetInt("Minigun")+10);
        }
        else
        {
            PlayerPrefs.SetInt("Minigun", PlayerPrefs.GetInt("Minigun") + 10);
        }

        ParaKontrol();

        Player.GetComponent<PlayerShoot>().MinigunBool = true;
        Player.GetComponent<PlayerShoot>().doublebarrelshotgunBool = false;
        Player.GetComponent<PlayerShoot>().AK47Bool = false;
        Player.GetComponent<PlayerShoot>().M4A1Bool = false;
        Player.GetComponent<PlayerShoot>().PistolBool = false;
        Player.GetComponent<PlayerShoot>().SniperBool = false;
        Player.GetComponent<PlayerShoot>().FlamethrowerBool = false;

        if (m4a1prefs >= 10)
        {
            GameObject.Find("M4A1_btn").GetComponent<Button>().interactable = true;
        }
        if (ak47prefs >= 10)
        {
            GameObject.Find("AK47_btn").GetComponent<Button>().interactable = true;
        }
        if (flameprefs >= 10)
        {
            GameObject.Find("Flamethrower_btn").GetComponent<Button>().interactable = true;
        }
        if (doubleprefs >= 10)
        {
            GameObject.Find("DoubleBarrelS_btn").GetComponent<Button>().interactable = true;
        }
        if (sniperprefs >= 10)
        {
            GameObject.Find("Sniper_btn").GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Same purchase and selection flow as M4A1, priced at 10000 coins, with the Sniper pref as
    /// ownership.
    /// </summary>
    public void Sniper()
    {
        GameObject.Find("Sniper").GetComponent<Image>().enabled = false;
        GameObject.Find("SniperBUY").GetComponent<Image>().enabled = true;

        if (sniperprefs < 10)
        {
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 10000);
            PlayerPrefs.SetInt("Sniper", PlayerPrefs.GetInt("Sniper") + 10);
        }
        else
        {
            PlayerPrefs.SetInt("Sniper", PlayerPrefs.GetInt("Sniper") + 10);
        }
        ParaKontrol();

        Player.GetComponent<PlayerShoot>().SniperBool = true;
        Player.GetComponent<PlayerShoot>().MinigunBool = false;
        Player.GetComponent<PlayerShoot>().doublebarrelshotgunBool = false;
        Player.GetComponent<PlayerShoot>().AK47Bool = false;
        Player.GetComponent<PlayerShoot>().M4A1Bool = false;
        Player.GetComponent<PlayerShoot>().PistolBool = false;
        Player.GetComponent<PlayerShoot>().FlamethrowerBool = false;

        if (m4a1prefs >= 10)
        {
            GameObject.Find("M4A1_btn").GetComponent<Button>().interactable = true;
        }
        if (ak47prefs >= 10)
        {
            GameObject.Find("AK47_btn").GetComponent<Button>().interactable = true;
        }
        if (flameprefs >= 10)
        {
            GameObject.Find("Flamethrower_btn").GetComponent<Button>().interactable = true;
        }
        if (doubleprefs >= 10)
        {
            GameObject.Find("DoubleBarrelS_btn").GetComponent<Button>().interactable = true;
        }
        if (minigunprefs >= 10)
        {
            GameObject.Find("Minigun_btn").GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Same flow as M4A1 at 8000 coins. The pref is written before the coins are taken.
    /// </summary>
    public void Flamethrower()
    {
        GameObject.Find("Flame").GetComponent<Image>().enabled = false;
        GameObject.Find("FlameBUY").GetComponent<Image>().enabled = true;

        if (flameprefs < 10)
        {
            PlayerPrefs.SetInt("Flame", PlayerPrefs.GetInt("Flame") + 10);
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") - 8000);
        }
        else
        {
            PlayerPrefs.SetInt("Flame", PlayerPrefs.GetInt("Flame") + 10);
        }
        ParaKontrol();

        Player.GetComponent<PlayerShoot>().FlamethrowerBool = true;
        Player.GetComponent<PlayerShoot>().SniperBool = false;
        Player.GetComponent<PlayerShoot>().MinigunBool = false;
        Player.GetComponent<PlayerShoot>().doublebarrelshotgunBool = false;
        Player.GetComponent<PlayerShoot>().AK47Bool = false;
        Player.GetComponent<PlayerShoot>().M4A1Bool = false;
        Player.GetComponent<PlayerShoot>().PistolBool = false;

        if (m4a1prefs >= 10)
        {
            GameObject.Find("M4A1_btn").GetComponent<Button>().interactable = true;
        }
        if (ak47prefs >= 10)
        {
            GameObject.Find("AK47_btn").GetComponent<Button>().interactable = true;
        }
        if (sniperprefs >= 10)
        {
            GameObject.Find("Sniper_btn").GetComponent<Button>().interactable = true;
        }
        if (doubleprefs >= 10)
        {
            GameObject.Find("DoubleBarrelS_btn").GetComponent<Button>().interactable = true;
        }
        if (minigunprefs >= 10)
        {
            GameObject.Find("Minigun_btn").GetComponent<Button>().interactable = true;
        }

    }
    /// <summary>
    /// Loads a scene by name, so the name must match a scene included in the build.
    /// </summary>
    public void SceneChange(string sceneName)
    {
        Application.LoadLevel(sceneName);
    }
    /// <summary>
    /// A weapon button is enabled only when para covers the price or the weapon is bought, and the
    /// weapon's BUY image is hidden. Prices are AK47 1500, M4A1 2500, DoubleBarrel 5000,
    /// Flamethrower 8000, Sniper 10000 and Minigun 20000. With para 6000 and nothing bought, only
    /// AK47, M4A1 and DoubleBarrel are enabled. Bought weapons whose BUY image is still shown are
    /// disabled; the weapon methods re-enable them afterwards.
    /// </summary>
    public void ParaKontrol()
    {
        // The balance is read again on every call, so purchases and earned coins count at once.
        para = PlayerPrefs.GetInt("coinsPlayer");
        // Set on every call, which undoes the disabling done in Pistol.
        GameObject.Find("Pistol_btn").GetComponent<Button>().interactable = true;

        // Example: para 1499 with ak47prefs 0 disables AK47_btn. Para 1499 with ak47prefs 10
        // enables it, as long as AK-47BUY is hidden.
        if ((para < 1500 && ak47prefs < 10) || GameObject.Find("AK-47BUY").GetComponent<Image>().enabled == true)
        {
            GameObject.Find("AK47_btn").GetComponent<Button>().interactable = false;
        }
        else
        {
            GameObject.Find("AK47_btn").GetComponent<Button>().interactable = true;
        }
        if ((para < 2500 && m4a1prefs < 10) || GameObject.Find("M4A1BUY").GetComponent<Image>().enabled == true)
        {
            GameObject.Find("M4A1_btn").GetComponent<Button>().interactable = false;
        }
        else
        {
            GameObject.Find("M4A1_btn").GetComponent<Button>().interactable = true;
        }
        if ((para < 5000 && doubleprefs < 10) || GameObject.Find("DoubleBarrelBUY").GetComponent<Image>().enabled == true)
        {
            GameObject.Find("DoubleBarrelS_btn").GetComponent<Button>().interactable = false;
        }
        else
        {
            GameObject.Find("DoubleBarrelS_btn").GetComponent<Button>().interactable = true;
        }
        if ((para < 8000 && flameprefs < 10) || GameObject.Find("FlameBUY").GetComponent<Image>().enabled == true)
        {
            GameObject.Find("Flamethrower_btn").GetComponent<Button>().interactable = false;
        }
        else
        {
            GameObject.Find("Flamethrower_btn").GetComponent<Button>().interactable = true;
        }
        if ((para < 10000 && sniperprefs < 10) || GameObject.Find("SniperBUY").GetComponent<Image>().enabled == true)
        {
            GameObject.Find("Sniper_btn").GetComponent<Button>().interactable = false;
        }
        else
        {
            GameObject.Find("Sniper_btn").GetComponent<Button>().interactable = true;
        }
        // The price tests are strict, so a balance of exactly 20000 enables Minigun_btn.
        if ((para < 20000 && minigunprefs < 10) || GameObject.Find("MinigunBUY").GetComponent<Image>().enabled == true)
        {
            GameObject.Find("Minigun_btn").GetComponent<Button>().interactable = false;
        }
        else
        {
            GameObject.Find("Minigun_btn").GetComponent<Button>().interactable = true;
        }

    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so a weapon that was never pressed counts as
    /// not owned.
    /// </summary>
    public void PrefKontrol()
    {
        sniperprefs = PlayerPrefs.GetInt("Sniper");
        flameprefs = PlayerPrefs.GetInt("Flame");
        m4a1prefs = PlayerPrefs.GetInt("M4A1");
        ak47prefs = PlayerPrefs.GetInt("AK47");
        doubleprefs = PlayerPrefs.GetInt("DoubleBarrel");
        minigunprefs = PlayerPrefs.GetInt("Minigun");
    }

    /// <summary>
    /// Start is the only caller. After a weapon's button is pressed, its BUY image stays shown
    /// until the scene reloads.
    /// </summary>
    public void ImageKontrol()
    {
        GameObject.Find("M4A1BUY").GetComponent<Image>().enabled = false;
        GameObject.Find("AK-47BUY").GetComponent<Image>().enabled = false;
        GameObject.Find("FlameBUY").GetComponent<Image>().enabled = false;
        GameObject.Find("DoubleBarrelBUY").GetComponent<Image>().enabled = false;
        GameObject.Find("MinigunBUY").GetComponent<Image>().enabled = false;
        GameObject.Find("SniperBUY").GetComponent<Image>().enabled = false;
    }

}

using UnityEngine;

/// <summary>
/// The subscribe button: it opens the channel link and gives 1000 coins one time.
/// </summary>
public class Link : MonoBehaviour
{
    int AbonePrefs;
    // Start is called before the first frame update
    void Start()
    {
        AbonePrefs = PlayerPrefs.GetInt("Aboneol");
    }

    // Update is called once per frame
    void Update()
    {
        // The reward adds 15, so after the reward the value is 15 and the button object removes
        // itself on the next frame.
        if(AbonePrefs > 10)
        {
            Destroy(this.gameObject);
        }
        AbonePrefs = PlayerPrefs.GetInt("Aboneol");
    }
   public void Youtube()
    {
        Application.OpenURL("http://www.youtube.com/c/examplechannel?sub_confirmation=1");
        // The reward is given only while the flag is below 9, so it is 0 before the first press.
        // Opening the link itself is not limited.
        if(AbonePrefs < 9)
        {
            PlayerPrefs.SetInt("Aboneol", PlayerPrefs.GetInt("Aboneol") + 15);
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") + 1000);

        }
        

    }
}

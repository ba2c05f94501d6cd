/*
 * Shows the saved coin balance in the Money text every frame and re-enables EarnBtn when the scene
 * starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Canvas : MonoBehaviour {

    int para;
    public Text Money;

    void Start () {
        GameObject.Find("EarnBtn").GetComponent<Button>().interactable = true;
        para = PlayerPrefs.GetInt("coinsPlayer");
        Money.text = "$" + para;

    }
	
	void Update () {

        Money.text = "$" + para;
        para = PlayerPrefs.GetInt("coinsPlayer");

    }
}

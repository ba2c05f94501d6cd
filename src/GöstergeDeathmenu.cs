using UnityEngine;
using UnityEngine.UI;

public class GöstergeDeathmenu : MonoBehaviour {


    public Text Sayaç;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // The int cast drops fractions, so 12.9 shows as "12 Sec".
        Sayaç.text = (int)GameObject.Find("Lighting").GetComponent<Sayaç>().sayac + " Sec";
    }
}

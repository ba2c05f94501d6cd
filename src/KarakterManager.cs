using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the scene references the shop buttons look up by the object name "KarakterManager". That
/// object must exist with this name, or every shop call fails.
/// </summary>
public class KarakterManager : MonoBehaviour
{
    //butonlar
    public GameObject Player;
    public Button BuyBtn;
    public Button CloseBtn;
    //Karakterler
    public GameObject Boss;
    public GameObject Huntergirl;
    public GameObject Farmer;
    public GameObject Spy;
    public GameObject Prisoner;
    public GameObject Sheriff;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
}

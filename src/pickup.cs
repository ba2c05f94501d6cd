using UnityEngine;

/// <summary>
/// Makes the pickup always face the Player transform.
/// </summary>
public class pickup : MonoBehaviour
{
    public Transform Player;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(Player);



    }



}

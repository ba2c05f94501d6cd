using UnityEngine;

/// <summary>
/// Counts elapsed scaled time since Start. It stops while Time.timeScale is 0.
/// </summary>
public class Sayaç : MonoBehaviour
{
    public float sayac;
    // Start is called before the first frame update
    void Start()
    {
        sayac = 0;

    }

    // Update is called once per frame
    void Update()
    {
        sayac += Time.deltaTime;

    }
}

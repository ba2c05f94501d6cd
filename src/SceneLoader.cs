/*
 * When GoGame is called, waits three seconds and then loads the scene at the serialized build
 * index, fading the loading text in and out in the meantime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneLoader : MonoBehaviour
{
    [SerializeField]
    private int scene;
    [SerializeField]
    private Text loadingText;

    private bool loadScene = false;

    // Use this for initialization
    void Start()
    {
        

        loadingText.text = string.Empty;
       
    }

    // Update is called once per frame
    void Update()
    {
        if (loadScene)
        {
            // PingPong moves the alpha from 0 to 1 and back every two seconds.
            loadingText.color = new Color(loadingText.color.r, loadingText.color.g, loadingText.color.b, Mathf.PingPong(Time.time, 1));
        }
    }

    IEnumerator LoadNewScene()
    {
        yield return new WaitForSeconds(3);

        AsyncOperation async = Application.LoadLevelAsync(scene);

        while (!async.isDone)
        {
            yield return null;
        }

    }
    public void GoGame()
    {
        // The flag stops repeated clicks from starting a second load coroutine.
        if (!loadScene)
        {
            loadScene = true;
            loadingText.text = "Loading...";
            StartCoroutine(LoadNewScene());
        }
    }
}

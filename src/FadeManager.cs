/*
 * Fades the Image on this GameObject and shows or hides it when scenes load. Awake caches the
 * Image before OnEnable reads its color. OnEnable subscribes to sceneLoaded and makes the image
 * transparent, and OnDisable unsubscribes. FadeIn and FadeOut each run a coroutine lasting about
 * one second of frame time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FadeManager : MonoBehaviour {

	Image image;

    private void Awake()
    {
        image = GetComponent<Image>();
    }

    void OnEnable()
    {
        SceneManager.sceneLoaded += OnSceneLoad;

        Color tempcolor = image.color;

        tempcolor.a = 0;
        image.color = tempcolor;
    }

    void OnDisable()
    {
        SceneManager.sceneLoaded -= OnSceneLoad;

    }

    void OnSceneLoad(Scene scene, LoadSceneMode mode)
    {
        // Scene index 0 shows the image and 1 hides it; any other index leaves it as it was.
        if(GameManager.Instance.CurrentScene == 0)
        {
            image.enabled = true;
        }
        else if(GameManager.Instance.CurrentScene == 1)
        {
            image.enabled = false;
        }
    }

    public void FadeIn()
    {
        StartCoroutine(FadeInImage());
    }

    public void FadeOut()
    {
        StartCoroutine(FadeOutImage());
    }

    IEnumerator FadeInImage()
    {
        image.color = new Color(image.color.r, image.color.g, image.color.b, 1);
        // Alpha drops from 1 by each frame's deltaTime while the timer drops by the same amount;
        // at 60 fps that is about 60 steps of roughly 0.017.
        float time = 1;
        while (time > 0)
        {
            Color tempColor = image.color;
            tempColor.a -= Time.deltaTime;
            image.color = tempColor;
            time -= Time.deltaTime;
            yield return null;
        }
    }

    IEnumerator FadeOutImage()
    {
        image.color = new Color(image.color.r, image.color.g, image.color.b, 0);
        float time = 1;
        while (time > 0)
        {
            Color tempColor = image.color;
            tempColor.a += Time.deltaTime;
            image.color = tempColor;
            time -= Time.deltaTime;
            yield return null;
        }
    }
}

/*
 * Checks three behaviours through the engine's frame loop and scene loads: the overlay's fade
 * timing, the launch each thrower gives its Rigidbody2D, and how the overlay's Image follows
 * GameManager.CurrentScene. Each test builds fresh objects, advances them by explicit frames or
 * LoadScene calls, and then asserts component state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, so the tests share the engine's static state one at a time.
public class ScriptTests
{
    /// <summary>
    /// Each frame is 1/60 s, so 60 frames make one second. The engine's lists keep behaviours from
    /// earlier tests, and these frames update them too.
    /// </summary>
    static void Frames(int count)
    {
        for (var i = 0; i < count; i++) Engine.RunFrame(1 / 60f);
    }

    [Fact]
    public void OverlayStartsClearThenFadesOutAndInOverAboutASecond()
    {
        var overlay = new GameObject();
        var image = overlay.AddComponent<Image>();
        var fade = overlay.AddComponent<FadeManager>();
        // No frame has run yet, so the clear alpha is set inside AddComponent, where only Awake
        // and OnEnable run.
        Assert.Equal(0f, image.color.a);

        fade.FadeOut();
        Frames(30);
        // Thirty frames is half a second, so a mid-range alpha means a fade of about one second.
        Assert.InRange(image.color.a, 0.4f, 0.6f);
        Frames(60);
        Assert.Equal(1f, image.color.a, 0.05f);

        fade.FadeIn();
        Frames(30);
        Assert.InRange(image.color.a, 0.4f, 0.6f);
        Frames(60);
        Assert.Equal(0f, image.color.a, 0.05f);
    }

    [Fact]
    public void EachFlyingObjectThrowsItsBodyOnItsOwnPathOnceThrowStartIsSet()
    {
        Throws<FlyingObject>(11, 20, 240);
        Throws<FlyingObject1>(-9, 18, -280);
        Throws<FlyingObject2>(12, 18, 240);
        Throws<FlyingObject3>(-10, 21, 240);
    }

    static void Throws<T>(float x, float y, float spin) where T : MonoBehaviour, new()
    {
        var thrower = new GameObject();
        var body = thrower.AddComponent<Rigidbody2D>();
        // dynamic lets the test reach throwStart, which MonoBehaviour lacks.
        dynamic script = thrower.AddComponent<T>();
        Frames(1);
        Assert.Equal(RigidbodyType2D.Kinematic, body.bodyType);

        script.throwStart = true;
        Frames(1);
        Assert.Equal(RigidbodyType2D.Dynamic, body.bodyType);
        Assert.Equal(new Vector2(x, y), body.velocity);
        Assert.Equal(spin, body.angularVelocity);
        Assert.False((bool)script.throwStart);
    }

    [Fact]
    public void OverlayFollowsGameManagersSceneIndexWhileEnabled()
    {
        var manager = new GameObject().AddComponent<GameManager>();
        var overlay = new GameObject();
        var image = overlay.AddComponent<Image>();
        var fade = overlay.AddComponent<FadeManager>();

        manager.CurrentScene = 1;
        SceneManager.LoadScene(0);
        Assert.False(image.enabled);
        manager.CurrentScene = 0;
        SceneManager.LoadScene(1);
        Assert.True(image.enabled);
        manager.CurrentScene = 2;
        SceneManager.LoadScene(2);
        Assert.True(image.enabled);

        fade.enabled = false;
        manager.CurrentScene = 1;
        SceneManager.LoadScene(1);
        Assert.True(image.enabled);
    }
}

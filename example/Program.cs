/*
 * Runs the scripts in a set order without a live game: two scene loads with CurrentScene set to 1
 * and then 0, printing whether the overlay Image is enabled; FadeOut then FadeIn for 70 frames
 * each, printing alpha at frames 30 and 70; and one frame after all four throwers get throwStart,
 * printing each body's type, velocity and spin.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the engine's part: builds the objects, loads scenes, runs frames at 1/60 s and prints
// what the scripts computed.
var manager = new GameObject().AddComponent<GameManager>();
var overlay = new GameObject();
var image = overlay.AddComponent<Image>();
var fade = overlay.AddComponent<FadeManager>();
// The body is added before the script, so it already exists when AddComponent calls the script's
// Awake and OnEnable.
T Thrower<T>() where T : MonoBehaviour, new()
{
    var thrower = new GameObject();
    thrower.AddComponent<Rigidbody2D>();
    return thrower.AddComponent<T>();
}
var flying = Thrower<FlyingObject>();
var flying1 = Thrower<FlyingObject1>();
var flying2 = Thrower<FlyingObject2>();
var flying3 = Thrower<FlyingObject3>();

foreach (var scene in new[] { 1, 0 })
{
    manager.CurrentScene = scene;
    SceneManager.LoadScene(scene);
    Console.WriteLine($"scene {scene} loaded: overlay shown {image.enabled}");
}

foreach (var (name, start) in new (string, Action)[] { ("FadeOut", fade.FadeOut), ("FadeIn", fade.FadeIn) })
{
    start();
    for (var frame = 1; frame <= 70; frame++)
    {
        Engine.RunFrame(1 / 60f);
        if (frame == 30 || frame == 70) Console.WriteLine($"{name}, frame {frame}: alpha {image.color.a:0.00}");
    }
}

flying.throwStart = flying1.throwStart = flying2.throwStart = flying3.throwStart = true;
Engine.RunFrame(1 / 60f);
foreach (var thrower in new MonoBehaviour[] { flying, flying1, flying2, flying3 })
{
    var body = thrower.GetComponent<Rigidbody2D>();
    Console.WriteLine($"{thrower.GetType().Name}: {body.bodyType}, velocity ({body.velocity.x}, {body.velocity.y}), spin {body.angularVelocity}");
}

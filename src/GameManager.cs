/*
 * Stores a scene index; Awake publishes the latest-woken instance as Instance.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

    public static GameManager Instance;

    public int CurrentScene;

    void Awake () {
        Instance = this;
    }
}

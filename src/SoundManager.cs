using UnityEngine;

public class SoundManager : MonoBehaviour {
    public static SoundManager instance;
    // The music objects.
    public new GameObject[] audio;

	// Use this for initialization
	void Start () {
        instance = this;
	}
}

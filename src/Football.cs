/*
 * Starts the player's shoot animation on click, pushes the ball toward location1 in ShootOut, and
 * reloads the current scene when this object hits a Respawn-tagged collider.
 */
using UnityEngine;

public class Football : MonoBehaviour {
    public Transform location1;
    public float force;
    public Animator player;
    public GameObject football;
	// Use this for initialization
	void Start () {
        Time.timeScale = 1f;
	}
    void Update()
    {
    }
    void OnMouseDown()
    {
        player.SetBool("shoot", true);
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "Respawn")
        {
            Application.LoadLevel(Application.loadedLevelName);
        }
    }
    private void ShootOut()
    {
        // The offset is not normalised, so the push grows with the ball's distance from location1.
        football.rigidbody.AddForce((location1.position - football.transform.position) * force);
    }

}

/*
 * Keeps lives as static state that other scripts read: each trigger hit by a spere_2 or cube2
 * clone costs one life and one score point, and Update derives isDead from the count.
 */
using UnityEngine;

public class _LifeLeft : MonoBehaviour {
    public static int lifeLeft;
    public static bool isDead;
    public static bool isHited;
    public float soundTime;
    // Use this for initialization
	void Start () {
        lifeLeft = 10;
        isDead = false;
        isHited = false;
    }
	
	// Update is called once per frame
	void Update () { 
        // Recomputed every frame, so isDead clears again if lifeLeft rises above zero.
        if (lifeLeft <= 0)
        {
            isDead = true;
        }
        else
        {
            isDead = false;
        }
        // isHited lasts 0.05 seconds past the latest hit time.
        if (Time.time > soundTime + 0.05f)
        {
            isHited = false;
        }
	}

    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.name == "spere_2(Clone)")
        {
            lifeLeft -= 1;
            shoot.Score -= 1;
            isHited = true;
            soundTime = Time.time;
        }
        if (collision.gameObject.name == "cube2(Clone)")
        {
            lifeLeft -= 1;
            shoot.Score -= 1;
            isHited = true;
            soundTime = Time.time;
        }
    }
}

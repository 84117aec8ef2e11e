using UnityEngine;

/// <summary>
/// Destroys its object 3 seconds after Start. It is used for particle spawns.
/// </summary>
public class ParticleDestory : MonoBehaviour {

    private float gameTime;

	// Use this for initialization
	void Start () {
        gameTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	    // Time.time is scaled time, so a pause with timeScale 0 freezes the countdown.
	    if (Time.time - gameTime > 3f)
	    {
            Destroy(gameObject);
	    }
	}

}

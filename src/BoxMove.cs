/*
 * Slides the object left at speedUp units per second after StartMove, stopping once its local x is
 * 100 or less.
 */
using UnityEngine;

public class BoxMove : MonoBehaviour {

    private bool isStart;
    private float speedUp = 400f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (isStart)
        {
            transform.localPosition = new Vector3(-speedUp * Time.deltaTime + transform.localPosition.x, transform.localPosition.y, 0f);
            if (transform.localPosition.x <= 100)
            {
                isStart = false;
            }
        }
	}

    public void StartMove() {
        // The fixed start point is set before moving, so each call restarts the slide from the
        // same place.
        transform.localPosition = new Vector3(434.09f, -475.6f, 0f);
        isStart = true;
    }

}

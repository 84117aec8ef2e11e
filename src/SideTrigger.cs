using UnityEngine;

/// <summary>
/// Side wall on the game screen. It clears the double-jump flag and sets gentle gravity on the
/// role's body.
/// </summary>
public class SideTrigger : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals(ElementTag.RoleTrigger.ToString()))
        {
            Config.isJump2 = false;
            // The collider's parent must carry the Rigidbody2D. BoxTriggerShift later sets gravity
            // back to 0.
            col.gameObject.transform.parent.GetComponent<Rigidbody2D>().gravityScale = 0.2f;
        }
    }

}

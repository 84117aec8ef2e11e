using UnityEngine;

/// <summary>
/// SideTrigger for the home page role tag, RoleHomeTrigger.
/// </summary>
public class SideTrigger1 : MonoBehaviour
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals(ElementTag.RoleHomeTrigger.ToString()))
        {
            Config.isJump2 = false;
            // Gravity 0.2 gives a slow fall. The Rigidbody2D must sit on the trigger's parent.
            col.gameObject.transform.parent.GetComponent<Rigidbody2D>().gravityScale = 0.2f;
        }
    }

}

/*
 * Drives the player box's spin: while isJump is set the parent rotates clockwise at offsetRotation
 * degrees per second, and a DangBan contact or BoxTriggerShift ends the spin and asks the box
 * manager to swap colliders.
 */
using UnityEngine;

public class BoxTrigger : MonoBehaviour {

    public bool isJump;

    public bool isGuodu;

    public float offsetRotation = 250f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


        if (isJump)
        {
            transform.parent.Rotate(new Vector3(0f, 0f, -offsetRotation * Time.deltaTime));
        }

        // With isGuodu off, isJump is recomputed each frame from the parent height against
        // Config.boxHeight for the current index, so it overrides flags set by the trigger
        // callbacks on the next frame.
        if (!isGuodu)
        {
            if (transform.parent.localPosition.y >= Config.boxHeight[Config.index])
            {
                isJump = true;
            }
            else {
                isJump = false;
            }
        }
	}

    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals(ElementTag.DangBan.ToString()))
        {
            isJump = true;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col != null)
        {
            if (col.gameObject.tag.Equals(ElementTag.DangBan.ToString()) && isJump)
            {
                isJump = false;
                ComponentFactory.boxManager.BoxColliderShift();

            }
        }

    }

    public void BoxTriggerShift()
    {
        if (isJump)
        {
           
            isJump = false;
            // Gravity is zeroed on the parent body only when a spin was actually in progress.
            transform.parent.GetComponent<Rigidbody2D>().gravityScale = 0f;
            ComponentFactory.boxManager.BoxColliderShift();
        }
    }

}

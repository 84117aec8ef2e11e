/*
 * Spinning pickup that, on RoleTrigger entry, spawns a star particle and retunes the box by the
 * saved Level value: level 4 sets speedUp to 0.6, level 9 also raises the spin to 400, sets forceY
 * to 46 and pushes the Role body up by it. It then deactivates itself.
 */
using UnityEngine;

public class GuoduTrigger : MonoBehaviour {

    public GameObject starParticle;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(new Vector3(0f, 0f, 100f * Time.deltaTime));
	}

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals(ElementTag.RoleTrigger.ToString()))
        {
            Vector3 pos = transform.parent.TransformPoint(transform.localPosition);
            Instantiate(starParticle, new Vector3(pos.x, pos.y, -1.1f), starParticle.transform.rotation);

            // Level reads 0 when nothing is saved; levels other than 4 and 9 change nothing.
            int level = PlayerPrefs.GetInt(ElementTag.Level.ToString(), 0);
            if (level == 4)
            {

                ComponentFactory.boxManager.speedUp = 0.6f;
            }
            else if (level == 9)
            {
                GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().offsetRotation = 400f;
                ComponentFactory.boxManager.speedUp = 0.4f;
                ComponentFactory.boxManager.forceY = 46f;
                GameObject.FindGameObjectWithTag(ElementTag.Role.ToString()).GetComponent<Rigidbody2D>().AddForce(new Vector2(0, ComponentFactory.boxManager.forceY));
            }

            gameObject.SetActive(false);
        }
    }

}

/*
 * Spinning gameplay star: when a RoleTrigger object enters it spawns a particle at its world
 * position, swaps the star material texture by Config.index, sets Config.isHitStar so the next
 * side trigger advances the index, then deactivates itself.
 */
using UnityEngine;

public class StarRotation : MonoBehaviour {

    public GameObject starParticle;
    public Material starMaterial;

    public Texture2D texture1;
    public Texture2D texture2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(new Vector3(0f,0f,100f * Time.deltaTime));
	}

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals(ElementTag.RoleTrigger.ToString()))
        {
            // The own local position converted through the parent gives the world position; the
            // particle sits at z -1.1.
            Vector3 pos = transform.parent.TransformPoint(transform.localPosition);
            Instantiate(starParticle,new Vector3(pos.x, pos.y, -1.1f),starParticle.transform.rotation);

            // Index 0, 2 and 4 use texture2 and 1 and 3 use texture1, the same rule as the box
            // material; other values keep the texture.
            switch (Config.index)
            { 
                case 0:
                    starMaterial.mainTexture = texture2;
                    break;
                case 1:
                    starMaterial.mainTexture = texture1;
                    break;
                case 2:
                    starMaterial.mainTexture = texture2;
                    break;
                case 3:
                    starMaterial.mainTexture = texture1;
                    break;
                case 4:
                    starMaterial.mainTexture = texture2;
                    break;
            }
 
            Config.isHitStar = true;    
            gameObject.SetActive(false);
        }
        
    }

}

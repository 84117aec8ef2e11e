/*
 * Home-page star: when a RoleHomeTrigger object enters, it spawns a particle at its world
 * position, sets the star texture, shows btnObj, raises Config.isHitStar and hides itself.
 */
using UnityEngine;

public class HomePageStarTrigger : MonoBehaviour {

    public GameObject starParticle;
    public Material starMaterial;

    public Texture2D texture1;
    public Texture2D texture2;

    public GameObject btnObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(new Vector3(0f, 0f, 100f * Time.deltaTime));
	}

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals(ElementTag.RoleHomeTrigger.ToString()))
        {
            Vector3 pos = transform.parent.TransformPoint(transform.localPosition);
            Instantiate(starParticle, new Vector3(pos.x, pos.y, -1.1f), starParticle.transform.rotation);

            // Each index 0 to 4 selects texture2; values outside that range leave the texture
            // unchanged.
            switch (Config.index)
            {
                case 0:
                    starMaterial.mainTexture = texture2;
                    break;
                case 1:
                    starMaterial.mainTexture = texture2;
                    break;
                case 2:
                    starMaterial.mainTexture = texture2;
                    break;
                case 3:
                    starMaterial.mainTexture = texture2;
                    break;
                case 4:
                    starMaterial.mainTexture = texture2;
                    break;
            }
 
            btnObj.SetActive(true);

            // Setting isHitStar makes the next side-trigger contact advance Config.index instead
            // of recovering position.
            Config.isHitStar = true;
            gameObject.SetActive(false);
        }
    }

}

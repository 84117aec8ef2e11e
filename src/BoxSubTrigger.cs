/*
 * Spinning pickup for RoleTrigger objects: on entry it optionally tweens a linked block, spawns a
 * particle at its own world position, sets the box material texture by Config.index and
 * deactivates itself, so it fires once until something reactivates it.
 */
using UnityEngine;
using System.Collections;


public class BoxSubTrigger : MonoBehaviour {

    public GameObject blockObj;

    public GameObject boxParticle;
    public Material boxMaterial;

    public Texture2D texture1;
    public Texture2D texture2;

    public bool isUp;
    public float offsetY = 100f;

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
            // With no blockObj assigned, only the particle, texture and deactivation happen.
            if (blockObj != null) {
                StartCoroutine(BlockAnim());
            }

            // The own local position converted through the parent gives the world position; the
            // particle goes at z -1.1.
            Vector3 pos = transform.parent.TransformPoint(transform.localPosition);

            Instantiate(boxParticle, new Vector3(pos.x, pos.y, -1.1f), boxParticle.transform.rotation);

            // Even index 0, 2, 4 uses texture2, odd 1, 3 uses texture1; other values leave the
            // texture as it is.
            switch (Config.index)
            {
                case 0:
                    boxMaterial.mainTexture = texture2;
                    break;
                case 1:
                    boxMaterial.mainTexture = texture1;
                    break;
                case 2:
                    boxMaterial.mainTexture = texture2;
                    break;
                case 3:
                    boxMaterial.mainTexture = texture1;
                    break;
                case 4:
                    boxMaterial.mainTexture = texture2;
                    break;
            }

            gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// isUp raises blockObj by offsetY over 0.2 s and enables its collider; otherwise it lowers it
    /// over 0.3 s and disables the collider only when offsetY is exactly 100, so any other offset
    /// keeps the collider state unchanged.
    /// </summary>
    IEnumerator BlockAnim()
    {
        if (isUp)
        {
            TweenPosition.Begin(blockObj, .2f, new Vector3(blockObj.transform.localPosition.x, blockObj.transform.localPosition.y + offsetY, blockObj.transform.localPosition.z));
            blockObj.transform.GetComponent<BoxCollider2D>().enabled = true;
        }
        else {
            TweenPosition.Begin(blockObj, .3f, new Vector3(blockObj.transform.localPosition.x, blockObj.transform.localPosition.y - offsetY, blockObj.transform.localPosition.z));

            if (offsetY == 100f)
            {
                blockObj.transform.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        yield return new WaitForSeconds(0f);
    }


}

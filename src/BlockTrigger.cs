/*
 * Reacts when an object tagged RoleTrigger enters: it updates Config.scoreModel.deadCount, shifts
 * the box manager and the entering object's BoxTrigger, spawns a particle where the entering
 * object's parent sits, swaps the box material texture by Config.index, then calls
 * PositionRecovery. Outside New level, deadCount counts down and the matching game-over screen
 * opens when it reaches zero.
 */
using UnityEngine;

public class BlockTrigger : MonoBehaviour {

    public GameObject boxParticle;
    public Material boxMaterial;

    public Texture2D texture1;
    public Texture2D texture2;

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
            // New level counts hits upward; the other levels count down, so with deadCount at 1 a
            // single hit reaches 0 and ends the game.
            if (Config.curGameLevel == GameLevel.New)
            {
                Config.scoreModel.deadCount++;
            }
            else
            {
                Config.scoreModel.deadCount--;

                if (Config.scoreModel.deadCount == 0)
                {
                    // Only Easy, Normal and Hard have a game-over call here; any other level
                    // reaching zero shows nothing.
                    switch (Config.curGameLevel)
                    {
                        case GameLevel.Easy:
                            ComponentFactory.levelManager.ShowGameOverEasy();
                            break;
                        case GameLevel.Normal:
                            ComponentFactory.levelManager.ShowGameOverNormal();
                            break;
                        case GameLevel.Hard:
                            ComponentFactory.levelManager.ShowGameOverHard();
                            break;
                    }
                }

               
            }
            ComponentFactory.boxManager.SetIsShift(true);
            col.gameObject.transform.GetComponent<BoxTrigger>().BoxTriggerShift();

            // The entering object's parent local position is turned into world space through this
            // object's parent, and z is forced to -1.1 for the particle.
            Vector3 pos = transform.parent.TransformPoint(col.gameObject.transform.parent.localPosition);
            Instantiate(boxParticle, new Vector3(pos.x, pos.y, -1.1f), boxParticle.transform.rotation);

            // Index 0, 2 and 4 pick texture2 and 1 and 3 pick texture1; any other value keeps the
            // current texture. Every renderer sharing this Material sees the change.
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

           
            ComponentFactory.boxManager.PositionRecovery();
         
        }
    }

}

using UnityEngine;

/// <summary>
/// Exit of a transition zone. It clears the shift flag, advances the level and hides the zone.
/// </summary>
public class GuoduSideTrigger : MonoBehaviour {

    public GameObject guoduObj;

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
            ComponentFactory.boxManager.SetIsShift(false);
            ComponentFactory.levelManager.NextLevel();
            // Hiding the zone prevents a repeat NextLevel on the same pass.
            guoduObj.SetActive(false);
        }
    }

}

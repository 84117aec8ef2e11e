using UnityEngine;

//困难过渡页
public class GuodHardUI : MonoBehaviour {

    /// <summary>
    /// Fonts for the tips labels on the Hard intro page.
    /// </summary>
    public Font chineseFont;
    public Font englishFont;
    public GameObject tips1;
    public GameObject tips2;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

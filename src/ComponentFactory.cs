/*
 * Keeps static references to scene managers so trigger scripts reach them directly; GetInstance
 * has to run before those fields are used, and each field is set only when an object with the
 * matching tag exists.
 */
using UnityEngine;

public class ComponentFactory : MonoBehaviour
{
    #region 自定义

    public static BoxManager boxManager;
    public static BoxHomepageManager boxHomepageManager;

    public static LevelManager levelManager;

    #endregion

    #region 系统

    public static Localization localization;

    #endregion

    public static void GetInstance()
    {
        // Each lookup runs twice, once to test and once to fetch; when the tag is missing the
        // field keeps whatever it held before, which is null if never set.
        if (GameObject.FindGameObjectWithTag(ElementTag.Role.ToString()) != null)
        {
            boxManager = GameObject.FindGameObjectWithTag(ElementTag.Role.ToString()).transform.GetComponent<BoxManager>();
        }

        if (GameObject.FindGameObjectWithTag(ElementTag.LevelManager.ToString()) != null) {
            levelManager = GameObject.FindGameObjectWithTag(ElementTag.LevelManager.ToString()).transform.GetComponent<LevelManager>();
        }

        if (GameObject.FindGameObjectWithTag(ElementTag.BoxHomePage.ToString()) != null) {
            boxHomepageManager = GameObject.FindGameObjectWithTag(ElementTag.BoxHomePage.ToString()).transform.GetComponent<BoxHomepageManager>();
        }

        if (GameObject.FindGameObjectWithTag(ElementTag.Localization.ToString()) != null) {
            localization = GameObject.FindGameObjectWithTag(ElementTag.Localization.ToString()).transform.GetComponent<Localization>();
        }
    }
}

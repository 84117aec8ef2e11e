/*
 * Holds game-wide state and tuning as static fields: box positions and colours for each floor, the
 * current floor index, jump and screen-mode flags, lives for each difficulty, and identifiers for
 * an online service. Because the fields are static, their values outlast scene changes and are
 * shared by every script that reads them. The component's own Start and Update do nothing.
 */
using UnityEngine;

public class Config : MonoBehaviour {

    //用于控制admob的开关 <=0，不开启；>0则开启
    public static int admobIndexEasy;
    public static int admobIndexNormal;
    public static int admobIndexHard; 

    /// <summary>
    /// There are five floors, alternating x between -458.3 (left) and 443.5 (right) and stepping
    /// down in y. Both box managers index this array with Config.index, so its length sets the
    /// number of floors.
    /// </summary>
    public static UnityEngine.Vector3[] boxPosition = {new UnityEngine.Vector3(-458.3f,314f, 0), new UnityEngine.Vector3(443.5f, 113.6659f, 0), new UnityEngine.Vector3(-458.3f, -89.23406f, 0),
                                                       new UnityEngine.Vector3(443.5f, -287.3227f, 0), new UnityEngine.Vector3(-458.3f, -484.7227f, 0) };
    /// <summary>
    /// This is the holding spot used while the box moves between floors.
    /// </summary>
    public static UnityEngine.Vector3 boxGuoduPosition = new UnityEngine.Vector3(-458.3f, -152.0f, 0);
    /// <summary>
    /// Each entry is 15 units above the matching boxPosition y: 314 + 15 = 329 and -484.7227 + 15 =
    /// -469.7227.
    /// </summary>
    public static float[] boxHeight = {329f, 128.6659f, -74.23406f, -272.3227f, -469.7227f };

    /// <summary>
    /// The table has 15 rows of 2 colours: the row is the saved Level and the column is the floor's
    /// parity in BoxManager. Components are written as 0 to 255 values divided by 255 to fit
    /// Color's 0 to 1 range.
    /// </summary>
    public static Color[,] boxColors = {
        {new Color(255/255f, 101/255f, 0/255f),new Color(255/255f, 255/255f, 255/255f)},{new Color(103/255f, 152/255f, 252/255f),new Color(3/255f, 51/255f, 50/255f)},
        {new Color(3/255f, 152/255f, 50/255f),new Color(193/255f, 98/255f, 60/255f)},{new Color(53/255f, 51/255f, 50/255f),new Color(154/255f, 51/255f, 100/255f)},
        {new Color(255/255f, 152 /255f,201/255f),new Color(53/255f, 101/255f, 252/255f)},{new Color(255/255f, 152 /255f,100/255f),new Color(154/255f, 152/255f,201/255f)},
        {new Color(255/255f, 202/255f,0),new Color(53/255f, 152/255f,0/255f)},{new Color(58/255f, 4/255f, 25/255f),new Color(53/255f, 152/255f,252/255f)},
        {new Color(204/255f, 202/255f,201/255f),new Color(3/255f, 101/255f,252/255f)},{new Color(3/255f, 1/255f,0),new Color(154/255f, 1/255f,0/255f)},
        {new Color(105/255f, 153 /255f,152/255f),new Color(204/255f, 101/255f,0/255f)},{new Color(89/255f, 99/255f,84/255f),new Color(125/255f, 169/255f,95/255f)},
        {new Color(242/255f, 237/255f,186/255f),new Color(29/255f, 30/255f,37/255f)},{new Color(108/255f, 13/255f,33/255f),new Color(244/255f, 201/255f,135/255f)},{new Color(128/255f, 115 /255f,88/255f),new Color(135/255f, 194/255f,244/255f)}
    };

    /// <summary>
    /// Shared by all scenes. BoxManager adds to jumpCount on every applied jump.
    /// </summary>
    public static ScoreModel scoreModel = new ScoreModel();

    //当前下标
    public static int index = 0;
    //判断是否点到星星
    public static bool isHitStar = false;
    //判断是否跳跃
    public static bool isJump2 = false;

    //简单难度生命
    public static int easyLife = 400;
    //普通难度生命
    public static int normalLife = 200;
    //困难难度生命
    public static int hardLife = 1;


    //当前界面状态，主界面 HomePage、游戏中 GameING、游戏暂停 GamePause、学习界面 LearnPage、比赛界面 Match（还未做学习和比赛功能）
    public static ScreenMode curScreenMode = ScreenMode.HomePage;
    //简单模式
    public static GameLevel curGameLevel = GameLevel.New;

    //leanCould @线上
    public static int AppID = 0;
    public static string AppKey = "YOUR_APP_KEY";
    public static int LeaderboardID = 17149;

    /// <summary>
    /// Returns true only for exact 768×1024 or 1536×2048 pixel sizes, so landscape 1024×768 returns
    /// false; BoxManager uses the result to choose jump force, speed and trigger offset.
    /// </summary>
    public static bool JudgeResolution()
    {
        if (Screen.width == 768 &&
            Screen.height == 1024)
        {
            return true;
        }
        if (Screen.width == 1536 &&
            Screen.height == 2048)
        {
            return true;
        }
        return false;
    }










    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

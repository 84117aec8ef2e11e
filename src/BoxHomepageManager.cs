/*
 * Moves the player box and handles its jumps. Each frame the box slides sideways by speedUp, and
 * outside the home page a mouse-button release or a Space press pushes it upward through its
 * Rigidbody2D. PositionChange places the box on the floor given by Config.index, reverses its
 * travel direction and swaps which side pieces are shown. PositionRecovery returns it to the
 * current floor after removing and re-adding its rigidbody. The private index field picks one of
 * two collider shapes and rotations: BoxColliderShift applies the current one and toggles it, and
 * FixedUpdate keeps reapplying the matching rotation while the child BoxTrigger reports no jump.
 */
using System.Collections;
using UnityEngine;

public class BoxHomepageManager : MonoBehaviour {
    //左边倾斜的块
    public GameObject LeftObj;
    //右边倾斜的块
    public GameObject RightObj;

    /// <summary>
    /// Whenever Start or PositionChange sets these, LeftSide is shown together with RightObj and
    /// RightSide together with LeftObj.
    /// </summary>
    public GameObject LeftSide;
    public GameObject RightSide;

    //正方体碰撞器尺寸
    private Vector2[] boxSize;
    //正方体碰撞器中心
    private Vector2[] centerSize;
    //触发器碰撞器尺寸
    private Vector2[] boxTriggerSize;
    //触发器碰撞器中心
    private Vector2[] centerTriggerSize;

    //块的运动方向
    public float speedUp = 0.4f;
    //设置跳跃的力
    public float forceY = 40f;

    //方块是否监听输入
    public bool isStart = true;

    //判断是否在过度位置 true为是
    private bool isShift;

    //块方向
    //默认为0, 改值后可以使块一直改变方向
    private int index = 1; 

	void Start () {
        // Entry 0 of this and the three arrays below is the shape for the upright (0 degree) box
        // and entry 1 the shape for 180 degrees, because BoxColliderShift applies shape and
        // rotation from the same index; each array needs an entry for both values of index.
        boxSize = new Vector2[] { new Vector2(29.91405f, 19.04248f), new Vector2(29.91403f, 20.79601f) };
        centerSize = new Vector2[] { new Vector2(-0.4725952f, 6.024475f), new Vector2(0.5222128f, -4.94703f) };

        boxTriggerSize = new Vector2[] { new Vector2(29.91406f, 30.16497f), new Vector2(29.91423f, 29.83723f) };
        centerTriggerSize = new Vector2[] { new Vector2(-0.4725952f, 0.4124146f), new Vector2(0.4382934f, -0.4068604f) };
        ComponentFactory.GetInstance();
        // This is the same layout PositionChange gives floors 2 and 4; floor 0 keeps it, since
        // PositionChange changes no objects for that floor.
        LeftObj.SetActive(false);
        RightObj.SetActive(true);
        LeftSide.SetActive(true);
        RightSide.SetActive(false);
    }
	
	void Update () {
        //如果是当前状态为主页
        if (Config.curScreenMode == ScreenMode.HomePage)
        {
            //如果当前关卡未通关，就到第二关
            if (PlayerPrefs.GetInt(ElementTag.IsClearance.ToString(), 0) == 0)
            {
                // On the home page no jump input is read, and the box only drifts while
                // Config.index is within the allowed floors: up to floor 1 before the game is
                // cleared, up to floor 4 after; past that it stands still.
                if (Config.index <= 1)
                {
                    // The movement is frame-rate independent: with speedUp 0.4, x grows by 0.4
                    // units per second, about 0.0067 per frame at 60 fps; a negative speedUp set
                    // by PositionChange moves the box left.
                    transform.position = new Vector3(this.speedUp * Time.deltaTime + transform.position.x, transform.position.y, transform.position.z);
                }
            }
            else
            {
                //如果当前关卡是隐藏关卡，就到第五关
                if (Config.index <= 4)
                {
                    transform.position = new Vector3(this.speedUp * Time.deltaTime + transform.position.x, transform.position.y, transform.position.z);
                }
            }
        }
        else
        {
            // Clearing isStart stops both the scripted sideways movement and jumping outside the
            // home page.
            if (isStart)
            {
                transform.position = new Vector3(this.speedUp * Time.deltaTime + transform.position.x, transform.position.y, transform.position.z);

                //鼠标按下
                if (Input.GetMouseButtonUp(0) || Input.GetKeyDown(KeyCode.Space))
                {
                    // GetMouseButtonUp fires on the frame the button is released. A jump is
                    // applied only when the child trigger says the box is not already jumping,
                    // Config.isJump2 is false and SetIsShift has not put the box into the
                    // transition state.
                    if (transform.GetChild(0).GetComponent<BoxTrigger>().isJump == false && Config.isJump2 == false && !isShift)
                    {
                        // The rigidbody is missing between PositionRecovery's Destroy and the
                        // delayed AddRigidbody, so a tap in that window does nothing.
                        if (transform.GetComponent<Rigidbody2D>() != null)
                        {
                            // This is a single upward push of forceY; how high it carries the box
                            // also depends on the gravityScale of 0.2 set in AddRigidbody.
                            transform.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, this.forceY));
                        }
                    }
                }
            }
        }
    }

    void FixedUpdate()
    {
        // While the child trigger reports a jump, the rotation is left to physics; otherwise it is
        // pinned on each physics step to the angle that matches index.
        if (transform.GetChild(0).GetComponent<BoxTrigger>().isJump == false)
        {
            switch (this.index)
            {
                // By this point BoxColliderShift has already toggled index, so index 0 here means
                // the last shift set 180 degrees and index 1 means it set 0; the swapped cases in
                // the two switches agree.
                case 0: transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180)); break;
                case 1: transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0)); break;
            }
        }
    }

    //设置碰撞器形状
    public void BoxColliderShift()
    {
        // The body collider and the child trigger's collider take their size and offset from the
        // same index, so both stay aligned with the rotation set below.
        BoxCollider2D boxCollider2d = transform.GetComponent<BoxCollider2D>();
        boxCollider2d.size = boxSize[index];
        boxCollider2d.offset = centerSize[index];

        BoxCollider2D boxTrigger2D = transform.GetChild(0).GetComponent<BoxCollider2D>();
        boxTrigger2D.size = boxTriggerSize[index];
        boxTrigger2D.offset = centerTriggerSize[index];

        //altera a rotacao da caixa
        switch (index)
        {
            case 1:     transform.rotation = Quaternion.Euler(new Vector3(0, 0, 180)); break;
            case 0:     transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0)); break;
        }
        
        //设置index
        index++;
        // index only cycles 0, 1, 0, so each call flips the box: from the initial value 1, the
        // first call applies the 180 degree shape and leaves index at 0.
        if (index > 1)
        {
            index = 0;
        }
    }

    //位置改变为过渡的位置
    public void PositionBoxGuodu()
    {
        // This is a holding spot between floors; the box stays black until PositionChange sets a
        // floor colour.
        transform.localPosition = Config.boxGuoduPosition;
        transform.GetComponent<UISprite>().color = UnityEngine.Color.black;
    }

    //改变块的位置 !!! 更换每关的位置必须进入此方法 !!!
    public void PositionChange()
    {
        // The method does nothing once Config.index reaches the length of Config.boxPosition (5),
        // so floors run from 0 to 4; Config.index must already hold the new floor before the call.
        if (Config.index < Config.boxPosition.Length)
        {
            // The saved Level selects the row of Config.boxColors, which has 15 rows, so it must
            // lie between 0 and 14.
            int level = PlayerPrefs.GetInt(ElementTag.Level.ToString(), 0);

            transform.localPosition = Config.boxPosition[Config.index];

            // speedUp changes sign on every call for a non-zero floor, which assumes one call per
            // floor: 0.4 on floor 0, -0.4 on floor 1, 0.4 on floor 2. This matches boxPosition's
            // alternating left (x -458.3) and right (x 443.5) start points; calling it twice for
            // the same floor reverses the box.
            if(Config.index > 0)
            {
                this.speedUp = this.speedUp * -1;
            }
            // Every floor here uses column 0 of the level's colour row. Odd floors show LeftObj
            // and RightSide, floors 2 and 4 show RightObj and LeftSide, and floor 0 keeps Start's
            // layout.
            switch (Config.index)
            {
                case 0:
                    transform.GetComponent<UISprite>().color = Config.boxColors[level, 0];
                    break;
                case 1:
                    transform.GetComponent<UISprite>().color = Config.boxColors[level, 0];
                    LeftObj.SetActive(true);
                    RightObj.SetActive(false);
                    LeftSide.SetActive(false);
                    RightSide.SetActive(true);
                    break;
                case 2:
                    transform.GetComponent<UISprite>().color = Config.boxColors[level, 0];
                    LeftObj.SetActive(false);
                    RightObj.SetActive(true);
                    LeftSide.SetActive(true);
                    RightSide.SetActive(false);
                    break;
                case 3:
                    transform.GetComponent<UISprite>().color = Config.boxColors[level, 0];
                    LeftObj.SetActive(true);
                    RightObj.SetActive(false);
                    LeftSide.SetActive(false);
                    RightSide.SetActive(true);
                    break;
                case 4:
                    transform.GetComponent<UISprite>().color = Config.boxColors[level, 0];
                    LeftObj.SetActive(false);
                    RightObj.SetActive(true);
                    LeftSide.SetActive(true);
                    RightSide.SetActive(false);
                    break;
            }

            //侦测器会攻击时候显示花掉,所以开启侦测器
            transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
            //把是否为过度状态设为false
            SetIsShift(false);
        }
    }

    //复苏,重回安全位置
    public void PositionRecovery()
    {
        // Destroy takes effect at the end of the frame, so the new Rigidbody2D is added later from
        // a coroutine. Resetting index to 0 before BoxColliderShift always leaves the upright
        // shape and index 1. The floor and speedUp are kept.
        Destroy(transform.GetComponent<Rigidbody2D>());
        //重置index
        index = 0;
        //设置状态
        BoxColliderShift();
        //设置位置
        transform.localPosition = Config.boxPosition[Config.index];
        //添加刚体
        StartCoroutine(AddRigidbody());

        //侦测器会攻击时候显示花掉,所以开启侦测器
        transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
        //把是否为过度状态设为false
        SetIsShift(false);
    }

    //添加刚体
    IEnumerator AddRigidbody()
    {
        // The 0.15 s wait runs past the frame in which the old rigidbody is destroyed; during the
        // wait the box has no physics body and cannot jump.
        yield return new WaitForSeconds(0.15f);
        Rigidbody2D rigidbody2D = this.transform.gameObject.AddComponent<Rigidbody2D>();

        //受重力因素(gravityScale 的数值 : 数字越小，跳的越高)
        if (rigidbody2D != null)
        {
            // 0.2 is a fifth of Unity's default gravity scale of 1, and it must be set on every
            // recovery because a newly added Rigidbody2D starts with default settings.
            rigidbody2D.gravityScale = 0.2f;
        }
    }

    //赋值isShift
    public void SetIsShift(bool isShift)
    {
        // In this class only PositionChange and PositionRecovery clear the flag, so setting it to
        // true from outside blocks jumps in Update until one of them runs.
        this.isShift = isShift;
    }

}

/*
 * Controls the player box in the game scene, using the same movement, jump, collider-shape and
 * floor-placement logic as the home-page box, plus tuning for screen resolution and a filter on
 * taps. Start picks the jump force, the speed and the trigger's offsetRotation from
 * Config.JudgeResolution, and builds a strip along the top of the screen where taps do not count
 * as jumps. Each jump that is applied is counted in Config.scoreModel.jumpCount. PositionChange
 * alternates the box colour between the two columns of the current level's colour row, and
 * PositionRecovery re-adds the rigidbody after a zero-second wait instead of a fixed delay.
 */
using System.Collections;
using UnityEngine;

public class BoxManager : MonoBehaviour {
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

    /// <summary>
    /// This is a strip in screen pixels along the top edge, with y measured down from the top;
    /// Start builds it once from the resolution at that moment.
    /// </summary>
    private Rect menuRect;
    private float scaleY;

    void Start () {
        // Entry 0 of this and the three arrays below is the shape for the upright box and entry 1
        // the shape for 180 degrees, because BoxColliderShift applies shape and rotation from the
        // same index.
        boxSize = new Vector2[]{new Vector2(29.91405f, 19.04248f), new Vector2(29.91403f, 20.79601f)};
        centerSize = new Vector2[] { new Vector2(-0.4725952f, 6.024475f), new Vector2(0.5222128f, -4.94703f) };

        boxTriggerSize = new Vector2[] { new Vector2(29.91406f, 30.16497f), new Vector2(29.91423f, 29.83723f) };
        centerTriggerSize = new Vector2[] { new Vector2(-0.4725952f, 0.4124146f), new Vector2(0.4382934f, -0.4068604f) };
        ComponentFactory.GetInstance();
        // This is the layout PositionChange gives floors 2 and 4; floor 0 keeps it, since
        // PositionChange changes no objects for that floor.
        LeftObj.SetActive(false);
        RightObj.SetActive(true);
        LeftSide.SetActive(true);
        RightSide.SetActive(false);

        // On 768×1024 or 1536×2048 screens the push is 2% stronger (40 × 1.02 = 40.8), speedUp
        // becomes 0.45 instead of 0.4 and offsetRotation becomes 210 instead of 250. The first
        // branch scales whatever forceY the Inspector holds, while the second overwrites it.
        if (Config.JudgeResolution())
        {
            forceY *= 1.02f;
            speedUp = 0.45f;
            // An active object tagged RoleTrigger that carries a BoxTrigger must exist when Start
            // runs.
            GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().offsetRotation = 210;
        }
        else
        {
            forceY = 40;
            speedUp = 0.4f;
            GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().offsetRotation = 250;
        }

        //当前分辨率高度和800的比例
        scaleY = Screen.height / 800.0f;
        // The strip is 90 px high on an 800 px tall screen and scales with height: a 1024 px
        // screen gives scaleY 1.28 and a strip 115.2 px high across the full width.
        menuRect = new Rect(0, 0, Screen.width, 90 * scaleY);
    }
	
	void Update () {
        //如果是当前状态为主页
        if (Config.curScreenMode == ScreenMode.HomePage)
        {
            //如果当前关卡未通关，就到第二关
            if (PlayerPrefs.GetInt(ElementTag.IsClearance.ToString(), 0) == 0)
            {
                // On the home page no jump input is read, and the box only drifts up to floor 1
                // before the game is cleared and up to floor 4 after.
                if (Config.index <= 1)
                {
                    // A positive speedUp moves the box right and a negative one left, at speedUp
                    // units per second.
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
            if (isStart)
            {
                // The movement is frame-rate independent: with speedUp 0.45, x changes by 0.45
                // units per second whatever the frame rate.
                transform.position = new Vector3(this.speedUp * Time.deltaTime + transform.position.x, transform.position.y, transform.position.z);

                // Input.mousePosition counts y up from the bottom, so it is flipped to match
                // menuRect's y counted from the top. The check uses the pointer position even when
                // Space triggers the jump, so Space does nothing while the pointer rests in the
                // strip.
                if (!menuRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
                {
                    //鼠标按下
                    if (Input.GetMouseButtonUp(0) || Input.GetKeyDown(KeyCode.Space))
                    {
                        // A jump needs the child trigger to report no current jump, Config.isJump2
                        // to be false and the box to be out of the transition state; the mouse
                        // check fires when the button is released.
                        if (transform.GetChild(0).GetComponent<BoxTrigger>().isJump == false && Config.isJump2 == false && !isShift)
                        {
                            // The rigidbody is missing between PositionRecovery's Destroy and
                            // AddRigidbody, so taps in that window are ignored.
                            if (transform.GetComponent<Rigidbody2D>() != null)
                            {
                                // Only jumps whose force is actually applied are counted; taps
                                // that are filtered out do not add to the count.
                                Config.scoreModel.jumpCount++;
                                transform.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, this.forceY));
                            }
                        }
                    }
                }
            }
        }
    }

    void FixedUpdate()
    {
        // While the child trigger reports a jump, the rotation is left to physics; otherwise it is
        // pinned on each physics step.
        if (transform.GetChild(0).GetComponent<BoxTrigger>().isJump == false)
        {
            switch (this.index)
            {
                // BoxColliderShift has already toggled index, so index 0 here follows a shift to
                // 180 degrees and index 1 follows a shift to 0; the swapped cases agree.
                case 0: transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180)); break;
                case 1: transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0)); break;
            }
        }
    }

    //设置碰撞器形状
    public void BoxColliderShift()
    {
        // Both colliders read the same index, so their size and offset stay aligned with the
        // rotation set below.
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
        // index cycles 0, 1, 0, so each call flips the box; from the initial 1, the first call
        // applies the 180 degree shape.
        if (index > 1)
        {
            index = 0;
        }
    }

    //位置改变为过渡的位置
    public void PositionBoxGuodu()
    {
        // The box waits here between floors and stays black until PositionChange sets a floor
        // colour.
        transform.localPosition = Config.boxGuoduPosition;
        transform.GetComponent<UISprite>().color = UnityEngine.Color.black;
    }

    //改变块的位置 !!! 更换每关的位置必须进入此方法 !!!
    public void PositionChange()
    {
        // Nothing happens once Config.index reaches boxPosition's length of 5; callers must set
        // Config.index to the new floor first.
        if (Config.index < Config.boxPosition.Length)
        {
            // The saved Level picks a row of Config.boxColors, which has 15 rows, so it must lie
            // between 0 and 14.
            int level = PlayerPrefs.GetInt(ElementTag.Level.ToString(), 0);

            transform.localPosition = Config.boxPosition[Config.index];

            // Assuming one call per floor, the sign flips on floors 1 to 4: on the larger screens
            // speedUp is 0.45 on floor 0, -0.45 on 1 and 0.45 on 2, matching boxPosition's left
            // and right start points. A repeated call for the same floor reverses the box.
            if(Config.index > 0)
            {
                this.speedUp = this.speedUp * -1;
            }
            // Even floors use column 0 of the level's colour row and odd floors column 1, so the
            // box colour alternates from floor to floor. Odd floors show LeftObj and RightSide,
            // floors 2 and 4 show RightObj and LeftSide, and floor 0 keeps Start's layout.
            switch (Config.index)
            {
                case 0:
                    transform.GetComponent<UISprite>().color = Config.boxColors[level, 0];
                    break;
                case 1:
                    transform.GetComponent<UISprite>().color = Config.boxColors[level, 1];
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
                    transform.GetComponent<UISprite>().color = Config.boxColors[level, 1];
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
        // Destroy is only carried out at the end of the frame, so the new rigidbody comes from the
        // coroutine. Resetting index to 0 before BoxColliderShift always gives the upright shape
        // and leaves index at 1, while the floor and speedUp stay unchanged.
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
        // A zero-second WaitForSeconds still suspends the coroutine, so AddComponent runs in a
        // later frame, after the Destroy issued in PositionRecovery has been carried out.
        yield return new WaitForSeconds(0f);
        Rigidbody2D rigidbody2D = this.transform.gameObject.AddComponent<Rigidbody2D>();

        //受重力因素(gravityScale 的数值 : 数字越小，跳的越高)
        if (rigidbody2D != null)
        {
            // A newly added Rigidbody2D has default settings, so gravityScale has to be set on
            // every recovery.
            rigidbody2D.gravityScale = 0.2f;
        }
    }

    //赋值isShift
    public void SetIsShift(bool isShift)
    {
        // Only PositionChange and PositionRecovery clear the flag here; setting it to true from
        // outside blocks jumps until one of them runs.
        this.isShift = isShift;
    }

}

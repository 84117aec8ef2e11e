// Unity 引擎的替身（stand-in）：Vector2、Vector3、Quaternion、Color、Rect。
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    //只记录欧拉角，每个角在 0 到 360 之间
    public struct Quaternion
    {
        private Vector3 angles;

        public Vector3 eulerAngles
        {
            get { return angles; }
        }

        public static Quaternion Euler(Vector3 euler)
        {
            Quaternion quaternion = new Quaternion();
            quaternion.angles = new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z));
            return quaternion;
        }

        private static float Wrap(float angle)
        {
            angle = angle % 360f;
            return angle < 0 ? angle + 360f : angle;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = 1f;
        }

        public static Color black
        {
            get { return new Color(0f, 0f, 0f); }
        }
    }

    public struct Rect
    {
        private float x;
        private float y;
        private float width;
        private float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }
}

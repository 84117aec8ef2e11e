// Unity 引擎的替身（stand-in）：Font、Material、Texture2D（空白的占位资源，只有名字），
// 以及协程用的 WaitForSeconds 和 Coroutine。
using System.Collections;

namespace UnityEngine
{
    public class Font : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class Material : Object
    {
        public Texture2D mainTexture;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    //等待按缩放后的时间计算；0 秒的等待在下一帧继续
    public class Coroutine
    {
        private IEnumerator routine;
        private int frame;
        private double resumeTime;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        internal bool Ready
        {
            get { return PlayerLoop.frameCount > frame && PlayerLoop.clock >= resumeTime - 0.000001; }
        }

        //运行到下一个 yield；结束时返回 false
        internal bool Step()
        {
            if (!routine.MoveNext())
            {
                return false;
            }
            // Any yield other than WaitForSeconds, such as another Coroutine, waits one frame;
            // Unity waits for a yielded coroutine to finish.
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            frame = PlayerLoop.frameCount;
            resumeTime = PlayerLoop.clock + (wait != null ? wait.seconds : 0f);
            return true;
        }
    }
}

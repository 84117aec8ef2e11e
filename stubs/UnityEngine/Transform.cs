// Unity 引擎的替身（stand-in）：Transform。
// position 经父物体的位置和缩放推算；旋转只记录，不作用于点。
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion localRotation;

        private Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        //改变父物体，局部位置不变
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                else
                {
                    GameObject.roots.Remove(gameObject);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                else
                {
                    GameObject.roots.Add(gameObject);
                }
            }
        }

        private Vector3 lossyScale
        {
            get
            {
                if (parentTransform == null)
                {
                    return localScale;
                }
                Vector3 scale = parentTransform.lossyScale;
                return new Vector3(scale.x * localScale.x, scale.y * localScale.y, scale.z * localScale.z);
            }
        }

        public Vector3 position
        {
            get
            {
                if (parentTransform == null)
                {
                    return localPosition;
                }
                return parentTransform.TransformPoint(localPosition);
            }
            set
            {
                if (parentTransform == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 origin = parentTransform.position;
                Vector3 scale = parentTransform.lossyScale;
                localPosition = new Vector3((value.x - origin.x) / scale.x, (value.y - origin.y) / scale.y, (value.z - origin.z) / scale.z);
            }
        }

        public Quaternion rotation
        {
            get
            {
                if (parentTransform == null)
                {
                    return localRotation;
                }
                Vector3 angles = parentTransform.rotation.eulerAngles;
                return Quaternion.Euler(new Vector3(angles.x + localRotation.eulerAngles.x, angles.y + localRotation.eulerAngles.y, angles.z + localRotation.eulerAngles.z));
            }
            set
            {
                if (parentTransform == null)
                {
                    localRotation = value;
                    return;
                }
                Vector3 angles = parentTransform.rotation.eulerAngles;
                localRotation = Quaternion.Euler(new Vector3(value.eulerAngles.x - angles.x, value.eulerAngles.y - angles.y, value.eulerAngles.z - angles.z));
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        //按名字找子物体，激活与否都找
        public Transform Find(string name)
        {
            foreach (Transform child in children)
            {
                if (child.gameObject.name == name)
                {
                    return child;
                }
            }
            return null;
        }

        public void Rotate(Vector3 eulers)
        {
            Vector3 angles = localRotation.eulerAngles;
            localRotation = Quaternion.Euler(new Vector3(angles.x + eulers.x, angles.y + eulers.y, angles.z + eulers.z));
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 origin = position;
            Vector3 scale = lossyScale;
            return new Vector3(origin.x + point.x * scale.x, origin.y + point.y * scale.y, origin.z + point.z * scale.z);
        }
    }
}

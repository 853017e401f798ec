//Stand-in for the Unity engine: only the few UnityEngine members that RandomCityGenerator and the example use
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;                 //Horizontal value
        public float y;                 //Vertical value

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }//End Vector2()
    }//End Vector2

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
        }//End Vector3()

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }//End ToString()
    }//End Vector3

    //A rotation kept as the euler angles it was made from
    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler)
        {
            Quaternion rotation = new Quaternion();
            rotation.eulerAngles = euler;
            return rotation;
        }//End Euler()
    }//End Quaternion

    public static class Random
    {
        //A random int from min up to but not including max; min when max is not above min
        public static int Range(int min, int max)
        {
            return max > min ? System.Random.Shared.Next(min, max) : min;
        }//End Range()
    }//End Random

    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The clone keeps the original's name here, while Unity appends "(Clone)".
            GameObject clone = new GameObject(original.name);
            clone.tag = original.tag;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }//End Instantiate()

        //Takes the object out of the scene by taking it out of its parent's children
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).transform.parent = null;
        }//End Destroy()
    }//End Object

    public class GameObject : Object
    {
        public Transform transform;
        /// <summary>
        /// Any string can be set as a tag here, while Unity throws for a tag not defined in the
        /// project.
        /// </summary>
        public string tag;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
        }//End GameObject()

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            return component;
        }//End AddComponent()
    }//End GameObject

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public GameObject gameObject { get; private set; }
        private Transform parentTransform;                                      //The transform this one is a child of
        private System.Collections.Generic.List<Transform> children = new System.Collections.Generic.List<Transform>();

        internal Transform(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }//End Transform()

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if(parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if(value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }//End GetChild()
    }//End Transform

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
    }//End MonoBehaviour
}

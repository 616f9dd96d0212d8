// Stand-in for the Unity engine (UnityEngine): Camera (orthographic projection), SpriteRenderer, Material, AnimationCurve. Written for this project; no renderer.
namespace UnityEngine
{
    // An orthographic camera looking along +z without rotation; the screen is Screen.width x Screen.height pixels
    // (origin bottom-left) and shows 2 * orthographicSize world units vertically around the camera's position.
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;

        // The first enabled Camera on an active GameObject tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.AllObjects())
                {
                    if (go.activeInHierarchy && go.tag == "MainCamera")
                    {
                        Camera cam = go.GetComponent<Camera>();
                        if (cam != null && cam.enabled)
                        {
                            return cam;
                        }
                    }
                }
                return null;
            }
        }

        float UnitsPerPixel
        {
            get { return 2f * orthographicSize / Screen.height; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float k = UnitsPerPixel;
            return new Vector3(c.x + (position.x - Screen.width * 0.5f) * k, c.y + (position.y - Screen.height * 0.5f) * k, c.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float k = UnitsPerPixel;
            return new Vector3((position.x - c.x) / k + Screen.width * 0.5f, (position.y - c.y) / k + Screen.height * 0.5f, position.z - c.z);
        }

        public Ray ScreenPointToRay(Vector3 pos)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(pos.x, pos.y, nearClipPlane)), new Vector3(0, 0, 1));
        }
    }

    public class SpriteRenderer : Component
    {
        public int sortingOrder { get; set; }
        public Color color { get; set; } = Color.white;
    }

    // A material with one pass; nothing is drawn with it.
    public class Material : Object
    {
        public bool SetPass(int pass)
        {
            return pass == 0;
        }
    }

    /// <summary>
    /// Unlike Unity's AnimationCurve, this one has no keys and cannot be evaluated.
    /// </summary>
    public class AnimationCurve
    {
    }
}

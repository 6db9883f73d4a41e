// Stand-in for Unity's engine: UnityEngine.Camera, an orthographic camera over the screen.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 1f;

        /// <summary>Viewport (0..1 each way, z as depth) to world, as an orthographic camera maps it.</summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float aspect = (float)Screen.width / Screen.height;
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (position.x - 0.5f) * 2f * orthographicSize * aspect,
                centre.y + (position.y - 0.5f) * 2f * orthographicSize, centre.z + position.z);
        }
    }
}

/*
 * Rebuilds a flat mesh every frame from the local positions of the vertices Transforms,
 * triangulated in the XY plane, and adds a MeshRenderer and MeshFilter the first time they are
 * needed.
 */
using UnityEngine;

public class PolygonDrawer : MonoBehaviour
{
    public Material material;
    public Transform[] vertices;

    private MeshRenderer mRenderer;
    private MeshFilter mFilter;

    // Use this for initialization
    void Start()
    {
        Draw();
    }

    // Update is called once per frame
    void Update()
    {
        Draw();
    }

    /// <summary>
    /// ContextMenu lets Draw also run from the component's inspector menu.
    /// </summary>
    [ContextMenu("Draw")]
    public void Draw()
    {
        // Only x and y go to the triangulator, but vecs keeps z, so the mesh keeps each vertex's
        // depth.
        Vector2[] poly2Tri = new Vector2[vertices.Length];
        Vector3[] vecs = new Vector3[vertices.Length];
        for (int i = 0; i < vertices.Length; i++)
        {
            Vector3 pos = vertices[i].localPosition;
            poly2Tri[i] = new Vector2(pos.x, pos.y);
            vecs[i] = pos;
        }

        Triangulator tri = new Triangulator(poly2Tri);
        int[] indices = tri.Triangulate();

        // The first call creates a new Mesh; later calls reuse the mesh held by the filter added
        // below.
        Mesh msh = mFilter != null ? mFilter.mesh : new Mesh();
        msh.vertices = vecs;
        msh.triangles = indices;
        if (mRenderer == null)
        {
            mRenderer = gameObject.AddComponent<MeshRenderer>();
        }
        mRenderer.material = material;
        if (mFilter == null)
        {
            mFilter = gameObject.AddComponent<MeshFilter>();
        }
        mFilter.mesh = msh;
    }
}

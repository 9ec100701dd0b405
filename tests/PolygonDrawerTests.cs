/*
 * Checks PolygonDrawer's triangulation by building a polygon from vertex transforms inside
 * Host.Build, running one frame and reading the MeshFilter's mesh. Every triangle must be
 * clockwise with its centroid inside the polygon, and the areas must sum to the polygon's own, so
 * overlapping or missing triangles are caught. Further tests check that the same Mesh object is
 * updated on later frames and that two points yield no triangles.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PolygonDrawerTests : GameTest
{
    /// <summary>
    /// The vertex transforms are created without a parent, so their localPosition is also their
    /// world position.
    /// </summary>
    static Mesh Draw(params Vector2[] corners)
    {
        GameObject go = Host.Build(() =>
        {
            GameObject root = new GameObject("Polygon");
            root.AddComponent<PolygonDrawer>().vertices = corners.Select(c =>
            {
                Transform t = new GameObject("Vertex").transform;
                t.localPosition = new Vector3(c.x, c.y, 0);
                return t;
            }).ToArray();
            return root;
        });
        // One frame lets the drawer build its mesh before it is read.
        Host.Frame();
        return go.GetComponents<MeshFilter>().Single().mesh;
    }

    /// <summary>
    /// Half the 2D cross product: positive for counter-clockwise a, b, c and negative for
    /// clockwise; (0,0), (2,0), (0,2) gives (2·2 − 0·0)/2 = 2.
    /// </summary>
    static float Area(Vector2 a, Vector2 b, Vector2 c) { return ((b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x)) / 2; }

    static bool Inside(Vector2[] poly, Vector2 p)
    {
        bool inside = false;
        // Even-odd ray cast: each edge that crosses the horizontal line through p to the right of
        // p flips the result, and j trails i so the closing edge from last to first is included.
        for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
            if ((poly[i].y > p.y) != (poly[j].y > p.y) && p.x < (poly[j].x - poly[i].x) * (p.y - poly[i].y) / (poly[j].y - poly[i].y) + poly[i].x)
                inside = !inside;
        return inside;
    }

    // The triangles cover the polygon exactly: n-2 clockwise triangles inside it whose areas add up to its own.
    static void AssertCovers(Vector2[] poly, float area)
    {
        Mesh mesh = Draw(poly);
        Assert.Equal(poly.Length, mesh.vertices.Length);
        Assert.Equal(3 * (poly.Length - 2), mesh.triangles.Length);
        float sum = 0;
        for (int t = 0; t < mesh.triangles.Length; t += 3)
        {
            Vector2 a = mesh.vertices[mesh.triangles[t]], b = mesh.vertices[mesh.triangles[t + 1]], c = mesh.vertices[mesh.triangles[t + 2]];
            Assert.True(Area(a, b, c) < 0, "triangle not clockwise");
            Assert.True(Inside(poly, new Vector2((a.x + b.x + c.x) / 3, (a.y + b.y + c.y) / 3)));
            // The triangles are clockwise, so subtracting their negative signed area adds their
            // positive size.
            sum -= Area(a, b, c);
        }
        // Compared to three decimal places; the L shape is a 1×3 bar plus a 2×1 foot, 3 + 2 = 5.
        Assert.Equal(area, sum, 3);
    }

    [Fact]
    public void SquareAndConcaveHexagonInEitherWinding()
    {
        AssertCovers(new[] { new Vector2(0, 0), new Vector2(2, 0), new Vector2(2, 2), new Vector2(0, 2) }, 4);
        Vector2[] l = { new Vector2(0, 0), new Vector2(0, 3), new Vector2(1, 3), new Vector2(1, 1), new Vector2(3, 1), new Vector2(3, 0) };
        AssertCovers(l, 5);
        // The reversed corner order must still give clockwise triangles, so the drawer has to
        // accept either input winding.
        AssertCovers(l.Reverse().ToArray(), 5);
    }

    [Fact]
    public void EachFrameRedrawsTheSameMesh()
    {
        Mesh mesh = Draw(new Vector2(0, 0), new Vector2(2, 0), new Vector2(2, 2));
        GameObject go = Host.Find("Polygon");
        // Moves the third corner from (2,2) to (0,2) after the first frame, so the next frame has
        // to rewrite the vertices.
        go.GetComponent<PolygonDrawer>().vertices[2].localPosition = new Vector3(0, 2, 0);
        Host.Frame();
        // Assert.Same checks reference identity: the drawer keeps writing into one Mesh instead of
        // assigning a new one.
        Assert.Same(mesh, go.GetComponents<MeshFilter>().Single().mesh);
        Assert.Equal(new Vector3(0, 2, 0), mesh.vertices[2]);
    }

    [Fact]
    public void FewerThanThreePointsGiveNoTriangles()
    {
        Assert.Empty(Draw(new Vector2(0, 0), new Vector2(1, 1)).triangles);
    }
}

/*
 * Splits a simple polygon, given as 2D points, into triangles by ear clipping. Triangulate first
 * orders the vertex indices clockwise by the sign of Area. It then keeps finding a vertex whose
 * corner is convex and holds no other remaining point (IsEar), emits that triangle and removes the
 * vertex. The result holds three indices per triangle into the original array, so n points give at
 * most n − 2 triangles.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 多边形三角化(耳切法): 简单多边形, 凸或凹, 任意方向; 每个三角形按 Unity 正面的顺时针方向
/// </summary>
public class Triangulator
{
    private Vector2[] m_points;

    public Triangulator(Vector2[] points)
    {
        m_points = points;
    }

    public int[] Triangulate()
    {
        List<int> indices = new List<int>();
        int n = m_points.Length;
        if (n < 3)
            return indices.ToArray();

        // 按顺时针排列顶点
        List<int> V = new List<int>();
        bool clockwise = Area() < 0;
        for (int v = 0; v < n; v++)
            V.Add(clockwise ? v : n - 1 - v);

        // A scan that finds no ear uses up one unit of guard, so a self-intersecting or degenerate
        // outline ends with a partial list instead of looping forever; each found ear resets it to
        // twice the remaining count.
        int guard = 2 * n;
        while (V.Count > 2 && guard-- > 0)
        {
            for (int i = 0; i < V.Count; i++)
            {
                int a = V[(i + V.Count - 1) % V.Count], b = V[i], c = V[(i + 1) % V.Count];
                if (IsEar(a, b, c, V))
                {
                    indices.Add(a);
                    indices.Add(b);
                    indices.Add(c);
                    V.RemoveAt(i);
                    guard = 2 * V.Count;
                    break;
                }
            }
        }
        return indices.ToArray();
    }

    // 有向面积: 逆时针为正
    private float Area()
    {
        float A = 0f;
        for (int p = m_points.Length - 1, q = 0; q < m_points.Length; p = q++)
            A += m_points[p].x * m_points[q].y - m_points[q].x * m_points[p].y;
        return A * 0.5f;
    }

    private float Cross(Vector2 a, Vector2 b, Vector2 c)
    {
        return (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
    }

    private bool IsEar(int a, int b, int c, List<int> V)
    {
        Vector2 A = m_points[a], B = m_points[b], C = m_points[c];
        if (Cross(A, B, C) >= 0f)
            return false; // 顺时针多边形中的凹角或退化角
        foreach (int p in V)
        {
            if (p == a || p == b || p == c)
                continue;
            Vector2 P = m_points[p];
            // A point lying on an edge of the candidate triangle counts as inside, so that corner
            // is not clipped.
            if (Cross(A, B, P) <= 0f && Cross(B, C, P) <= 0f && Cross(C, A, P) <= 0f)
                return false;
        }
        return true;
    }
}

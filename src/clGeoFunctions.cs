/*
 * Static 2D geometry helpers rotate a point by degrees about the origin or a pivot, and test
 * whether a point lies in a rectangle, circle or triangle. The triangle test combines the
 * side-of-line signs that the private orientation helper gives for each edge.
 */
using UnityEngine;

public class clGeoFunctions
{
    /// <summary>
    /// Counter-clockwise rotation with the angle converted from degrees; for example 90 degrees
    /// maps (1, 0) to about (0, 1).
    /// </summary>
    public static void mRotate(float RotAng, float x, float y, ref float Nx, ref float Ny)
    {
        RotAng *= Mathf.Deg2Rad;
        float snT = Mathf.Sin(RotAng);
        float csT = Mathf.Cos(RotAng);

        Nx = (x * csT) - (y * snT);
        Ny = (y * csT) + (x * snT);
    }

    /// <summary>
    /// Shifts the point so the pivot becomes the origin, rotates, then shifts back.
    /// </summary>
    public static void mRotate(float RotAng, float x, float y, float ox, float oy, ref float Nx, ref float Ny)
    {
        mRotate(RotAng, x - ox, y - oy, ref Nx, ref Ny);
        Nx += ox;
        Ny += oy;
    }

    /// <summary>
    /// Comparisons are strict, so points exactly on an edge count as outside; the float overload
    /// below behaves the same.
    /// </summary>
    public static bool mPointInRect( Vector2 aPoint, Rect aRect )
    {
        return (aPoint.x > aRect.xMin && aPoint.x < aRect.xMax &&
            aPoint.y > aRect.yMin && aPoint.y < aRect.yMax) ? true : false;
    }

    public static bool mPointInRect(float aPx, float aPy, float aX, float aY, float aWidth, float aHeight)
    {
        return (aPx > aX && aPx < aX + aWidth &&
            aPy > aY && aPy < aY + aHeight) ? true : false;
    }

    /// <summary>
    /// Compares squared distance with squared radius to avoid a square root; unlike the rectangle
    /// tests, the boundary counts as inside.
    /// </summary>
    public static bool mPointInCircle(float pX, float pY, float cX, float cY, float cR)
    {
        //Calculate Difference of Point-Circle Coordinates.
        float hSqr = (cX - pX);
        float vSqr = (cY - pY);

        //Just compare with the circle radius.
        return (hSqr * hSqr) + (vSqr * vSqr) <= cR * cR ? true : false;
    }

    /// <summary>
    /// Sign of the 2D cross product of the edge with the point: which side of the line the point
    /// lies on, 0 when collinear.
    /// </summary>
    static int mOrientation(float x1, float y1, float x2, float y2, float Px, float Py)
    {
        float Dot = (x2 - x1) * (Py - y1) - (Px - x1) * (y2 - y1);
        if ( Dot > 0f ) return 1;
        if ( Dot < 0f ) return -1;
        return 0;
    }

    /// <summary>
    /// Triangle (0,0),(1,0),(0,1) with point (0.2,0.2) gives o1=1, o2=1, o3=1, so o1==o3 returns
    /// true; zero signs mean the point is on an edge line and count as inside unless the other
    /// signs conflict.
    /// </summary>
    public static bool mPointInTriangle( float Px, float Py, float x1, float y1, float x2, float y2, float x3, float y3 )
    {
        int o1 = mOrientation(x1, y1, x2, y2, Px, Py);
        int o2 = mOrientation(x2, y2, x3, y3, Px, Py);

        if (o1 * o2 == -1) return false;

        int o3 = mOrientation(x3, y3, x1, y1, Px, Py);
        
        if ((o1 == o3) || (o3 == 0)) return true;

        if (o1 == 0) return (o2 * o3) >= 0;

        if (o2 == 0) return (o1 * o3) >= 0;

        return false;
    }

}

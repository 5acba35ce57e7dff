/*
 * Extension tests for whether one rectangle touches a side of another, each allowing a 5-pixel
 * gap. The side tests also require vertical overlap, trimmed by a quarter of r2's width.
 */
using Microsoft.Xna.Framework;

static class Rettangolo
{
    const int margine = 5;

    public static bool toccaAlto(this Rectangle r1,
                                Rectangle r2)
    {
        // For example, with r2.Top at 100, an r1.Bottom from 95 to 100 counts and 101 does not.
        return (r1.Bottom >= r2.Top - margine) &&
                (r1.Bottom <= r2.Top) &&
                (r1.Right >= r2.Left) &&
                !(r1.Left > r2.Right);
    }

    public static bool toccaSinistra(this Rectangle r1,
                                Rectangle r2)
    {
        return (r1.Right <= r2.Right) &&
            (r1.Right >= r2.Left - margine) &&
            (r1.Top <= r2.Bottom - r2.Width / 4) &&
            !(r1.Bottom < r2.Top + r2.Width / 4);
    }

    public static bool toccaDestra(this Rectangle r1,
                               Rectangle r2)
    {
        return (r1.Left >= r2.Left) &&
            (r1.Left <= r2.Right + margine) &&
            (r1.Top <= r2.Bottom - r2.Width / 4) &&
            !(r1.Bottom < r2.Top + r2.Width / 4);
    }
}

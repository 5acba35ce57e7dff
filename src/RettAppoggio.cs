/*
 * Provides extension tests for which side of r2 the box r1 touches. Each uses a tolerance band and
 * an inset so that corner contact is ignored. A box may match more than one side, and callers act
 * on each match.
 */
using Microsoft.Xna.Framework;

namespace AlriMex
{
    static class RettAppoggio
    {
        /// <summary>
        /// For a 32 pixel tile at Left 0 and Top 100, r1.Bottom must lie from 99 to 116, r1.Right
        /// must reach x 6 and r1.Left must start by x 26.
        /// </summary>
        public static bool toccaAlto(this Rectangle r1, Rectangle r2)
        {
            return (r1.Bottom >= r2.Top - 1 &&
                    r1.Bottom <= (r2.Top + (r2.Height / 2)) &&
                    (r1.Right >= r2.Left + (r2.Width / 5)) &&
                    r1.Left <= r2.Right - (r2.Width / 5));
        }
        public static bool toccaBasso(this Rectangle r1, Rectangle r2)
        {
            return (r1.Top <= (r2.Bottom + (r2.Height / 5)) &&
                    r1.Top >= r2.Bottom - 1 &&
                    (r1.Right >= r2.Left + (r2.Width / 5)) &&
                    r1.Left <= r2.Right - (r2.Width / 5));
        }
        public static bool toccaSinistra(this Rectangle r1, Rectangle r2)
        {
            return (r1.Right <= r2.Right &&
                   (r1.Right >= r2.Left - 5) &&
                   (r1.Top <= r2.Bottom - (r2.Width / 4)) &&
                   r1.Bottom >= r2.Top + (r2.Width / 4));
        }
        public static bool toccaDestra(this Rectangle r1, Rectangle r2)
        {
            return ((r1.Left >= r2.Left) &&
                    (r1.Left <= r2.Right + 5) &&
                    (r1.Top <= r2.Bottom - (r2.Width / 4)) &&
                    r1.Bottom >= r2.Top + (r2.Width / 4));
        }
    }
}

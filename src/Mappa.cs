/*
 * Turns a grid of tile numbers into Collisione tiles and records the level size in pixels, for
 * callers to use in collision and clamping. Tiles load their textures through Tile.cont, which
 * must be set before genera runs.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    /// <summary>
    /// Same tile builder as MappaSfondo: non-positive cells are empty, x comes from the first
    /// index.
    /// </summary>
    class Mappa
    {
        int LargSprite;
        int larghezza, altezza;
        List<Collisione> collisione = new List<Collisione>();
        public List<Collisione> Collisione
        {
            get { return collisione; }
        }

        public int Larghezza
        {
            get { return larghezza; }
        }
        public int Altezza
        {
            get { return altezza; }
        }

        public Mappa()
        {
        }

        /// <summary>
        /// Each call appends to the list without clearing it. At size 32, cell [2, 1] becomes the
        /// box (64, 32, 32, 32).
        /// </summary>
        public void genera(int[,] mappa, int grandezza)
        {
            for (int i = 0; i < mappa.GetLength(0); i++)
            {
                for (int j = 0; j < mappa.GetLength(1); j++)
                {
                    int n = mappa[i, j];
                    if (n > 0)
                        collisione.Add(new Collisione(n, new Rectangle(i * grandezza, j * grandezza, grandezza, grandezza)));
                    // These are written on every cell, so the last cell wins: a 3 by 2 grid at
                    // size 32 gives 96 by 64.
                    larghezza = (i + 1) * grandezza;
                    altezza = (j + 1) * grandezza;
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Collisione sl in collisione)
                sl.Draw(spriteBatch);
        }
    }
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace AlriMex
{
    /// <summary>
    /// Background tile layer, drawn behind the level and never collided. It builds tiles from a grid
    /// of values; a value of 0 or less leaves the cell empty.
    /// </summary>
    class MappaSfondo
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
        public MappaSfondo()
        { 
        }
        public void genera(int[,] mappa, int grandezza)
        {
            // The first index is the column, giving x, and the second is the row, giving y.
            for (int i = 0; i < mappa.GetLength(0); i++)
            {
                for (int j = 0; j < mappa.GetLength(1); j++)
                {
                    int n = mappa[i, j];
                    if (n > 0)
                        collisione.Add(new Collisione(n, new Rectangle(i * grandezza, j * grandezza, grandezza, grandezza)));
                    // The size is taken from the last cell visited, so an empty array leaves both
                    // at 0. For a 3 by 2 grid of size 64, the result is 192 by 128.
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

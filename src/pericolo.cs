/*
 * Represents a static hazard drawn over a box the size of its texture, fixed when it is
 * constructed. The public box and the visibile flag are for callers to test and set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    class pericolo
    {
        Texture2D texture;
        Vector2 posizione;
        public Rectangle rettangolo;
        public bool visibile = false;

        public pericolo(Texture2D nuovoTexture, Vector2 nuovaPosizione)
        {
            texture = nuovoTexture;
            posizione = nuovaPosizione;
            rettangolo = new Rectangle((int)posizione.X, (int)posizione.Y, texture.Width, texture.Height);
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, rettangolo, Color.White);
        }
    }
}

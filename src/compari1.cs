/*
 * Draws its texture stretched into a 140 by 23 box that is fixed at construction. Changing
 * posizione later does not move the box, so callers must set rettangolo to move it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    class compari1
    {
        Texture2D texture;
        public Vector2 posizione;
        public Rectangle rettangolo;
        public Vector2 posizioneSucc;
        public Vector2 posizionePrec;
        public bool stato = true;
        
        public compari1(Texture2D nuovoTexture, Vector2 nuovaPosizione)
        {
            texture = nuovoTexture;
            posizione = nuovaPosizione;
            rettangolo = new Rectangle((int)posizione.X, (int)posizione.Y, 140, 23);
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, rettangolo, Color.White);
        }
    }
}

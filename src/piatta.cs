/*
 * Represents a static platform whose box takes its texture's size at the constructor's position.
 * Draw uses only that box, so changing posizione later has no effect unless rettangolo is reset
 * too.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    class piatta
    {
        Texture2D texture;
        public Vector2 posizione;
        public Rectangle rettangolo;
        public Vector2 posizioneSucc;
        public Vector2 posizionePrec;
        public bool stato = true;

        public piatta(Texture2D nuovoTexture, Vector2 nuovaPosizione)
        {
            texture = nuovoTexture;
            posizione = nuovaPosizione;
            rettangolo = new Rectangle((int)posizione.X, (int)posizione.Y, nuovoTexture.Width, nuovoTexture.Height);
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, rettangolo, Color.White);
        }
    }
}

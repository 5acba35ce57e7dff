/*
 * Represents a moving platform that patrols sideways at 2 pixels per update. It turns when its
 * distanza counter reaches 0 or its starting value, the same scheme as nemici1. Draw stretches the
 * texture over the 140 by 23 box.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    class rampi
    {
        Texture2D texture;
        public Vector2 posizione;
        public Rectangle rettangolo;
        public Vector2 velocita;
        Vector2 origine;
        bool destra;
        public float distanza;
        float vecchiaDistanza;
        int altFrame;
        int largFrame;

        public Vector2 Posizione
        {
            get { return posizione; }
        }
        public bool stato = true;

        public rampi(Texture2D nuovoTexture, Vector2 nuovaPosizione, float nuovaDistanza, int NAltFrame, int NLargFrame)
        {
            texture = nuovoTexture;
            posizione = nuovaPosizione;
            distanza = nuovaDistanza;
            vecchiaDistanza = distanza;
            altFrame = NAltFrame;
            largFrame = NLargFrame;
        }
        public void Update(GameTime gameTime)
        {
            // The box is built before posizione moves, so the drawn box trails posizione by one
            // update's motion.
            rettangolo = new Rectangle((int)posizione.X, (int)posizione.Y, 140, 23);
            origine = new Vector2(rettangolo.Width / 2, rettangolo.Height / 2);
            posizione += velocita;
            origine = new Vector2(altFrame / 2, largFrame / 2);

            // With nuovaDistanza 50, the platform goes about 100 pixels left, then the same
            // distance back right, and repeats.
            if (distanza <= 0)
            {
                destra = true;
                velocita.X = 2;
            }
            else if (distanza >= vecchiaDistanza)
            {
                destra = false;
                velocita.X = -2;
            }
            if (destra)
                distanza++;
            else
                distanza--;
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, rettangolo, Color.White);
        }
    }
}

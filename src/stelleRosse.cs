/*
 * Represents a collectible red star with a looping "stellaRossa" animation over a 30 by 30 box;
 * captata and visibile are flags for callers. Load must run before Update, and Update before Draw,
 * because Draw throws until PlayAnimazione has set an animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    class stelleRosse
    {
        AnimazioneGiocatore animazione;
        Animazione giro;
        Texture2D texture;
        Vector2 posizione;
        public Rectangle rettangolo;
        public bool visibile = false;
        public bool captata;

        public stelleRosse(Texture2D nuovoTexture, Vector2 nuovaPosizione)
        {
            texture = nuovoTexture;
            posizione = nuovaPosizione;
        }
        public void Load(ContentManager Content)
        {
            giro = new Animazione(Content.Load<Texture2D>("stellaRossa"), 30, 0.1f, true, rettangolo);
        }
        public void Update(GameTime gameTime)
        {
            // Each update selects the same animation again, which PlayAnimazione ignores, so the
            // spin continues without restarting.
            rettangolo = new Rectangle((int)posizione.X, (int)posizione.Y, 30, 30);
            animazione.PlayAnimazione(giro);
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            animazione.Draw(gameTime, spriteBatch, posizione, SpriteEffects.None);
        }
    }
}

/*
 * Follows the same animated pattern as the flag, using the "vola" sheet and a private position.
 * Load creates the animation, Update rebuilds the 131 by 19 box and keeps the animation selected,
 * and Draw advances it. Draw throws before the first Update because no animation is selected.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace AlriMex
{
    class compari
    {
        AnimazioneGiocatore animazione;
        Animazione giro;
        Texture2D texture;
        Vector2 posizione;
        public Rectangle rettangolo;
        public bool visibile = false;

        public compari(Texture2D nuovoTexture, Vector2 nuovaPosizione)
        {
            texture = nuovoTexture;
            posizione = nuovaPosizione;
        }
        public void Load(ContentManager Content)
        {
            giro = new Animazione(Content.Load<Texture2D>("vola"), 131, 0.1f, true, rettangolo);
        }
        public void Update(GameTime gameTime)
        {
            rettangolo = new Rectangle((int)posizione.X, (int)posizione.Y, 131, 19);
            animazione.PlayAnimazione(giro);
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            animazione.Draw(gameTime, spriteBatch, posizione, SpriteEffects.None);
        }
    }
}

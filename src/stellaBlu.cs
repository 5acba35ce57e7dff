/*
 * Shows an animated sprite at a fixed position: Load builds the animation from the "stellaBlu"
 * texture, Update refreshes the public 30x30 bounds and hands the animation to the player, and
 * Draw renders the current frame there.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace AlriMex
{
    class stellaBlu
    {
        AnimazioneGiocatore animazione;
        Animazione giro;

        public bool captata;
        public bool visibile = false;
        Texture2D texture;
        Vector2 posizione;
        public Rectangle rettangolo;

        public stellaBlu(Texture2D nuovoTexture, Vector2 nuovaPosizione)
        {
            texture = nuovoTexture;
            posizione = nuovaPosizione;
        }

        public void Load(ContentManager Content)
        {
            giro = new Animazione(Content.Load<Texture2D>("stellaBlu"), 30, 0.1f, true, rettangolo);
        }

        public void Update(GameTime gameTime)
        {
            rettangolo = new Rectangle((int)posizione.X, (int)posizione.Y, 30, 30);
            // Runs every frame with giro, which only Load assigns, so Load must come first.
            animazione.PlayAnimazione(giro);
        }


        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            animazione.Draw(gameTime, spriteBatch, posizione, SpriteEffects.None);
        }
    }
}

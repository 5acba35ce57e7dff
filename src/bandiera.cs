/*
 * Wraps an AnimazioneGiocatore around a looping animation loaded from "bandiera". Update rebuilds
 * the box and calls PlayAnimazione each time, which starts the animation only once, and Draw
 * advances and draws it. Load must come before Update, and Draw throws NotSupportedException
 * before the first Update because no animation is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    /// <summary>
    /// Animated checkpoint flag. Its box uses a 131 by 19 size, while the frames are 34 pixels wide.
    /// </summary>
    class bandiera
    {
        AnimazioneGiocatore animazione;
        Animazione giro;
        Texture2D texture;
        public Vector2 posizione;
        public Rectangle rettangolo;
        public bool visibile = false;

        public bandiera(Texture2D nuovoTexture, Vector2 nuovaPosizione)
        {
            texture = nuovoTexture;
            posizione = nuovaPosizione;
        }
        public void Load(ContentManager Content)
        {
            giro = new Animazione(Content.Load<Texture2D>("bandiera"), 34, 0.1f, true, rettangolo);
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

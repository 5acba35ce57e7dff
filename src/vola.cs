/*
 * Update rebuilds a 131 by 19 box at the private posizione and keeps the "vola" animation
 * selected. Draw advances that animation by elapsed time and draws it at posizione. Draw throws
 * NotSupportedException if it is called before any Update, because no animation is selected yet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace AlriMex
{
    /// <summary>
    /// Lifting platform, animated at a fixed position. Load must run before the first Update,
    /// because Update plays the loaded animation.
    /// </summary>
    class vola
    {
        AnimazioneGiocatore animazione;
        Animazione giro;
        Texture2D texture;
        Vector2 posizione;
        public Rectangle rettangolo;
        public bool visibile = false;

        public vola(Texture2D nuovoTexture, Vector2 nuovaPosizione)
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
            // The box is rebuilt every update, but posizione never changes in this class, so the
            // box stays the same.
            rettangolo = new Rectangle((int)posizione.X, (int)posizione.Y, 131, 19);
            animazione.PlayAnimazione(giro);
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            animazione.Draw(gameTime, spriteBatch, posizione, SpriteEffects.None);
        }
    }
}

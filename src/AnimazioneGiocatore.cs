/*
 * Plays a sprite-sheet animation. PlayAnimazione chooses which Animazione runs, and Draw both
 * advances the frame by elapsed game time and draws the current frame. As a struct it holds its
 * own frame and timer, so each owner keeps one as a field and calls these methods on that field.
 * Draw needs a prior PlayAnimazione, and calling PlayAnimazione every update with the same
 * animation keeps progress instead of restarting it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;

namespace AlriMex
{
    struct AnimazioneGiocatore
    {
        Animazione animazione;
        int indexFrame;
        float timer;
        
        public Animazione Animation
        {
            get { return animazione; }
        }
        public int FrameIndex
        {
            get { return indexFrame; }
            set { indexFrame = value; }
        }
        public Vector2 origine
        {
            get { return new Vector2(animazione.largFrame / 2 - 25, animazione.altFrame / 2 - 25); }
        }
        public void PlayAnimazione(Animazione NuovaAnimazione)
        {
            // Reference equality with the current animation makes repeated calls do nothing, so
            // frame and timer survive calls made every update.
            if (animazione == NuovaAnimazione)
                return;

            animazione = NuovaAnimazione;
            indexFrame = 0;
            timer = 0.0f;
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 posizione, SpriteEffects effetto)
        {
            if (Animation == null)
                throw new NotSupportedException("c'è un problema..");

            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // One long frame can advance several frames: with TempoFrame 0.1 and 0.25 s
            // accumulated, the loop steps twice and leaves 0.05 s. Looping wraps by modulo, so
            // with conta 4 frame 3 goes to 0; otherwise the animation stops on its last frame.
            while (timer >= animazione.TempoFrame)
            {
                timer -= animazione.TempoFrame;
                if (animazione.Looping)
                    indexFrame = (indexFrame + 1) % animazione.conta;
                else
                    indexFrame = Math.Min(indexFrame + 1, animazione.conta - 1);
            }
            // Frames sit side by side in one row, so frame 2 of a 46 wide sheet starts at x 92.
            Rectangle rettangolo = new Rectangle(indexFrame * Animation.largFrame, 0, Animation.largFrame, Animation.altFrame);
            spriteBatch.Draw(Animation.Texture, posizione, rettangolo, Color.White, 0f, origine, 1f, effetto, 0.0f);
        }
    }
}

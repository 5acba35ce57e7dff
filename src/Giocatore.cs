/*
 * Models the keyboard-driven player. Update moves it by its velocity, rebuilds the 43 by 46 box,
 * reads input, picks an animation and adds gravity. Collisione then runs once for each tile to
 * resolve that box, and Draw picks a facing and hands off to AnimazioneGiocatore. Load must run
 * before Update so the animations it plays exist.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace AlriMex
{
    class Giocatore
    {
        public AnimazioneGiocatore animazioneGiocatore;
        public Animazione camminata;
        Animazione animazioneMinima, Salto, attacco;

        public Vector2 posizione = new Vector2(50, 12600);
        public Vector2 velocita;
        public Rectangle rect;
        public float distanzaX;
        public float distanzaY;
        public bool salto = false;
        public int vite = 5;

        GameTime animGameTimeStart;

        /// <summary>
        /// atk tells whether Q or E was held at the last Update; sinistra is the last horizontal
        /// facing.
        /// </summary>
        bool atk = false, sinistra = false;

        public Vector2 Posizione
        {
            get { return posizione; }
        }

        public Giocatore()
        { 
        }
        public void Load(ContentManager Content)
        {
            camminata = new Animazione(Content.Load<Texture2D>("camminata"), 46, 0.1f, true, rect);
            animazioneMinima = new Animazione(Content.Load<Texture2D>("stato"), 37, 0.15f, true, rect);
            Salto = new Animazione(Content.Load<Texture2D>("salto"), 42, 0.1f, true, rect);
            attacco = new Animazione(Content.Load<Texture2D>("attacco"), 46, 0.1f, true, rect);
        }
        public void Update(GameTime gameTime, Song effetto)
        {
            // The position moves first and the box is rebuilt from it, so tile checks made after
            // Update see this frame's position.
            posizione += velocita;
            rect = new Rectangle((int)posizione.X, (int)posizione.Y, 43, 46);

            Input(gameTime, effetto);

            if (!atk)
            {
                if (!salto)
                {
                    if (velocita.X != 0)
                        animazioneGiocatore.PlayAnimazione(camminata);
                    else if (velocita.X == 0)
                        animazioneGiocatore.PlayAnimazione(animazioneMinima);
                }
                // Gravity adds 0.4 while the falling speed is under 10, so it can pass 10 by up to
                // 0.4. From a jump's -9 it takes 48 updates and ends near 10.2.
                if (velocita.Y < 10)
                    velocita.Y += 0.4f;

                if (salto)
                {
                    animazioneGiocatore.PlayAnimazione(Salto);
                }
            }
            // The attack flag stays set while Q or E is held, so on the next frames the block above
            // is skipped and the attack plays on without restarting; it clears on release.
            if (Keyboard.GetState().IsKeyDown(Keys.Q) || Keyboard.GetState().IsKeyDown(Keys.E))
            {
                atk = true;
            }
            else
                atk = false;
            if (atk)
            {
                animGameTimeStart = gameTime;
                animazioneGiocatore.PlayAnimazione(attacco);
            }
        }
        void Input(GameTime gameTime, Song effetto)
        {
            if (Keyboard.GetState().IsKeyDown(Keys.Right))
            {
                // Horizontal speed scales with frame time, so at about 16.7 ms per update it is
                // about 4.2 pixels. Right wins when both arrows are held.
                velocita.X = (float)gameTime.ElapsedGameTime.TotalMilliseconds / 4;
                sinistra = false;
            }

            else if (Keyboard.GetState().IsKeyDown(Keys.Left))
            {
                velocita.X = -(float)gameTime.ElapsedGameTime.TotalMilliseconds / 4;
                // sinistra remembers facing left, so Draw can keep the sprite flipped while the
                // player stands still.
                sinistra = true;
            }
            else
                velocita.X = 0;
          
            // Only a landing in Collisione clears salto. The 5 pixel lift plus the -9 speed puts
            // the next box's bottom above the tile top minus one, outside the band toccaAlto
            // tests, so the jump is not taken for a landing at once.
            if (Keyboard.GetState().IsKeyDown(Keys.Up) && !salto)
            {
                posizione.Y -= 5;
                velocita.Y = -9;
                salto = true;
            }
        }
        public void Collisione(Rectangle nuovoRect, int larghezza, int altezza)
        {
            // Landing on a tile top stops the fall and clears salto so Up can jump again.
            if (RettAppoggio.toccaAlto(rect, nuovoRect))
            {
                rect.Y = nuovoRect.Y - rect.Height;
                velocita.Y = 0;
                salto = false;
            }
            // Hitting a tile's left side puts the player 2 pixels left of it: a tile at x 400 sets
            // posizione.X to 400 - 43 - 2 = 355.
            if (RettAppoggio.toccaSinistra(rect, nuovoRect))
            {
                posizione.X = nuovoRect.X - rect.Width - 2;
            }
            if (RettAppoggio.toccaDestra(rect, nuovoRect))
            {
                posizione.X = nuovoRect.X + nuovoRect.Width + 2;
            }
            // Bumping a tile's underside replaces any upward speed with a downward 1.
            if (RettAppoggio.toccaBasso(rect, nuovoRect))
            {
                velocita.Y = 1;
            }

            // The sides and the bottom clamp the position, while at the top only the vertical
            // speed is changed.
            if (posizione.X < 0)
                posizione.X = 0;
            if (posizione.X > larghezza - rect.Width)
                posizione.X = larghezza - rect.Width;
            if (posizione.Y < 0)
                velocita.Y = 1;
            if (posizione.Y > altezza - rect.Height)
                posizione.Y = altezza - rect.Height;
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            SpriteEffects effetto = SpriteEffects.None;
            if (velocita.X >= 0)
                effetto = SpriteEffects.None;
            else if (velocita.X < 0)
                effetto = SpriteEffects.FlipHorizontally;
            if (velocita.X == 0 && sinistra)
                effetto = SpriteEffects.FlipHorizontally;
            animazioneGiocatore.Draw(gameTime, spriteBatch, posizione, effetto);
        }
    }
}

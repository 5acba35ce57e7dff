/*
 * Models a patrolling enemy. Update moves it by its velocity, rebuilds its 43 by 46 box, turns it
 * at the ends of its patrol, picks an animation and adds gravity. Collisione runs once for each
 * tile and keeps it on the tiles and inside the level. Load must run before Update so the
 * animations exist.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    class nemici1
    {
        public AnimazioneGiocatore animazioneGiocatore;
        Animazione camminata;
        public Animazione attacco;
        Animazione Salto;

        public Vector2 posizione, velocita;
        public Rectangle rettangolo;
        bool destra;
        /// <summary>
        /// distanza counts the updates left before turning; vecchiaDistanza keeps the starting
        /// value as the far end of the count.
        /// </summary>
        public float distanza;
        float vecchiaDistanza;

        public Vector2 Posizione
        {
            get { return posizione; }
        }

        public bool salto = false;
        public int vite = 5;
        public Color colore = Color.White;

        public nemici1(Vector2 nuovaPosizione, float nuovaDistanza)
        {
            posizione = nuovaPosizione;
            distanza = nuovaDistanza;
            vecchiaDistanza = distanza;
        }

        public void Load(ContentManager Content)
        {
            camminata = new Animazione(Content.Load<Texture2D>("camminata"), 46, 0.1f, true, rettangolo);
            attacco = new Animazione(Content.Load<Texture2D>("stato"), 37, 0.25f, true, rettangolo);
            Salto = new Animazione(Content.Load<Texture2D>("salto"), 43, 0.1f, true, rettangolo);
        }
        public void Update(GameTime gameTime)
        {
            posizione += velocita;
            rettangolo = new Rectangle((int)posizione.X, (int)posizione.Y, 43, 46);

            // With nuovaDistanza 100, the first update sets the speed to -2 and distanza falls to
            // 0 over 100 updates, then climbs back. The enemy walks 200 pixels each way, starting
            // to the left.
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
            if (velocita.X != 0)
                animazioneGiocatore.PlayAnimazione(camminata);
            else if (velocita.X == 0)
                animazioneGiocatore.PlayAnimazione(attacco);
            // Gravity works as for the player: 0.4 per update while the vertical speed is under
            // 10.
            if (velocita.Y < 10)
                velocita.Y += 0.4f;
        }
        /// <summary>
        /// Resolves against one tile rectangle, so the caller runs it once for each tile. larghezza
        /// and altezza are the level width and height in pixels.
        /// </summary>
        public void Collisione(Rectangle nuovoRect, int larghezza, int altezza)
        {
            if (RettAppoggio.toccaAlto(rettangolo, nuovoRect))
            {
                // The box and posizione are both set on the tile's top, so a fast fall does not
                // leave the enemy sunk into it; zeroing velocity stops the fall.
                rettangolo.Y = nuovoRect.Y - rettangolo.Height;
                posizione.Y = rettangolo.Y;
                velocita.Y = 0;
                salto = false;
            }

            // A side hit puts the enemy 2 pixels outside the tile: a tile at x 400 gives
            // posizione.X 355 on its left side.
            if (RettAppoggio.toccaSinistra(rettangolo, nuovoRect))
            {
                posizione.X = nuovoRect.X - rettangolo.Width - 2;
            }
            if (RettAppoggio.toccaDestra(rettangolo, nuovoRect))
            {
                posizione.X = nuovoRect.X + nuovoRect.Width + 2;
            }
            // Bumping a tile's underside turns any upward speed into a downward 1.
            if (RettAppoggio.toccaBasso(rettangolo, nuovoRect))
            {
                velocita.Y = 1;
            }

            // The sides and the bottom clamp posizione, while at the top only the vertical speed
            // changes.
            if (posizione.X < 0)
                posizione.X = 0;
            if (posizione.X > larghezza - rettangolo.Width)
                posizione.X = larghezza - rettangolo.Width;
            if (posizione.Y < 0)
                velocita.Y = 1;
            if (posizione.Y > altezza - rettangolo.Height)
                posizione.Y = altezza - rettangolo.Height;
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The sprite is drawn flipped only while moving left.
            SpriteEffects effetto = SpriteEffects.None;
            if (velocita.X >= 0)
                effetto = SpriteEffects.None;
            else if (velocita.X < 0)
                effetto = SpriteEffects.FlipHorizontally;
            animazioneGiocatore.Draw(gameTime, spriteBatch, posizione, effetto);
        }
    }
}

/*
 * Checks rules that need no level: the four RettAppoggio contact tests against one fixed square,
 * the camera clamping to the world's edges, Mappa building tiles from a grid, and
 * AnimazioneGiocatore stepping frames by elapsed time. The map and animation tests start a Partita
 * first, because their objects need the running game's graphics device.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace AlriMex.Tests
{
    public class RegoleTests
    {
        // r2 spans 100..200 both ways: a fifth of a side is 20, a quarter 25, a half 50.
        static readonly Rectangle r2 = new Rectangle(100, 100, 100, 100);

        [Theory]
        // toccaAlto: bottom from 99 to 150, right from 120, left up to 180.
        [InlineData("alto", 100, 59, true)] [InlineData("alto", 100, 58, false)]
        [InlineData("alto", 100, 110, true)] [InlineData("alto", 100, 111, false)]
        [InlineData("alto", 80, 80, true)] [InlineData("alto", 79, 80, false)]
        [InlineData("alto", 180, 80, true)] [InlineData("alto", 181, 80, false)]
        // toccaBasso: top from 199 to 220, the same side limits.
        [InlineData("basso", 100, 199, true)] [InlineData("basso", 100, 198, false)]
        [InlineData("basso", 100, 220, true)] [InlineData("basso", 100, 221, false)]
        [InlineData("basso", 80, 210, true)] [InlineData("basso", 79, 210, false)]
        [InlineData("basso", 180, 210, true)] [InlineData("basso", 181, 210, false)]
        // toccaSinistra: right from 95 to 200, top up to 175, bottom from 125.
        [InlineData("sinistra", 55, 130, true)] [InlineData("sinistra", 54, 130, false)]
        [InlineData("sinistra", 160, 130, true)] [InlineData("sinistra", 161, 130, false)]
        [InlineData("sinistra", 80, 175, true)] [InlineData("sinistra", 80, 176, false)]
        [InlineData("sinistra", 80, 85, true)] [InlineData("sinistra", 80, 84, false)]
        // toccaDestra: left from 100 to 205, the same vertical limits.
        [InlineData("destra", 100, 130, true)] [InlineData("destra", 99, 130, false)]
        [InlineData("destra", 205, 130, true)] [InlineData("destra", 206, 130, false)]
        [InlineData("destra", 150, 175, true)] [InlineData("destra", 150, 176, false)]
        [InlineData("destra", 150, 85, true)] [InlineData("destra", 150, 84, false)]
        public void RettAppoggioAiBordi(string lato, int x, int y, bool atteso)
        {
            // With a 40-pixel side, y 59 puts the bottom at 99 and y 110 puts it at 150, the two
            // ends of the toccaAlto range; x 80 puts the right edge at 120, a fifth into r2.
            Rectangle r1 = new Rectangle(x, y, 40, 40);
            Func<Rectangle, Rectangle, bool> tocca = lato switch
            {
                "alto" => RettAppoggio.toccaAlto,
                "basso" => RettAppoggio.toccaBasso,
                "sinistra" => RettAppoggio.toccaSinistra,
                _ => RettAppoggio.toccaDestra,
            };
            Assert.Equal(atteso, tocca(r1, r2));
        }

        [Fact]
        public void LaCameraSiFermaAiBordiESegueInMezzo()
        {
            // An 800 by 500 view over a 2000 by 1000 world clamps the translation to -1200..0
            // across and -500..0 down.
            Camera camera = new Camera(new Viewport(0, 0, 800, 500));
            camera.Update(new Vector2(100, 100), 2000, 1000);
            // Centring on (100, 100) would need +300 and +150, which the clamp turns into zero.
            Assert.Equal(Vector3.Zero, camera.Trasforma.Translation);
            camera.Update(new Vector2(1900, 950), 2000, 1000);
            // Near the far corner the translation stops at the world size less the view size.
            Assert.Equal(new Vector3(-1200, -500, 0), camera.Trasforma.Translation);
            camera.Update(new Vector2(1000, 600), 2000, 1000);
            // In the middle the player is centred: -(1000 - 400) across and -(600 - 250) down.
            Assert.Equal(new Vector3(-600, -350, 0), camera.Trasforma.Translation);
        }

        [Fact]
        public void MappaGeneraSoloLeCellePositive()
        {
            // Collisione loads its texture through Tile.cont, which the game sets.
            using var partita = new Partita();
            Mappa mappa = new Mappa();
            // Three columns of two rows; the first index gives x.
            mappa.genera(new int[,] { { 0, 1 }, { 0, 0 }, { 2, -1 } }, 64);
            Assert.Collection(mappa.Collisione,
                c => Assert.Equal(new Rectangle(0, 64, 64, 64), c.rect),
                c => Assert.Equal(new Rectangle(128, 0, 64, 64), c.rect));
            Assert.Equal(192, mappa.Larghezza);
            Assert.Equal(128, mappa.Altezza);
        }

        [Fact]
        public void LAnimazioneAvanzaColTempoEGiraSuSeStessa()
        {
            using var partita = new Partita();
            GraphicsDevice device = partita.gioco.GraphicsDevice;
            // With frames 30 wide at 0.1 s each, the 120-pixel texture holds four frames and the
            // 60-pixel one holds two.
            Animazione quattro = new Animazione(new Texture2D(device, 120, 30), 30, 0.1f, true, Rectangle.Empty);
            Animazione altra = new Animazione(new Texture2D(device, 60, 30), 30, 0.1f, true, Rectangle.Empty);
            SpriteBatch spriteBatch = new SpriteBatch(device);
            AnimazioneGiocatore animazione = new AnimazioneGiocatore();
            animazione.PlayAnimazione(quattro);

            void Disegna(double secondi)
            {
                spriteBatch.Begin();
                // Each Draw receives its own elapsed time, and that time is what advances the
                // frame.
                animazione.Draw(new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(secondi)), spriteBatch, Vector2.Zero, SpriteEffects.None);
                spriteBatch.End();
            }
            // A slow tick of 0.35 s catches up three frames; the fourth step wraps to 0.
            Disegna(0.35);
            Assert.Equal(3, animazione.FrameIndex);
            Disegna(0.1);
            Assert.Equal(0, animazione.FrameIndex);
            Disegna(0.1);
            Assert.Equal(1, animazione.FrameIndex);

            animazione.PlayAnimazione(quattro);
            // Playing the animation that is already running keeps the frame index; a different one
            // restarts from 0.
            Assert.Equal(1, animazione.FrameIndex);
            animazione.PlayAnimazione(altra);
            Assert.Equal(0, animazione.FrameIndex);
        }
    }
}

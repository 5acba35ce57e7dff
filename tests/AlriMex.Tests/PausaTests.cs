/*
 * Checks pausing, quitting, the drawn screens and the loss of lives on a real game run through
 * Partita. P sets Game1's pausa flag and holds the world still until the gioca button reports a
 * click, and the esci button or Escape raises Exiting. Pixel checks draw once and read the back
 * buffer to find the sky, the menu and the black end screen. The last two tests let a hazard, or a
 * hazard and an enemy together, take lives.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace AlriMex.Tests
{
    public class PausaTests
    {
        [Fact]
        public void PFermaIlMondoEGiocaLoRiprende()
        {
            using var partita = new Partita();
            nemici1 nemico = partita.Campo<List<nemici1>>("nemici")[0];
            pulsanti gioca = partita.Campo<pulsanti>("gioca");
            // A click left over from an earlier pause must not resume the game.
            gioca.clickato = true;
            Partita.Tasti(Keys.P);
            partita.Frame();
            Partita.Tasti();

            Vector2 ferma = nemico.posizione;
            partita.Frame(10);
            Assert.True(partita.Campo<bool>("pausa"));
            // Ten paused frames leave the enemy exactly where it stopped.
            Assert.Equal(ferma, nemico.posizione);

            gioca.clickato = true;
            // Clicking gioca while paused clears pausa within five frames, and the enemy moves
            // again.
            partita.Frame(5);
            Assert.False(partita.Campo<bool>("pausa"));
            Assert.NotEqual(ferma, nemico.posizione);
        }

        [Fact]
        public void EsciEdEscChiudonoIlGioco()
        {
            // Each way of quitting gets its own game, which is disposed at the end of its loop
            // pass.
            foreach (bool conEsc in new[] { false, true })
            {
                using var partita = new Partita();
                bool chiuso = false;
                partita.gioco.Exiting += (s, e) => chiuso = true;
                if (conEsc)
                    Partita.Tasti(Keys.Escape);
                else
                {
                    // The button path sets pausa and a click on esci; one frame must then raise
                    // Exiting.
                    partita.Imposta("pausa", true);
                    partita.Campo<pulsanti>("esci").clickato = true;
                }
                partita.Frame();
                Assert.True(chiuso);
            }
        }

        [Fact]
        public void SfondoPausaEFineStannoSulloSchermo()
        {
            using var partita = new Partita();
            muovo sfondo1 = partita.Campo<muovo>("sfondo1");
            int primaX = sfondo1.rettangolo.X;
            partita.Frame(10);
            // Ten frames move the first background panel left of where it started.
            Assert.True(sfondo1.rettangolo.X < primaX);
            // Sky above the level: the background panels, not the clear colour.
            Assert.Equal(new Color(0xb0, 0xd8, 0xf0), partita.Schermo(400, 20));

            // The camera is far from the level's top-left corner; the menu is still on screen.
            partita.Imposta("pausa", true);
            partita.Frame();
            // Three menu colours: one at the screen centre (Y 250), one 60 pixels above it and one
            // 60 below it.
            Assert.Equal(new Color(0x20, 0x20, 0x40), partita.Schermo(400, 250));
            Assert.Equal(new Color(0x40, 0xc0, 0x40), partita.Schermo(400, 190));
            Assert.Equal(new Color(0xc0, 0x40, 0x40), partita.Schermo(400, 310));

            partita.Imposta("pausa", false);
            // Schermo draws without running an Update, so the cleared vivo flag alone decides the
            // black screen.
            partita.Imposta("vivo", false);
            Assert.Equal(Color.Black, partita.Schermo(400, 250));
        }

        [Fact]
        public void UnPericoloCostaUnaVitaERiportaAllaBandiera()
        {
            using var partita = new Partita();
            Assert.Equal(2, partita.Campo<List<bandiera>>("bandiere").Count);
            Giocatore giocatore = partita.giocatore;
            pericolo buca = partita.Campo<List<pericolo>>("pericoli")[0];
            // Standing on the hazard's top at zero speed puts the player on it for the next frame.
            partita.Metti(buca.rettangolo.X + 10, buca.rettangolo.Y - 46);

            partita.Frame();
            // One frame leaves four lives, returns the player to nuovaPosiz and keeps the game
            // running.
            Assert.Equal(4, giocatore.vite);
            Assert.Equal(partita.Campo<Vector2>("nuovaPosiz"), giocatore.posizione);
            Assert.True(partita.Campo<bool>("vivo"));
        }

        [Fact]
        public void DueColpiSullUltimaVitaFinisconoLaPartita()
        {
            using var partita = new Partita();
            Giocatore giocatore = partita.giocatore;
            pericolo buca = partita.Campo<List<pericolo>>("pericoli")[0];
            nemici1 nemico = partita.Campo<List<nemici1>>("nemici")[0];
            giocatore.vite = 1;
            // Player and enemy share one spot on the hazard, so both hits land in the same frame.
            giocatore.posizione = nemico.posizione = new Vector2(buca.rettangolo.X + 10, buca.rettangolo.Y - 46);
            giocatore.velocita = nemico.velocita = Vector2.Zero;

            partita.Frame();
            // From one life, two hits give -1 and end the game with vivo false.
            Assert.Equal(-1, giocatore.vite);
            Assert.False(partita.Campo<bool>("vivo"));
        }
    }
}

/*
 * Plays scripted rounds of a real game through Partita: keys are pressed with Tasti, the player is
 * placed with Metti, frames are run with Frame, and Game1's private fields are read by name. Each
 * test checks one rule: walking, jumping and hitting a wall; the Q attack; star scoring; platforms
 * hidden until 5000 points; three platform kinds; the enemy's patrol, chase and contact; and flags
 * as return points. Screen checks go through Mondo, which maps a world point through the camera
 * and reads the drawn pixel.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace AlriMex.Tests
{
    public class GiocoTests
    {
        [Fact]
        public void CamminaSaltaERicadeEIlMuroLoFerma()
        {
            using var partita = new Partita();
            // Thirty frames let the player land after spawning, so x and suolo are a standing
            // position.
            partita.Frame(30);
            Giocatore giocatore = partita.giocatore;
            float x = giocatore.posizione.X, suolo = giocatore.posizione.Y;

            Partita.Tasti(Keys.Right);
            partita.Frame(10);
            // Ten frames must carry the player more than 30 pixels, over three pixels a frame.
            Assert.True(giocatore.posizione.X > x + 30);

            Partita.Tasti(Keys.Up);
            partita.Frame(5);
            Assert.True(giocatore.salto);
            Assert.True(giocatore.posizione.Y < suolo - 20);
            // With every key released for 60 frames, the player must come back down to within 10
            // pixels of the starting floor height.
            Partita.Tasti();
            partita.Frame(60);
            Assert.False(giocatore.salto);
            Assert.InRange(giocatore.posizione.Y, suolo - 10, suolo + 10);

            // The wall block stands on the floor, the only tile above it.
            Rectangle muro = partita.Campo<Mappa>("mappa").Collisione.OrderBy(c => c.rect.Y).First().rect;
            Partita.Tasti(Keys.Right);
            partita.Frame(150);
            // After 150 frames of walking, the player's X must be 45 pixels short of the wall's
            // left edge, within 5, so the wall stopped it instead of letting it pass.
            Assert.Equal(muro.X - 43 - 2, giocatore.posizione.X, 5f);
        }

        [Fact]
        public void QMostraLAttaccoCheProsegueSenzaGravita()
        {
            using var partita = new Partita();
            Giocatore giocatore = partita.giocatore;
            // Y 12400 is above the spawn height, so the player starts this test in the air, where
            // gravity would act.
            partita.Metti(300, 12400);
            Partita.Tasti(Keys.Q);
            partita.Frame();
            Assert.Equal("attacco", giocatore.animazioneGiocatore.Animation.Texture.Name);
            // Held down, the attack runs on through its frames, and gravity leaves the fall speed be.
            float caduta = giocatore.velocita.Y;
            partita.Frame(15);
            Assert.True(giocatore.animazioneGiocatore.FrameIndex > 0);
            Assert.Equal(caduta, giocatore.velocita.Y);
            // The flag set while Q was held is cleared on the first frame after release.
            Partita.Tasti();
            partita.Frame(2);
            Assert.Equal("stato", giocatore.animazioneGiocatore.Animation.Texture.Name);
        }

        [Fact]
        public void OgniStellaContaUnaVoltaSolaEPoiSparisce()
        {
            using var partita = new Partita();
            Rectangle gialla = partita.Campo<List<stella>>("stelle")[0].rettangolo;
            // The first yellow star is drawn where its rectangle is, checked 20 pixels inside its
            // corner.
            Assert.Equal(new Color(0xf0, 0xe0, 0x20), partita.Mondo(gialla.X + 20, gialla.Y + 20));

            var stelle = new (Rectangle rettangolo, int punti)[]
            {
                (gialla, 10),
                (partita.Campo<List<stelleVerdi>>("stellaVerde")[0].rettangolo, 100),
                (partita.Campo<List<stellaBlu>>("stelleBlu")[0].rettangolo, 250),
                (partita.Campo<List<stelleRosse>>("stellaRossa")[0].rettangolo, 1000),
            };
            int punteggio = 0;
            foreach (var (rettangolo, punti) in stelle)
            {
                partita.Metti(rettangolo.X, rettangolo.Y);
                partita.Frame(3);
                punteggio += punti;
                // The score runs 10, 110, 360 and 1360: each star adds its value once, even though
                // the player stays on it for three frames.
                Assert.Equal(punteggio, partita.Campo<int>("punteggio"));
            }

            // Moving away and drawing again shows the yellow star's spot without its colour, so a
            // collected star is no longer drawn.
            partita.Metti(50, 12626);
            partita.Frame();
            Assert.NotEqual(new Color(0xf0, 0xe0, 0x20), partita.Mondo(gialla.X + 20, gialla.Y + 20));
        }

        [Fact]
        public void LePiattaformeNascosteCompaionoA5000Punti()
        {
            using var partita = new Partita();
            compari nascosta = partita.Campo<List<compari>>("compa")[0];
            Color viola = new Color(0xa0, 0x40, 0xc0);
            partita.Frame(2);
            // Below 5000 points the hidden platform keeps an empty rectangle, and no violet is
            // drawn at (1920, 12615) even with the player nearby.
            Assert.Equal(Rectangle.Empty, nascosta.rettangolo);
            partita.Metti(1950, 12600);
            partita.Frame();
            Assert.NotEqual(viola, partita.Mondo(1920, 12615));

            // Setting the score straight to 5000 is enough: one frame later the platform has a
            // rectangle and is drawn.
            partita.Imposta("punteggio", 5000);
            partita.Frame();
            Assert.NotEqual(Rectangle.Empty, nascosta.rettangolo);
            Assert.Equal(viola, partita.Mondo(1920, 12615));

            partita.Metti(nascosta.rettangolo.X + 10, nascosta.rettangolo.Y - 44);
            partita.Frame(30);
            // The standing Y is 44 above the platform's top, as on the fixed platform and the ramp
            // below.
            Assert.Equal(nascosta.rettangolo.Y - 44, partita.giocatore.posizione.Y);
            Assert.False(partita.giocatore.salto);
        }

        [Fact]
        public void PiattaFermaRampaCheTrasportaEVolaCheSolleva()
        {
            using var partita = new Partita();
            Giocatore giocatore = partita.giocatore;
            Rectangle piatta = partita.Campo<List<piatta>>("piattaforme")[0].rettangolo;
            partita.Metti(piatta.X + 30, piatta.Y - 44);
            partita.Frame(30);
            Assert.Equal(piatta.Y - 44, giocatore.posizione.Y);

            rampi rampa = partita.Campo<List<rampi>>("rampa")[0];
            partita.Metti(rampa.rettangolo.X + 40, rampa.rettangolo.Y - 44);
            float giocatoreX = giocatore.posizione.X, rampaX = rampa.posizione.X;
            partita.Frame(20);
            // Standing on the ramp, the player shifts by the ramp's own movement within 4 pixels,
            // and by at least 30 pixels in 20 frames, so the ramp carries it.
            Assert.Equal(rampa.posizione.X - rampaX, giocatore.posizione.X - giocatoreX, 4f);
            Assert.True(System.Math.Abs(giocatore.posizione.X - giocatoreX) >= 30);
            Assert.Equal(rampa.rettangolo.Y - 44, giocatore.posizione.Y);

            Rectangle vola = partita.Campo<List<vola>>("voli")[0].rettangolo;
            partita.Metti(vola.X + 30, vola.Y - 10);
            partita.Frame(10);
            // Placed 10 above the vola platform, the player ends 20 above its top with the jump
            // flag clear, so this platform lifts whoever stands on it.
            Assert.Equal(vola.Y - 20, giocatore.posizione.Y);
            Assert.False(giocatore.salto);
        }

        [Fact]
        public void IlNemicoPattugliaETornaIndietroAgliEstremi()
        {
            using var partita = new Partita();
            nemici1 nemico = partita.Campo<List<nemici1>>("nemici")[0];
            float partenza = nemico.posizione.X;
            Assert.Equal(-2, nemico.velocita.X);
            // The counter runs down from the patrol distance, then turns the enemy round.
            partita.Frame((int)nemico.distanza + 2);
            Assert.Equal(2, nemico.velocita.X);
            // By then the enemy has walked 120 pixels left, at 2 a frame, before turning.
            Assert.Equal(partenza - 120, nemico.posizione.X, 4f);
            partita.Frame(62);
            Assert.Equal(-2, nemico.velocita.X);

            // Falling at full speed, it lands standing on the floor's top, not sunk into it.
            nemico.posizione.Y = 12603;
            nemico.velocita.Y = 10;
            partita.Frame(5);
            // Five frames at fall speed 10 from 12603 would go past 12626; the enemy must stop
            // exactly there.
            Assert.Equal(12672 - 46, nemico.posizione.Y);
        }

        [Fact]
        public void IlNemicoInsegueDaVicinoEToccarloCostaUnaVita()
        {
            using var partita = new Partita();
            nemici1 nemico = partita.Campo<List<nemici1>>("nemici")[0];
            Giocatore giocatore = partita.giocatore;
            partita.Frame(30);
            // The enemy's direction after thirty frames is the baseline that out-of-reach
            // positions must leave unchanged.
            float verso = nemico.velocita.X;
            // Out of reach: too far to the side, then too high above.
            partita.Metti(nemico.posizione.X + 250, nemico.posizione.Y);
            partita.Frame();
            Assert.Equal(verso, nemico.velocita.X);
            partita.Metti(nemico.posizione.X + 150, nemico.posizione.Y - 200);
            partita.Frame();
            Assert.Equal(verso, nemico.velocita.X);

            partita.Metti(nemico.posizione.X + 150, nemico.posizione.Y);
            partita.Frame();
            // Within reach, 150 pixels to either side at the same height, the enemy turns its
            // speed toward the player.
            Assert.True(nemico.velocita.X > 0);
            partita.Metti(nemico.posizione.X - 150, nemico.posizione.Y);
            partita.Frame();
            Assert.True(nemico.velocita.X < 0);

            partita.Metti(nemico.posizione.X, nemico.posizione.Y);
            partita.Frame();
            // Touching the enemy leaves four lives and sends the player to nuovaPosiz, the return
            // point.
            Assert.Equal(4, giocatore.vite);
            Assert.Equal(partita.Campo<Vector2>("nuovaPosiz"), giocatore.posizione);
        }

        [Fact]
        public void LaBandieraToccataDiventaIlPuntoDiRitorno()
        {
            using var partita = new Partita();
            bandiera seconda = partita.Campo<List<bandiera>>("bandiere")[1];
            // The second flag is not the return point at first; touching it 20 pixels to its right
            // makes its position the new one.
            Assert.NotEqual(seconda.posizione, partita.Campo<Vector2>("nuovaPosiz"));
            partita.Metti(seconda.posizione.X + 20, seconda.posizione.Y);
            partita.Frame();
            Assert.Equal(seconda.posizione, partita.Campo<Vector2>("nuovaPosiz"));
        }
    }
}

/*
 * Starts a real game and checks the spawn: the map must reach past the start point (50, 12600),
 * and after sixty frames the player must stand still on a floor tile.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace AlriMex.Tests
{
    public class AvvioTests
    {
        [Fact]
        public void IlLivelloCopreLaPartenzaEIlGiocatoreSiPosaSulPavimento()
        {
            using var partita = new Partita();
            Mappa mappa = partita.Campo<Mappa>("mappa");
            Vector2 partenza = new Vector2(50, 12600);
            Assert.True(mappa.Larghezza > 800 && mappa.Altezza > partenza.Y + 46);

            partita.Frame(60);
            Giocatore giocatore = partita.giocatore;
            // Zero fall speed with the jump flag cleared means the fall has ended, not that it was
            // caught mid-air.
            Assert.Equal(0, giocatore.velocita.Y);
            Assert.False(giocatore.salto);
            Assert.Equal(partenza.X, giocatore.posizione.X);
            // Resting on a floor tile right below the spawn.
            Assert.Contains(mappa.Collisione, c => RettAppoggio.toccaAlto(giocatore.rect, c.rect));
            Assert.InRange(giocatore.posizione.Y, partenza.Y, partenza.Y + 40);
        }
    }
}

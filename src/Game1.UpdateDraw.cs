/*
 * Runs the per-frame game logic and rendering for the level. While not paused, Update moves the
 * player (only while alive), the enemies, the scrolling backgrounds and the animated objects. It
 * resolves collisions against the map, platforms, ramps and moving pieces, awards points for
 * stars, and handles flags, hazards and enemy contact that cost lives. While paused, it only polls
 * the play and exit buttons with the mouse state read at the top. Draw renders the background in
 * screen space, then the world through the camera transform, then the pause menu and game-over
 * picture in screen space. The flags pausa, vivo and punteggio, and the respawn point nuovaPosiz,
 * are shared between the two methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace AlriMex
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        protected override void UnloadContent()
        {

        }

        protected override void Update(GameTime gameTime)
        {

            // The mouse is read once per frame, so both pause buttons see the same snapshot.
            MouseState stato=Mouse.GetState();

            if (!pausa)
            {
                // Clearing gioca.clickato on entering pause stops a click left over from the last
                // resume from ending the pause again in the next frame.
                if (Keyboard.GetState().IsKeyDown(Keys.P))
                {
                    pausa=true;
                    gioca.clickato = false;
                }
                

                // Once the last life is lost the player no longer moves or reads input.
                if (vivo)
                    giocatore.Update(gameTime,effetto);

                foreach (nemici1 N in nemici)
                    N.Update(gameTime);

                // Escape is only checked here, so it does nothing while the game is paused.
                if (Keyboard.GetState().IsKeyDown(Keys.Escape))
                    Exit();

                // An enemy overlapping any platform stops horizontally, whatever the platform's
                // stato. The chase step below runs afterwards and can give it a speed again in the
                // same frame.
                foreach (piatta p in piattaforme)
                {

                    foreach (nemici1 N in nemici)
                    {
                        if (N.rettangolo.Intersects(p.rettangolo))
                            N.velocita.X = 0;
                    }
                }


                // The two panels leapfrog to scroll without end. Once a panel's right edge passes
                // X = 0, it is placed right after the other panel. For example, panel 1, 800 wide
                // at X = -800, moves to sfondo2.X + 800.
                if (sfondo1.rettangolo.X + sfondo1.texture.Width <= 0)
                    sfondo1.rettangolo.X = sfondo2.rettangolo.X + sfondo2.texture.Width;
                if (sfondo2.rettangolo.X + sfondo2.texture.Width <= 0)
                    sfondo2.rettangolo.X = sfondo1.rettangolo.X + sfondo1.texture.Width;

                // The panels move only after being repositioned, so the wrap uses last frame's
                // positions.
                sfondo1.Update();
                sfondo2.Update();

                foreach (stella Stel in stelle)
                    Stel.Update(gameTime);
                foreach (stellaBlu SB in stelleBlu)
                    SB.Update(gameTime);
                foreach (stelleRosse SR in stellaRossa)
                    SR.Update(gameTime);
                foreach (stelleVerdi SV in stellaVerde)
                    SV.Update(gameTime);

                foreach (bandiera band in bandiere)
                    band.Update(gameTime);

                foreach (vola V1 in voli)
                    V1.Update(gameTime);

                foreach (rampi R1 in rampa)
                    R1.Update(gameTime);


                // Each map collision rectangle is resolved for every enemy and then for the
                // player. camera.Update runs once per rectangle, so the camera ends on the
                // player's position after the last one, and it does not move at all when the map
                // has no collision rectangles.
                foreach (Collisione C in mappa.Collisione)
                {
                    foreach (nemici1 N in nemici)
                    {
                        N.Collisione(C.rect, mappa.Larghezza, mappa.Altezza);
                    }

                    giocatore.Collisione(C.rect, mappa.Larghezza,
                        mappa.Altezza);

                    camera.Update(giocatore.Posizione, mappa.Larghezza, mappa.Altezza);
                }

                // This is a simple chase, run for each enemy in turn. The player's distanzaX and
                // distanzaY fields are overwritten each time, so they end holding the last enemy's
                // values.
                foreach (nemici1 N in nemici)
                {
                    giocatore.distanzaX = N.posizione.X - giocatore.posizione.X;
                    giocatore.distanzaY = N.posizione.Y - giocatore.posizione.Y;

                    // distanzaX is enemy X minus player X, so a negative value means the enemy is
                    // on the left. The speed is the elapsed milliseconds over 5: a 16.67 ms frame
                    // gives about 3.33 toward the player. A gap strictly between -1 and 1, other
                    // than 0, leaves the velocity as it was.
                    if (giocatore.distanzaX >= -200 && giocatore.distanzaX <= 200)
                    {
                        if (giocatore.distanzaY >= 130 ||
                            giocatore.distanzaY <= -130)
                        {
                            // A vertical gap of 130 or more only rewrites distanzaY. It changes no
                            // enemy velocity, so that enemy keeps its current speed.
                            giocatore.distanzaY = 201;
                        }
                        else if (giocatore.distanzaX < -1)
                            N.velocita.X = (float)gameTime.ElapsedGameTime.TotalMilliseconds /
                                5;
                        else if (giocatore.distanzaX > 1)
                            N.velocita.X = -(float)gameTime.ElapsedGameTime.TotalMilliseconds /
                                5;
                        else if (giocatore.distanzaX == 0)
                            N.velocita.X = 0;
                    }
                }

                // Only platforms with stato set hold the player up. Touching one zeroes the
                // vertical speed and clears salto.
                foreach (piatta p in piattaforme)
                    if (p.stato)
                    {
                        if (p.rettangolo.Intersects(
                            giocatore.rect))
                        {
                            giocatore.velocita.Y = 0;
                            giocatore.salto = false;
                        }
                    }

                // An active ramp also carries the player by adding its horizontal speed to the
                // player's. For example, a ramp at 2 and a player at 3 give 5 for this frame.
                foreach (rampi R in rampa)
                {
                    if (R.stato)
                    {
                        if (giocatore.rect.Intersects(R.rettangolo)
                            )
                        {
                            giocatore.velocita.Y = 0;
                            giocatore.salto = false;
                            giocatore.velocita.X = R.velocita.X + giocatore.velocita.X;
                        }
                    }
                }

                // visibile marks a star as already taken. It turns true on first touch, so the
                // points are added only once, and Draw skips taken stars. Each kind scores
                // differently: stella 10, stelleVerdi 100, stellaBlu 250 and stelleRosse 1000.
                foreach (stella Stel in stelle)
                {
                    if (!Stel.visibile)
                    {
                        if (Stel.rettangolo.Intersects(
                            giocatore.rect))
                        {
                            Stel.visibile = true;
                            punteggio = punteggio + 10;
                        }
                    }
                }
                foreach (stelleVerdi SV in stellaVerde)
                {
                    if (!SV.visibile)
                    {
                        if (SV.rettangolo.Intersects(
                            giocatore.rect))
                        {
                            SV.visibile = true;
                            punteggio = punteggio + 100;
                        }
                    }
                }
                foreach (stellaBlu SB in stelleBlu)
                {
                    if (!SB.visibile)
                    {
                        if (SB.rettangolo.Intersects(
                            giocatore.rect))
                        {
                            SB.visibile = true;
                            punteggio = punteggio + 250;
                        }
                    }
                }
                foreach (stelleRosse SR in stellaRossa)
                {
                    if (!SR.visibile)
                    {
                        if (SR.rettangolo.Intersects(
                            giocatore.rect))
                        {
                            SR.visibile = true;
                            punteggio = punteggio + 1000;
                        }
                    }
                }

                // Touching a vola piece stops any fall and lifts the player one pixel per frame,
                // so standing on it moves the player upward with it.
                foreach (vola V in voli)
                {
                    if (V.rettangolo.Intersects(
                        giocatore.rect))
                    {
                        giocatore.velocita.Y = 0;
                        giocatore.salto = false;
                        giocatore.posizione.Y -= 1;
                    }
                }

                // compari pieces animate and are drawn only from 5000 points on. The contact check
                // below runs at any score.
                foreach (compari C in compa)
                {
                    if (punteggio >= 5000)
                    {
                        C.Update(gameTime);
                    }

                }

                foreach (compari C in compa)
                {
                    if (C.rettangolo.Intersects(
                        giocatore.rect))
                    {
                        giocatore.velocita.Y = 0;
                        giocatore.salto = false;
                    }
                }

                // Touching a flag makes its position the respawn point. If several flags overlap
                // the player, the last one in the list wins.
                foreach (bandiera band in bandiere)
                {
                    if (giocatore.rect.Intersects(band.rettangolo))
                    {
                        nuovaPosiz = band.posizione;
                    }
                }

                // Each hazard that RettAppoggio.toccaAlto reports costs one life and moves the
                // player back to nuovaPosiz. Two hits in one frame cost two lives.
                foreach (pericolo p in pericoli)
                    if (RettAppoggio.toccaAlto(giocatore.rect, p.rettangolo))
                    {
                        giocatore.vite = giocatore.vite - 1;
                        giocatore.posizione = nuovaPosiz;
                    }

                foreach (nemici1 N in nemici)
                {
                   // Enemy contact works like a hazard: it costs a life per overlapping enemy and
                   // respawns the player at the last flag.
                   if (giocatore.rect.Intersects(N.rettangolo))
                    {
                        giocatore.vite = giocatore.vite - 1;
                        giocatore.posizione = nuovaPosiz;
                    }

                   // Every enemy is tinted red each frame, whether or not it touched the player.
                   N.colore = Color.Red;
                }
                // Once vivo is false, giocatore.Update no longer runs and Draw shows the game-over
                // picture. The rest of the world keeps updating.
                if (giocatore.vite <= 0)
                {
                    vivo = false;
                }

            }
            else if (pausa)
            {
                // The buttons are read before they are updated, so a click seen in this frame's
                // update takes effect in the next frame.
                if (gioca.clickato) pausa = false;
                if (esci.clickato) Exit();
                gioca.Update(stato);
                esci.Update(stato);
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);

            // The scrolling background panels stand in screen space, behind everything.
            spriteBatch.Begin();
            sfondo1.Draw(spriteBatch);
            sfondo2.Draw(spriteBatch);
            spriteBatch.End();

            // The level is drawn in world space through the camera transform.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend,
                null, null, null, null,
                        camera.Trasforma);
            
            // This world-space copy of the pause menu goes through the camera transform. In
            // Deferred mode it is painted before the map and sprites below, so they draw over it.
            // The screen-space copy further down is the one left on top.
            if(pausa)
            {
                spriteBatch.Draw(pausaTexture, pausaRett, Color.White);
                gioca.Draw(spriteBatch);
                esci.Draw(spriteBatch);
            }

            // In Deferred mode, sprites are layered in call order, so the map background goes
            // first and each later call draws over it.
            mappaSfondo.Draw(spriteBatch);

            mappa.Draw(spriteBatch);

            foreach (rampi R in rampa)
                R.Draw(gameTime, spriteBatch);
            foreach (vola V1 in voli)
                V1.Draw(gameTime, spriteBatch);
            // This uses the same 5000-point gate as the compari update.
            if (punteggio >= 5000)
            {
                foreach (compari C in compa)
                    C.Draw(gameTime, spriteBatch);
            }
            foreach (bandiera band in bandiere)
                band.Draw(gameTime,spriteBatch);
            foreach (nemici1 N in nemici)
                N.Draw(gameTime,spriteBatch);

            // Taken stars (visibile true) are not drawn.
            foreach (stella Stel in stelle)
                if (!Stel.visibile)
                {
                    Stel.Draw(gameTime,spriteBatch);
                }
            foreach (stellaBlu SB in stelleBlu)
                if (!SB.visibile)
                {
                    SB.Draw(gameTime,spriteBatch);
                }
            foreach (stelleRosse SR in stellaRossa)
                if (!SR.visibile)
                {
                    SR.Draw(gameTime,spriteBatch);
                }
            foreach (stelleVerdi SV in stellaVerde)
                if (!SV.visibile)
                {
                    SV.Draw(gameTime,spriteBatch);
                }

            foreach(pericolo p in pericoli)
                p.Draw(spriteBatch);

            // Platforms and the player are drawn last in the world.
            foreach (piatta p in piattaforme)
                p.Draw(spriteBatch);

            giocatore.Draw(gameTime, spriteBatch);

            spriteBatch.End();

            // The pause menu and the game-over picture stand in screen space on top of the scene,
            // where pulsanti tests the mouse.
            spriteBatch.Begin();
            if(pausa) 
            {
                spriteBatch.Draw(pausaTexture, pausaRett, Color.White);
                gioca.Draw(spriteBatch);
                esci.Draw(spriteBatch);
            }

            // The game-over picture stays on top of the frozen scene for as long as vivo is false.
            if (!vivo)
            {
                spriteBatch.Draw(perso,
                    persoRect,
                    Color.White);
            }
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

// One window and one graphics device at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlriMex.Tests
{
    /// <summary>
    /// A real Game1, started and run frame by frame as Game.Run would; its private fields are
    /// read and set by reflection, and keys are pressed through MonoGame's Keyboard.SetKeys.
    /// </summary>
    sealed class Partita : IDisposable
    {
        public readonly Game1 gioco = new Game1();

        public Partita()
        {
            Tasti();
            gioco.RunOneFrame();
        }

        static FieldInfo Campo(string nome) =>
            typeof(Game1).GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

        public T Campo<T>(string nome) => (T)Campo(nome).GetValue(gioco);

        public void Imposta(string nome, object valore) => Campo(nome).SetValue(gioco, valore);

        public Giocatore giocatore => Campo<Giocatore>("giocatore");

        public void Frame(int quanti = 1)
        {
            // Cleared first so that each frame is exactly one Update and one Draw.
            for (int i = 0; i < quanti; i++)
            {
                gioco.ResetElapsedTime();
                gioco.RunOneFrame();
            }
        }

        /// <summary>Draws a frame as Game1.Draw does and reads one pixel of the screen.</summary>
        public Color Schermo(int x, int y)
        {
            typeof(Game1).GetMethod("Draw", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(gioco, new object[] { new GameTime() });
            Color[] pixel = new Color[1];
            gioco.GraphicsDevice.GetBackBufferData(new Rectangle(x, y, 1, 1), pixel, 0, 1);
            return pixel[0];
        }

        /// <summary>The pixel on screen where the camera shows the world point (x, y).</summary>
        public Color Mondo(float x, float y)
        {
            Vector2 punto = Vector2.Transform(new Vector2(x, y), Campo<Camera>("camera").Trasforma);
            return Schermo((int)punto.X, (int)punto.Y);
        }

        /// <summary>Puts the player at (x, y), standing still.</summary>
        public void Metti(float x, float y)
        {
            giocatore.posizione = new Vector2(x, y);
            giocatore.velocita = Vector2.Zero;
        }

        public static void Tasti(params Keys[] tasti) =>
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new List<Keys>(tasti) });

        public void Dispose()
        {
            Tasti();
            gioco.Dispose();
        }
    }
}

/*
 * Holds one strip animation: equal-width frames laid side by side in a texture, a time per frame,
 * a looping flag and a rectangle. The frame height is the whole texture height.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace AlriMex
{
    class Animazione
    {
        Texture2D texture;
        public int largFrame;
        float tempoFrame;
        public int conta;
        bool looping;
        public Rectangle rettangolo;

        public Texture2D Texture
        { get { return texture; } }

        public int altFrame

        { get { return texture.Height; } }

        public float TempoFrame

        { get { return tempoFrame; } }

        public bool Looping

        { get { return looping; } }

        public Rectangle Rettangolo

        { get { return rettangolo; } }


        public Animazione(Texture2D nuovoTexture, int larghezza, float nuovoTempo, bool NuovoLooping, Rectangle rett)

        {
            texture = nuovoTexture;
            largFrame = larghezza;
            tempoFrame = nuovoTempo;
            looping = NuovoLooping;

            // Integer division gives the frame count. A 100-pixel texture with 32-pixel frames
            // gives 3, and the leftover 4 pixels are dropped.
            conta = texture.Width /
                largFrame;

            rettangolo = rett;
        }
    }
}

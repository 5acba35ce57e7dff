using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    /// <summary>
    /// Background panel that scrolls left a fixed step every Update; Game1 leapfrogs two of them.
    /// </summary>
    class muovo : sfondo
    {
        const int passo = 1;

        public muovo(Texture2D nuovoTexture, Rectangle nuovoRettangolo)
        {
            texture = nuovoTexture;
            rettangolo = nuovoRettangolo;
        }
        public void Update()
        {
            rettangolo.X -= passo;
        }
    }
}

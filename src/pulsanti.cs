/*
 * Provides a clickable button that fades while the mouse is over it. Load must run before Update,
 * which sizes the box from the texture, and Draw uses the box from the last Update. clickato is
 * set by a left press over the button and is not cleared here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace AlriMex
{
    class pulsanti
    {
        Texture2D texture;
        Vector2 posizione;
        Rectangle rettangolo;
        Color colore = Color.White;
        bool giu;
        public bool clickato;

        public pulsanti()
        {
        }
        public void Load(Texture2D nuovoTexture, Vector2 nuovaPosizione)
        {
            texture = nuovoTexture;
            posizione = nuovaPosizione;
        }
        public void Update(MouseState mouse)
        {
            // The passed-in state is replaced with a fresh read of the mouse.
            mouse = Mouse.GetState();
            rettangolo = new Rectangle((int)posizione.X, (int)posizione.Y, texture.Width, texture.Height);
            Rectangle mouseRect = new Rectangle(mouse.X, mouse.Y, 1, 1);
            if (mouseRect.Intersects(rettangolo))
            {
                // Alpha steps by 3, and 255 is 85 steps, so the fade lands exactly on 0 and 255
                // and reverses there.
                if (colore.A == 255) giu = false;
                if (colore.A == 0) giu = true;
                if (giu) colore.A += 3; else colore.A -= 3;
                if (mouse.LeftButton == ButtonState.Pressed)
                {
                    clickato = true;
                    colore.A = 255;
                }
            }
            else if (colore.A < 255) colore.A += 3;
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, rettangolo, colore);
        }

    }
}

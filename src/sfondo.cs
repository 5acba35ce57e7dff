/*
 * Draws one texture stretched to fill the rectangle rettangolo, untinted because Color.White
 * leaves texture colors unchanged.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace AlriMex
{
    class sfondo
    {
        public Texture2D texture;
        public Rectangle rettangolo;

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, rettangolo, Color.White);
        }
    }
}

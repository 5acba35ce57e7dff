/*
 * Tile draws a texture stretched over its rectangle. Collisione loads the texture named "mattone"
 * plus its number through one static ContentManager shared by every tile, so cont must be set
 * before the first Collisione is made.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    class Tile
    {
        protected Texture2D texture;
        public Rectangle rettangolo;
        static ContentManager content;

        public Rectangle rect
        {
            get { return rettangolo; }
            protected set { rettangolo = value; }
        }
        public static ContentManager cont
        {
            protected get { return content; }
            set { content = value; }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, rettangolo, Color.White);
        }
    }
    class Collisione : Tile
    {
        public Collisione(int i, Rectangle nuovoRect)
        {
            texture = cont.Load<Texture2D>("mattone" + i);
            rettangolo = nuovoRect;
        }
    }
}

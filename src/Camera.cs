/*
 * Builds a translation matrix that puts the followed position at the centre of the viewport,
 * clamped so the view stops at the level edges. Update must run before Trasforma is used, because
 * until then the field holds a default, all-zero Matrix.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace AlriMex
{
    public class Camera
    {
        public Matrix trasforma;
        Vector2 centro;
        Viewport vista;

        public Matrix Trasforma
        {
            get { return trasforma; }
        }
        public Camera (Viewport NuovaVista)
        {
            vista = NuovaVista;
        }
        public void Update(Vector2 posizione, int larghezza, int altezza)
        {
            // With an 800 wide view, the centre stays between 400 and larghezza - 400. A level
            // narrower than the view is not handled here.
            if (posizione.X < vista.Width / 2)
                centro.X = vista.Width / 2;
            else if (posizione.X > larghezza - (vista.Width / 2))
                centro.X = larghezza - (vista.Width / 2);
            else
                centro.X = posizione.X;
            // The vertical clamp works the same way: a 480 tall view keeps the centre between 240
            // and altezza - 240.
            if (posizione.Y < vista.Height / 2)
                centro.Y = vista.Height / 2;
            else if (posizione.Y > altezza - (vista.Height / 2))
                centro.Y = altezza - (vista.Height / 2);
            else
                centro.Y = posizione.Y;
            // Shifting by half the view minus the centre maps a centre X of 1000 on an 800 wide
            // view to screen x 400, a shift of -600.
            trasforma = Matrix.CreateTranslation(new Vector3(-centro.X + (vista.Width / 2), -centro.Y + (vista.Height / 2), 0));
        }
    }
}

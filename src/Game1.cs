using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
using System.Security;

namespace AlriMex

{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        //---------------------------------------VARIABILI DI UTILITà----------------------------------
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        //--------(PIATTAFORMA)---------------------------------
        Mappa mappa;
        List<piatta> piattaforme = new List<piatta>();
        //------------------(STELLE)--------------------------
        List<stella> stelle = new List<stella>();
        List<stellaBlu> stelleBlu = new List<stellaBlu>();
        List<stelleVerdi> stellaVerde = new List<stelleVerdi>();
        List<stelleRosse> stellaRossa = new List<stelleRosse>();
        //------------------(SFONDO)--------------------
        sfnd sfndo;
        //-------------(GIOCATORE)---------------
        Giocatore giocatore;
        Camera camera;
        muovo sfondo1;
        muovo sfondo2;
        SpriteFont font;
        int punteggio;
        List<pericolo> pericoli = new List<pericolo>();
        Texture2D perso;
        Rectangle persoRect;
        /// <summary>
        /// Starts true; the other state flags start false.
        /// </summary>
        bool vte=true;
        public Vector2 nuovaPosiz;
        List<vola> voli=new List<vola>();
        Texture2D pausaTexture;
        Rectangle pausaRett;
        bool paus = false;
        List<rampi> rampa = new List<rampi>();
        List<nemici1> nemici=new List<nemici1>();
        List<bandiera> bandiere = new List<bandiera>();
        pulsanti gioca;
        pulsanti esci;
        List<compari> compa = new List<compari>();
        Song effetto;
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.IsFullScreen = false;
            // The 800×500 window size is only a preference; it is applied when the device manager
            // creates the device.
            graphics.PreferredBackBufferHeight = 500;
            graphics.PreferredBackBufferWidth = 800;
            // Content.Load paths are resolved relative to this folder.
            Content.RootDirectory = "Content";
        }


        /// <summary>
        /// XNA calls Initialize after the graphics device exists, so GraphicsDevice.Viewport is
        /// valid here but not in the constructor.
        /// </summary>
        protected override void Initialize()
        {
            mappa = new Mappa();
            sfndo = new sfnd();
            giocatore = new Giocatore();

            // The camera is built from the current viewport, which follows the 800×500 back buffer
            // requested in the constructor.
            camera = new Camera(GraphicsDevice.Viewport);
            IsMouseVisible = true;
            // base.Initialize must come last: it calls LoadContent, which may rely on the objects
            // created above.
            base.Initialize();
        }
    }
}

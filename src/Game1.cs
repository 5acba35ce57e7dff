using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;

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
        MappaSfondo mappaSfondo;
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
        /// True until the last life is lost; then the player stops and the game-over picture shows.
        /// </summary>
        bool vivo=true;
        public Vector2 nuovaPosiz;
        List<vola> voli=new List<vola>();
        Texture2D pausaTexture;
        Rectangle pausaRett;
        bool pausa = false;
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
            mappaSfondo = new MappaSfondo();
            giocatore = new Giocatore();

            // The camera is built from the current viewport, which follows the 800×500 back buffer
            // requested in the constructor.
            camera = new Camera(GraphicsDevice.Viewport);
            IsMouseVisible = true;
            // base.Initialize must come last: it calls LoadContent, which may rely on the objects
            // created above.
            base.Initialize();
        }

        /// <summary>
        /// Builds the level: a 40 by 200 grid of 64 pixel tiles, the player's spawn near its bottom
        /// left, and the objects met in the first screens walking right.
        /// </summary>
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Collisione loads its texture through Tile.cont, so it is set before any genera.
            Tile.cont = Content;

            // First index the column, second the row: floor (1) on soil (2) along the bottom, a
            // wall block at column 10 and a gap at column 20; background pillars (3) behind.
            int[,] livello = new int[40, 200];
            int[,] fondale = new int[40, 200];
            for (int i = 0; i < 40; i++)
            {
                livello[i, 198] = 1;
                livello[i, 199] = 2;
                for (int j = 193; j < 198; j++)
                    if (i % 3 == 0)
                        fondale[i, j] = 3;
            }
            livello[10, 197] = 2;
            livello[20, 198] = 0;
            mappa.genera(livello, 64);
            mappaSfondo.genera(fondale, 64);

            giocatore.Load(Content);

            Texture2D sfondoTexture = Content.Load<Texture2D>("sfondo");
            sfondo1 = new muovo(sfondoTexture, new Rectangle(0, 0, sfondoTexture.Width, sfondoTexture.Height));
            sfondo2 = new muovo(sfondoTexture, new Rectangle(sfondoTexture.Width, 0, sfondoTexture.Width, sfondoTexture.Height));

            pausaTexture = Content.Load<Texture2D>("pausa");
            pausaRett = new Rectangle(200, 100, 400, 300);
            gioca = new pulsanti();
            gioca.Load(Content.Load<Texture2D>("gioca"), new Vector2(340, 170));
            esci = new pulsanti();
            esci.Load(Content.Load<Texture2D>("esci"), new Vector2(340, 290));
            perso = Content.Load<Texture2D>("perso");
            persoRect = new Rectangle(200, 125, 400, 250);

            // The floor's top is at 12672; objects at y 12630 stand at the player's height.
            piattaforme.Add(new piatta(Content.Load<Texture2D>("piattaforma"), new Vector2(420, 12590)));
            rampa.Add(new rampi(Content.Load<Texture2D>("rampa"), new Vector2(1450, 12600), 100, 23, 140));
            pericoli.Add(new pericolo(Content.Load<Texture2D>("pericolo"), new Vector2(1280, 12712)));

            stelle.Add(new stella(Content.Load<Texture2D>("stelle"), new Vector2(200, 12630)));
            stellaVerde.Add(new stelleVerdi(Content.Load<Texture2D>("stellaVerde"), new Vector2(260, 12630)));
            stelleBlu.Add(new stellaBlu(Content.Load<Texture2D>("stellaBlu"), new Vector2(320, 12630)));
            foreach (Vector2 posizione in new[] { new Vector2(475, 12550), new Vector2(950, 12630),
                new Vector2(1297, 12580), new Vector2(1550, 12630), new Vector2(1650, 12630), new Vector2(2300, 12380) })
                stellaRossa.Add(new stelleRosse(Content.Load<Texture2D>("stellaRossa"), posizione));

            voli.Add(new vola(Content.Load<Texture2D>("vola"), new Vector2(1750, 12590)));
            foreach (Vector2 posizione in new[] { new Vector2(1950, 12590), new Vector2(2100, 12510), new Vector2(2250, 12430) })
                compa.Add(new compari(Content.Load<Texture2D>("vola"), posizione));
            nemici.Add(new nemici1(new Vector2(1150, 12620), 60));
            // The first flag touches the player at the spawn, so it is the first respawn point.
            bandiere.Add(new bandiera(Content.Load<Texture2D>("bandiera"), new Vector2(50, 12630)));
            bandiere.Add(new bandiera(Content.Load<Texture2D>("bandiera"), new Vector2(560, 12630)));

            foreach (stella Stel in stelle)
                Stel.Load(Content);
            foreach (stelleVerdi SV in stellaVerde)
                SV.Load(Content);
            foreach (stellaBlu SB in stelleBlu)
                SB.Load(Content);
            foreach (stelleRosse SR in stellaRossa)
                SR.Load(Content);
            foreach (vola V in voli)
                V.Load(Content);
            foreach (compari C in compa)
                C.Load(Content);
            foreach (nemici1 N in nemici)
                N.Load(Content);
            foreach (bandiera band in bandiere)
                band.Load(Content);
        }
    }
}

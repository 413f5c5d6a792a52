/*
 * A game that loads the map asset named "map" once the graphics device exists, then each frame
 * clears the screen and draws that map at (40, 30) inside one sprite batch Begin/End pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Module_Basic_Entities;

namespace Example
{
    /// <summary>
    /// Loads the map from Content and draws it through the SpriteBatch extension.
    /// </summary>
    public class ExampleGame : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Map2D map;

        public ExampleGame()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            map = Content.Load<Map2D>("map");
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);
            spriteBatch.Begin();
            // The first argument is the total elapsed game time in seconds, so it grows every
            // frame, while the drawing test passes 0.
            spriteBatch.Draw((float)gameTime.TotalGameTime.TotalSeconds, map, new Vector2(40, 30), Color.White);
            spriteBatch.End();
            base.Draw(gameTime);
        }

        static void Main()
        {
            using (var game = new ExampleGame())
                game.Run();
        }
    }
}

/*
 * Integration tests that load the "map" content asset with a real graphics device, then check what
 * it holds and how it renders. xUnit creates one GraphicsFixture for all ContentTests and disposes
 * it after them. The drawing test renders into an off-screen target and reads the pixels back.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Module_Basic_Entities;
using Xunit;

namespace Module_Tests
{
    /// <summary>
    /// One game and graphics device, under Xvfb, for the tests that load and draw content.
    /// </summary>
    public sealed class GraphicsFixture : IDisposable
    {
        public readonly Game Game = new Game();

        public GraphicsFixture()
        {
            // The device is created directly, without calling Run, so the content manager has a
            // device for loading textures.
            var graphics = new GraphicsDeviceManager(Game);
            ((IGraphicsDeviceManager)graphics).CreateDevice();
            Game.Content.RootDirectory = "Content";
        }

        public void Dispose() => Game.Dispose();
    }

    public class ContentTests : IClassFixture<GraphicsFixture>
    {
        readonly Game game;

        public ContentTests(GraphicsFixture fixture) => game = fixture.Game;

        [Fact]
        public void LoadsTheMapWithItsLayersTilesAndBlocks()
        {
            var map = game.Content.Load<Map2D>("map");
            Assert.Equal(2, map.NumChildLayers);

            var layer = (Layer2D)map.GetLayerAt(0);
            Assert.Equal(4, layer.Tiles.Count);
            Assert.All(layer.Tiles, column => Assert.Equal(3, column.Count));
            // Tiles is indexed column first, so column 2, row 1 of 32x16 tiles sits at (2 * 32, 1
            // * 16).
            Assert.Equal(new Vector2(64, 16), layer.Tiles[2][1].Position);
            Assert.Equal(7, layer.Tiles[2][1].Id);
            Assert.False(layer.Tiles[0][2].Walkable);
            Assert.Equal(21u, layer.GetBlockInformation(1).Value.User2);
            Assert.Equal(32, layer.TileWidth);
            Assert.Equal(16, layer.TileHeight);
            Assert.Equal(128, layer.TileStripTexture.Width);
            Assert.Equal(32, layer.TileStripTexture.Height);
        }

        [Fact]
        public void DrawsTheMapThroughTheSpriteBatchExtension()
        {
            var map = game.Content.Load<Map2D>("map");
            var device = game.GraphicsDevice;
            var target = new RenderTarget2D(device, 200, 100);
            var spriteBatch = new SpriteBatch(device);
            device.SetRenderTarget(target);
            device.Clear(Color.Black);
            spriteBatch.Begin();
            spriteBatch.Draw(0f, map, new Vector2(40, 30), Color.White);
            spriteBatch.End();
            // The target is unbound before GetData so its pixels can be read back.
            device.SetRenderTarget(null);
            var pixels = new Color[200 * 100];
            target.GetData(pixels);

            // Samples the centre of a tile cell in the 200-wide target. At(2, 0) reads x = 40 + 64
            // + 16 = 120 and y = 30 + 0 + 8 = 38, which is index 38 * 200 + 120 = 7720.
            Color At(int column, int row) => pixels[(30 + row * 16 + 8) * 200 + 40 + column * 32 + 16];
            Assert.Equal(new Color(0, 255, 255), At(2, 0));  // id 6: strip row 1, column 1
            Assert.Equal(new Color(0, 0, 255), At(3, 2));    // id 3: strip row 0, column 2
            Assert.Equal(new Color(128, 128, 128), At(0, 0)); // the second layer's id 8 over the first's
            Assert.Equal(Color.Black, At(1, 1));             // id 0 draws nothing
        }

        [Fact]
        public void TileStripCellsAreFoundById()
        {
            var layer = game.Content.Load<Map2D>("map").GetLayerAt(0);
            // The expected rectangles put 1-based ids row by row over 2 rows of 4 cells. Id 8 is
            // row 1, column 3, at (96, 16), and id 0 maps to Rectangle.Empty.
            layer.BuildSourceRectanglesTileStrip(2, 4);

            Assert.Equal(Rectangle.Empty, layer.GetTileSourceRectangle(0));
            Assert.Equal(new Rectangle(0, 0, 32, 16), layer.GetTileSourceRectangle(1));
            Assert.Equal(new Rectangle(96, 16, 32, 16), layer.GetTileSourceRectangle(8));
        }
    }
}

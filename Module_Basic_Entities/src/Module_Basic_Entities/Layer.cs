/*
 * Leaf of the map tree that holds a grid of tiles, block records and a tile-strip texture. Once
 * TileStripTexture is set, BuildSourceRectanglesTileStrip cuts the texture into rectangles.
 * GetTileSourceRectangle then maps a tile id to one of those rectangles, which subclasses use when
 * drawing. Child operations and Draw do nothing here.
 */
using Design_Pattners.Composite;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Module_Basic_Entities
{
    public class Layer : MapComponent, ILeaf
    {
        protected List<Rectangle> tileSourceRectangles;
        public List<List<Tile>> tiles;
        public Vector2 helperPosition;
        protected List<BLKSTR> blocks;

        #region Constructor

        public Layer(List<List<Tile>> list, int mapWidth, int mapHeight, List<BLKSTR> blocks)
        {
            this.helperPosition = new Vector2();
            this.tiles = list;
            this.MapWidth = mapWidth;
            this.MapHeight = mapHeight;
            this.blocks = blocks;

            // A layer counts itself as one layer, so a parent Map that sums NumChildLayers counts
            // each leaf once.
            this.NumChildLayers = 1;
        }

        #endregion

        public override void Init()
        {
        }

        /// <summary>
        /// A leaf takes no children, so Add and Remove ignore their argument.
        /// </summary>
        public override void Add<T>(T c)
        {
        }

        public override void Remove<T>(T c)
        {
        }

        /// <summary>
        /// Ids outside 0 to blocks.Count - 1 give null instead of throwing.
        /// </summary>
        public BLKSTR? GetBlockInformation(int id)
        {
            if (id >= 0 && id < blocks.Count)
                return blocks[id];
            else
                return null;
        }

        #region Properties

        public int MapWidth { get; set; }
        public int MapHeight { get; set; }

        public List<List<Tile>> Tiles
        {
            get { return this.tiles; }
            set { this.tiles = value; }
        }

        public Texture2D TileStripTexture { get; set; }

        /// <summary>
        /// TileStripTexture must be set first. Rectangles are added row by row: a 128x64 texture
        /// with 2 rows and 4 columns gives 32x32 cells, so there are eight rectangles, the first
        /// row at y 0 and the second at y 32.
        /// </summary>
        public void BuildSourceRectanglesTileStrip(int linhas, int colunas)
        {
            tileSourceRectangles = new List<Rectangle>();

            int tilew = TileStripTexture.Width / colunas;
            int tileh = TileStripTexture.Height / linhas;

            for (int y = 0; y < TileStripTexture.Height; y += tileh)
                for (int x = 0; x < TileStripTexture.Width; x += tilew)
                    tileSourceRectangles.Add(new Rectangle(x, y, tilew, tileh));
        }

        /// <summary>
        /// Tile ids are one-based: id 0 returns Rectangle.Empty, and id 1 returns the first
        /// rectangle built by BuildSourceRectanglesTileStrip.
        /// </summary>
        public Rectangle GetTileSourceRectangle(int id)
        {
            if (id == 0)
                return Rectangle.Empty;

            else if (id - 1 >= 0 && id - 1 <= tileSourceRectangles.Count)
                id--;

            return tileSourceRectangles[id];
        }

        #endregion

        /// <summary>
        /// Nothing is drawn here; Layer2D draws through its own overload that takes a sprite batch.
        /// </summary>
        public override void Draw(float gameTime)
        {
        }
    }
}

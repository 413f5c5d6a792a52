/*
 * Tile layer with pixel tile sizes that answers hit queries and draws itself. Queries flatten the
 * row lists into one sequence in row order. Drawing offsets each tile by a world position and
 * picks its source rectangle from the tile id.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Linq;

namespace Module_Basic_Entities
{
    public class Layer2D : Layer
    {
        public Layer2D(List<List<Tile>> list, int mapWidth, int mapHeight, int tileWidth, int tileHeight, List<BLKSTR> blocks)
            : base(list, mapWidth, mapHeight, blocks)
        {
            this.TileWidth = tileWidth;
            this.TileHeight = tileHeight;
        }

        public int TileWidth { get; set; }
        public int TileHeight { get; set; }

        /// <summary>
        /// Returns every tile whose rectangle overlaps objDestRect, or null rather than an empty
        /// list when none do.
        /// </summary>
        public List<Tile> IntersectTiles(Rectangle objDestRect)
        {
            var c = from t in Tiles.SelectMany(ts => ts)
                    where Tile.Intersects(objDestRect, t)
                    select t;
            if (c.Count() == 0)
                return null;
            else
                return c.ToList();
        }

        /// <summary>
        /// Returns the first tile, in row order, whose rectangle holds pos, or null when none does.
        /// </summary>
        public Tile? ContainsTile(Vector2 pos)
        {
            var c = from t in Tiles.SelectMany(ts => ts)
                    where Tile.Contains(pos, t)
                    select t;
            if (c.Count() == 0)
                return null;
            else
                return c.First();
        }

        /// <summary>
        /// Map2D.Draw calls this with the map's batch, position and colour; Begin and End on the
        /// batch are left to the caller.
        /// </summary>
        public void Draw(float gameTime, SpriteBatch spriteBatch, Vector2 worldPosition, Color color)
        {
            foreach (var tiles in Tiles)
            {
                foreach (var tile in tiles)
                {
                    spriteBatch.Draw(TileStripTexture, worldPosition + tile.Position, GetTileSourceRectangle(tile.Id), color);
                }
            }
        }
    }
}

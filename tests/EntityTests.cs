/*
 * Unit tests that build layers in memory, with no content or graphics device, and check map
 * composition, tile lookups by rectangle and by point, and block lookup and text output. NewLayer
 * supplies a 64x32 layer of four 32x16 tiles with ids 1 to 4.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Module_Basic_Entities;
using Xunit;

namespace Module_Tests
{
    public class EntityTests
    {
        static Layer2D NewLayer(List<BLKSTR> blocks = null)
        {
            // 2 columns x 2 rows of 32x16 tiles, listed column by column as the reader builds them.
            var tiles = new List<List<Tile>>();
            for (int x = 0; x < 2; x++)
            {
                var column = new List<Tile>();
                for (int y = 0; y < 2; y++)
                    column.Add(new Tile { Id = x * 2 + y + 1, Width = 32, Height = 16, Position = new Vector2(x * 32, y * 16) });
                tiles.Add(column);
            }
            return new Layer2D(tiles, 2, 2, 32, 16, blocks ?? new List<BLKSTR>());
        }

        [Fact]
        public void ComposeMapsFromLayersAndSubMaps()
        {
            Layer2D a = NewLayer(), b = NewLayer(), c = NewLayer(), d = NewLayer();
            var world = new Map2D();
            world.Init();
            var sub = new Map2D();
            sub.Init();

            sub.Add(b);
            sub.Add(c);
            world.Add(a);
            world.Add(sub);
            world.Add(d);

            // Layers inside a sub-map count toward the world, and GetLayerAt walks them in
            // insertion order, so b and c take indices 1 and 2 between a and d. Indices past the
            // last layer give null.
            Assert.Equal(2, sub.NumChildLayers);
            Assert.Equal(4, world.NumChildLayers);
            Assert.Same(a, world.GetLayerAt(0));
            Assert.Same(b, world.GetLayerAt(1));
            Assert.Same(c, world.GetLayerAt(2));
            Assert.Same(d, world.GetLayerAt(3));
            Assert.Null(world.GetLayerAt(4));
            Assert.Null(world.GetLayerAt(5));

            // Removing the sub-map drops b and c with it.
            world.Remove(sub);
            world.Remove(a);
            Assert.Equal(1, world.NumChildLayers);
            Assert.Same(d, world.GetLayerAt(0));
        }

        [Fact]
        public void TileQueriesFindTheTilesUnderARectangleOrAPoint()
        {
            Layer2D layer = NewLayer();

            // The rectangle spans x 30 to 34 and y 14 to 18, crossing both tile borders, so all
            // four tiles are hit, listed column by column.
            List<Tile> hit = layer.IntersectTiles(new Rectangle(30, 14, 4, 4));
            Assert.Equal(new[] { 1, 2, 3, 4 }, hit.ConvertAll(t => t.Id));
            Assert.Equal(new[] { 4 }, layer.IntersectTiles(new Rectangle(40, 20, 4, 4)).ConvertAll(t => t.Id));
            // x 64 is the layer's right edge, so nothing is hit and the result is null, not an
            // empty list.
            Assert.Null(layer.IntersectTiles(new Rectangle(64, 0, 10, 10)));

            // A point on a tile's left or top edge belongs to that tile: x 32 falls in column 1,
            // and y 32 lies below the last row.
            Assert.Equal(3, layer.ContainsTile(new Vector2(32, 0)).Value.Id);
            Assert.Equal(2, layer.ContainsTile(new Vector2(31.9f, 16)).Value.Id);
            Assert.Null(layer.ContainsTile(new Vector2(10, 32)));
        }

        [Fact]
        public void BlockInformationIsFoundByIdAndDescribed()
        {
            var layer = NewLayer(new List<BLKSTR> { new BLKSTR { User1 = 10, User2 = 20 }, new BLKSTR { User1 = 11, User2 = 21 } });

            Assert.Equal(11u, layer.GetBlockInformation(1).Value.User1);
            // Block ids index the list from 0, so 2 and -1 are out of range and give null.
            Assert.Null(layer.GetBlockInformation(2));
            Assert.Null(layer.GetBlockInformation(-1));

            Assert.Equal("Block Informations:\nUser1: 10\nUser2: 20\n", layer.GetBlockInformation(0).Value.ToString());
            Assert.Equal("Tile Informations:\nId: 4\nWalkable: False\nPosition: {X:32 Y:16}\n", layer.Tiles[1][1].ToString());
        }
    }
}

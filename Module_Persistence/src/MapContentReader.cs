using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Module_Basic_Entities;

namespace Module_Persistence
{
    class MapContentReader :
        ContentTypeReader<Map2D>
    {
        /// <summary>
        /// Reads a whole map as a sequence of layers; every read here must match the writer's field
        /// order, or all later values shift.
        /// </summary>
        protected override Map2D Read(
            ContentReader input,
            Map2D existingInstance)
        {
            List<List<Tile>> lstTiles = null;
            List<Tile> lstColumn = null;

            List<BLKSTR> lstBlkstr = null;
            Tile e;

            int numLayers;
            int numMarkers;
            int numLayerCount = 0;

            //Inicializo nuevo Mapa
            Map2D m = new Map2D();
            m.Init();
            Layer2D l = null;
            // A do-while always reads at least one layer, even when the stored layer count is zero
            // or negative.
            do
            {
                lstTiles = new List<List<Tile>>();
                lstColumn = new List<Tile>();

                #region READ MARKERS - Leo Markers
                lstBlkstr = new List<BLKSTR>();
                // Re-read for every layer; the value read in the last iteration decides when the
                // loop stops.
                numLayers = input.ReadObject<int>();
                numMarkers = input.ReadObject<int>();

                //For each code marker we read a new block structure
                for (int k = 0; k < numMarkers; k++)
                {
                    BLKSTR b = input.ReadObject<BLKSTR>(
                            new BLKSTRCustomContentTypeReader(
                            typeof(BLKSTR)));
                    lstBlkstr.Add(b);
                }
                #endregion

                //We read the parameters of the new Layer.
                //Without tiles.
                int columns = input.ReadObject<int>();
                int rows = input.ReadObject<int>();
                int height = input.ReadObject<int>();
                int width = input.ReadObject<int>();

                //We need a texture to stamps in the Layer when drawing, so we need to have the texture always open
                Texture2D texture = input.ReadExternalReference<Texture2D>();

                //Setup Layers
                int tileCount = 0;
                int column = 0;
                int row = 0;

                // Reads exactly columns * rows tiles; if either is zero, the layer has no tiles
                // and no columns.
                while (tileCount < columns * rows)
                {
                    e = input.ReadObject<Tile>(
                        new TileCustomContentTypeReader(typeof(Tile)));

                    //Setup de position Vector2 of the Tile. This operation sets the position
                    //based on the information of the matrix of the tile.
                    e.Position = new Vector2(
                        column * width,
                        row * height);

                    lstColumn.Add(e);

                    //When full, we push the column list into the grid. This is in base of the Tile list
                    //Geven as the parameter.
                    if (rows * column + row >= column * rows + rows - 1)
                    {
                        column++;
                        // Set to -1 because the row++ below brings it back to 0 for the next list.
                        row = -1;

                        lstTiles.Add(lstColumn);

                        //We create a new column list to add again the tiles to the grid.
                        lstColumn = new List<Tile>();
                    }

                    tileCount++;
                    row++;
                }

                l = new Layer2D(lstTiles, columns, rows, width, height, lstBlkstr);

                m.Add(l);

                //The rows and columns of the tile strip give the source rectangles of the tiles.
                int stripRows = input.ReadObject<int>();
                int stripColumns = input.ReadObject<int>();
                // Unused value, but it must still be consumed to keep the stream aligned for the
                // next layer.
                input.ReadObject<int>();

                // The texture must be assigned before building the source rectangles from it.
                l.TileStripTexture = texture;
                l.BuildSourceRectanglesTileStrip(stripRows, stripColumns);

                numLayerCount++;
            } while (numLayerCount < numLayers);

            return m;
        }
    }
}

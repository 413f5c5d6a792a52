/*
 * Builds a Tile from the content stream from a boolean walkable flag followed by three 32-bit
 * integers for id, width and height.
 */
using System;
using Microsoft.Xna.Framework.Content;
using Module_Basic_Entities;

namespace Module_Persistence
{
    class TileCustomContentTypeReader : ContentTypeReader
    {
        public TileCustomContentTypeReader(Type targetType)
            : base(targetType)
        {
        }

        protected override Object Read(ContentReader input,
                Object existingInstance)
        {
            // Position is not read here; MapContentReader sets it from the tile's grid column and
            // row.
            Tile e = new Tile()
            {
                Walkable = input.ReadBoolean(),
                Id = input.ReadInt32(),
                Width = input.ReadInt32(),
                Height = input.ReadInt32(),
            };

            return e;
        }
    }
}

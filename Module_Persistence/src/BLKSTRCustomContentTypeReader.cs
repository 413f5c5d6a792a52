/*
 * Builds a BLKSTR from the content stream by reading seven fields in a fixed order: two unsigned
 * 32-bit values, two unsigned 16-bit values, then three bytes, 15 bytes per record.
 */
using System;
using Microsoft.Xna.Framework.Content;
using Module_Basic_Entities;

namespace Module_Persistence
{
    internal class BLKSTRCustomContentTypeReader :
        ContentTypeReader
    {
        public BLKSTRCustomContentTypeReader(Type targetType)
            : base(targetType)
        {
        }

        protected override Object Read(ContentReader input,
            Object existingInstance)
        {
            // Initializers run top to bottom, so this order must match the stored layout.
            BLKSTR e = new BLKSTR
            {
                User1 = input.ReadUInt32(),
                User2 = input.ReadUInt32(),
                User3 = input.ReadUInt16(),
                User4 = input.ReadUInt16(),
                User5 = input.ReadByte(),
                User6 = input.ReadByte(),
                User7 = input.ReadByte(),
            };
            return e;
        }
    }
}

/*
 * Plain value type of map header fields: map and block sizes, block record counts, a colour key as
 * an 8-bit byte and RGB bytes, gaps and stagger offsets.
 */
namespace Module_Basic_Entities
{
    public struct MPHD
    {
        /// <summary>
        /// A C# char is two bytes wide, so each of these four fields holds a UTF-16 code unit, not
        /// a single byte.
        /// </summary>
        public char MapVerHigh;
        public char MapVerLow;
        public char Lsb;
        public char MapType;
        public short MapWidth;
        public short MapHeight;
        public short Reserved1;
        public short Reserved2;
        public short BlockWidth;
        public short BlockHeight;
        public short BlockDepth;
        public short BlockStrSize;
        public short NumBlockStr;
        public short NumBlockGfx;
        public byte Ckey8bit;
        public byte CkeyRed;
        public byte CkeyGreen;
        public byte CkeyBlue;
        public short BlockGapX;
        public short BlockGapY;
        public short BlockStaggerX;
        public short BlockStaggerY;
        public short ClickMask;
        public short Pillars;
    }
}

namespace Module_Basic_Entities
{
    /// <summary>
    /// Per-block record holding sprite numbers and user data values.
    /// </summary>
    public struct BLKSTR
    {
        public int bgoff;  //sprite number, background
        public int fgoff;  //sprite number, foreground
        public int fgoff2; //sprite number, alt. foreground 1
        public int fgoff3; //sprite number, alt. foreground 2
        public uint User1;
        public uint User2;
        public ushort User3;
        public ushort User4;
        public byte User5;
        public byte User6;
        public byte User7;

        public override string ToString()
        {
            // Only User1 and User2 are shown in the text.
            return string.Format("Block Informations:\nUser1: {0}\nUser2: {1}\n", User1, User2);
        }
    }
}

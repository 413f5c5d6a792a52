/*
 * Tile value with id, walkability, size and position, plus static hit tests that build the tile's
 * rectangle from its position and size.
 */
using Microsoft.Xna.Framework;

namespace Module_Basic_Entities
{
    public struct Tile
    {
        public int Id { get; set; }
        public bool Walkable { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Vector2 Position { get; set; }

        /// <summary>
        /// One static Rectangle is shared by every Tile. DestRect overwrites its fields and returns
        /// it, and since Rectangle is a struct, each caller gets a copy.
        /// </summary>
        private static Rectangle rect;
        private Rectangle DestRect
        {
            get
            {
                rect.X = (int)Position.X;
                rect.Y = (int)Position.Y;
                rect.Width = Width;
                rect.Height = Height;
                return rect;
            }
        }

        public static bool Intersects(Rectangle objDestRect, Tile a)
        {
            if (objDestRect.Intersects(a.DestRect))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The point is truncated to whole pixels: (31.9, 5) becomes (31, 5), which is inside a
        /// 32x32 tile at the origin.
        /// </summary>
        public static bool Contains(Vector2 point, Tile a)
        {
            return a.DestRect.Contains((int)point.X, (int)point.Y);
        }

        public override string ToString()
        {
            return string.Format("Tile Informations:\nId: {0}\nWalkable: {1}\nPosition: {2}\n", Id, Walkable, Position);
        }

    }
}

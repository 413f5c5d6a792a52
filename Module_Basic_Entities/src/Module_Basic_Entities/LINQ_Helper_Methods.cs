/*
 * Extension that lets a SpriteBatch draw a Map2D. It stores the batch, world position and colour
 * on the map, then calls the map's Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Module_Basic_Entities
{
    public static class LINQ_Helper_Methods
    {
        public static void Draw(this SpriteBatch spriteBatch, float gameTime, Map2D map2D, Vector2 position, Color color)
        {
            map2D.SpriteBatch = spriteBatch;
            map2D.WorldPosition = position;
            map2D.Color = color;
            map2D.Draw(gameTime);
        }
    }
}

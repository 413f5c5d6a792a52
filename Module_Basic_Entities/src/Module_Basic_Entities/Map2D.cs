/*
 * Map that draws with a sprite batch, world position and colour set on it beforehand, as the
 * SpriteBatch extension does. Draw renders Layer2D children through their batch overload and
 * copies the three settings onto child maps.
 */
using Design_Pattners.Composite;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Module_Basic_Entities
{
    public class Map2D : Map
    {
        #region Properties

        internal SpriteBatch SpriteBatch
        {
            get; set;
        }

        internal Vector2 WorldPosition
        {
            get; set;
        }

        internal Color Color
        {
            get; set;
        }

        #endregion


        public override void Draw(float gameTime)
        {
            // Child maps are cast to Map2D below, so any Map child must be a Map2D.
            foreach (MapComponent child in _children)
            {
                if (child is Layer2D)
                {
                    ((Layer2D)child).Draw(gameTime, this.SpriteBatch, this.WorldPosition, this.Color);
                }
                else if (child is Map)
                {
                    ((Map2D)child).SpriteBatch = this.SpriteBatch;
                    ((Map2D)child).WorldPosition = this.WorldPosition;
                    ((Map2D)child).Color = this.Color;
                }
            }
            // This runs after the loop, so child maps already hold the copied settings when their
            // Draw is called. Layers reach only the empty Layer.Draw here, so no layer is drawn
            // twice.
            base.Draw(gameTime);
        }
    }
}

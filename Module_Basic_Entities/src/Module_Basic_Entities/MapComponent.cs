/*
 * Abstract base for map tree nodes. It has a settable layer count, and its default Add and Remove
 * change that count only when a Layer is passed.
 */
using Design_Pattners.Composite;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Module_Basic_Entities
{
    public abstract class MapComponent : IComponent
    {
        public abstract void Init();

        public abstract void Draw(float gameTime);

        public virtual int NumChildLayers { get; set; }

        /// <summary>
        /// Layer and Map both override Add and Remove without calling these, so this counting runs
        /// only in subclasses that keep them.
        /// </summary>
        public virtual void Add<T>(T c) where T : IComponent
        {
            if (c is Layer)
                NumChildLayers++;
        }

        public virtual void Remove<T>(T c) where T : IComponent
        {
            if (c is Layer)
                NumChildLayers--;
        }
    }
}

/*
 * Composite node of the map tree. It keeps MapComponent children, runs Init and Draw on each in
 * list order, and finds layers by position. Init must run before Add, Draw or NumChildLayers,
 * because only Init creates the child list and the others use it directly. The layer count is
 * never stored; it is summed from the children on each read, so it stays current as children come
 * and go.
 */
using Design_Pattners.Composite;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Module_Basic_Entities
{
    public abstract class Map : MapComponent, IComposite
    {
        public Map()
            : base()
        {
        }

        /// <summary>
        /// Makes the child list when it is missing and initialises the children it holds.
        /// </summary>
        public override void Init()
        {
            if (_children == null)
                _children = new List<IComponent>();

            // Children are cast to MapComponent here and in the other loops, so every child must
            // derive from it.
            foreach (MapComponent child in _children)
            {
                child.Init();
            }
        }

        /// <summary>
        /// Finds the layer at a zero-based position counted across this map's layers and the direct
        /// layers of child maps, in list order. With children [A, M{C, D}, E] and index 2, A is 0,
        /// then C becomes 1 and D becomes 2, so D is returned. Indexes at or past the count give
        /// null.
        /// </summary>
        public Layer GetLayerAt(int index)
        {
            if (index > NumChildLayers)
                return null;

            Layer res = null;

            int curIndex = 0;
            foreach (MapComponent child in _children)
            {
                if (child is Layer)
                {
                    if (curIndex == index)
                    {
                        res = (Layer)child;
                        break;
                    }
                    else
                        curIndex++;
                }
                else
                {
                    // Non-layer children are cast to Map. The helper shares curIndex, so counting
                    // carries on after the child's layers.
                    res = GetLayerAt((Map)child, index, ref curIndex);
                    if (res != null)
                        break;
                }
            }

            return res;
        }

        /// <summary>
        /// Looks only at layers directly inside map; deeper maps are not searched. curIndex is
        /// raised before the test, which is why one is subtracted.
        /// </summary>
        private Layer GetLayerAt(Map map, int index, ref int curIndex)
        {
            Layer res = null;
            foreach (MapComponent child in map._children)
            {
                if (child is Layer)
                {
                    curIndex++;
                    if (curIndex - 1 == index)
                    {
                        res = (Layer)child;
                        break;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Only Init sets this, so it is null until Init runs.
        /// </summary>
        public List<IComponent> _children
        {
            get; private set;
        }

        /// <summary>
        /// On each read, a Layer child adds 1 and a child Map adds its own sum. Writes go to the
        /// base storage, which this getter never reads.
        /// </summary>
        public override int NumChildLayers
        {
            get
            {
                int numChildLayers = 0;
                foreach (MapComponent child in _children)
                {
                    numChildLayers += child.NumChildLayers;
                }
                return numChildLayers;
            }
            set
            {
                base.NumChildLayers = value;
            }
        }

        /// <summary>
        /// The child is initialised with Init before it joins the list; a child map keeps its children.
        /// </summary>
        public override void Add<T>(T c)
        {
            c.Init();
            _children.Add(c);
        }

        /// <summary>
        /// Removes the first equal entry; a child that is not in the list leaves it unchanged.
        /// </summary>
        public override void Remove<T>(T c)
        {
            _children.Remove(c);
        }

        public override void Draw(float gameTime)
        {
            foreach (MapComponent child in _children)
            {
                child.Draw(gameTime);
            }
        }
    }
}

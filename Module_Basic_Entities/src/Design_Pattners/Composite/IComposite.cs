/*
 * Composite node contract: an IComponent that exposes its children as a list.
 */
using System.Collections.Generic;

namespace Design_Pattners.Composite
{
    internal interface IComposite : IComponent
    {
        List<IComponent> _children { get; }
    }
}

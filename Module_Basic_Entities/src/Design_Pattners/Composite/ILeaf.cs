namespace Design_Pattners.Composite
{
    /// <summary>
    /// A component that holds no children.
    /// </summary>
    public interface ILeaf : IComponent
    {
    }
}

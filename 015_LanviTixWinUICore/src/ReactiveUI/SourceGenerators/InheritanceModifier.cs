namespace ReactiveUI.SourceGenerators
{
    /// <summary>
    /// The inheritance modifier of a type.
    /// </summary>
    internal enum InheritanceModifier
    {
        /// <summary>
        /// None means the member carries no virtual, override or new modifier.
        /// </summary>
        None,
        Virtual,
        Override,
        New
    }
}

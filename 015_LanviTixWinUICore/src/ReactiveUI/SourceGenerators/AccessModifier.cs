namespace ReactiveUI.SourceGenerators
{
    /// <summary>
    /// The access modifier of a type.
    /// </summary>
    internal enum AccessModifier
    {
        Public,
        Protected,
        Internal,
        Private,
        /// <summary>
        /// InternalProtected stands for the C# "protected internal" pair.
        /// </summary>
        InternalProtected,
        PrivateProtected,
        /// <summary>
        /// Init is not an access level; it marks an init-only accessor.
        /// </summary>
        Init
    }
}

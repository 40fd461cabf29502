namespace ReactiveUI.SourceGenerators
{
    /// <summary>
    /// The type of registration that will be generated.
    /// </summary>
    internal enum SplatRegistrationType
    {
        /// <summary>
        /// No registration will be generated. This is the default value.
        /// </summary>
        None,

        /// <summary>
        /// The type is registered as a lazy singleton, meaning a single instance is created on first request.
        /// </summary>
        LazySingleton,

        /// <summary>
        /// The type is registered as a constant, meaning the same instance is explicitly provided for all requests.
        /// </summary>
        Constant,

        /// <summary>
        /// The type is registered to create a new instance on every request.
        /// </summary>
        PerRequest
    }
}

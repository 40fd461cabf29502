namespace Acme.Core
{
    /// <summary>
    /// Common elements used to describe a 2 dimentional simpleLocation.
    /// </summary>
    public interface ISimpleLocation : IPoint
    {
        /// <summary>
        /// Is this simpleLocation at Null Island? This can be used to test for invalid
        /// data where the GPS module of the device did not provision correctly.
        /// </summary>
        public bool AtNullIsland { get; }

        /// <summary>
        /// Do these two simpleLocation objects have similar data.
        /// </summary>
        /// <param name="compareTo">
        /// The simpleLocation to be compared to this simpleLocation.
        /// </param>
        /// <param name="percision">
        /// The number of decimal places used in the comparison.
        /// </param>
        public bool CloseEnough(ISimpleLocation compareTo,
                                int percision = 3);
    }
}

namespace Acme.Core
{
    /// <summary>
    /// Common elements used to describe a 2 dimentional point.
    /// </summary>
    public interface IPoint
    {
        /// <summary>
        /// The Latitude of the geo-point.
        /// </summary>
        public double Lat { get; }

        /// <summary>
        /// The Longitude of the geo-point.
        /// </summary>
        public double Lon { get; }

        /// <summary>
        /// The accuracy how well the latitude and longitude are known.
        /// In meters.
        /// </summary>
        public double Accuracy { get; }
    }
}

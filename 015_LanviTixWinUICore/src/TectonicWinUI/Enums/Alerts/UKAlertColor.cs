namespace TectonicWinUI.Enums.Alerts
{
    /// <summary>
    /// UK colors correspond to risk of impacts
    /// </summary>
    public enum UKAlertColor
    {
        /// <summary>
        /// No color
        /// </summary>
        None,

        /// <summary>
        /// Yellow correspond to impacts having low likelihood
        /// </summary>
        Yellow,

        /// <summary>
        /// Amber correspond to impacts likely
        /// </summary>
        Amber,

        /// <summary>
        /// Red correspond to impacts having  high likelihood
        /// </summary>
        Red
    }
}

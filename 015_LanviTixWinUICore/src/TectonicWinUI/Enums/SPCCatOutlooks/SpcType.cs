/*
 * Five outlook kinds, with Categorical as 0, followed by Tornado, Wind, Hail and Probabilistic.
 */
namespace TectonicWinUI.Enums.SPCCatOutlooks
{
    public enum SpcType
    {
        Categorical,

        Tornado,

        Wind,

        Hail,

        Probabilistic
    }
}

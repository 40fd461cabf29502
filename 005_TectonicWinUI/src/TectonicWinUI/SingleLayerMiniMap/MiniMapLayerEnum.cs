/*
 * Choice of layer for the single-layer mini map, with None meaning no layer.
 */
namespace TectonicWinUI.SingleLayerMiniMap
{
    public enum MiniMapLayerEnum
    {
        None,
        SpcLayer,
        HailLayer
    }
}

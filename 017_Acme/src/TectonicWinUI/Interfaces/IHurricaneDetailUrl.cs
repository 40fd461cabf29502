/*
 * Declares a read-only detail URL for an implementing type.
 */
using System;

namespace TectonicWinUI.Interfaces
{
    public interface IHurricaneDetailUrl
    {
        String DetailUrl { get; }
    }
}

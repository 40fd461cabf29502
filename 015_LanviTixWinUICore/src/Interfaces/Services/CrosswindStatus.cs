/*
 * Lists the coarse statuses of the CrossWind channel as ICrosswindService.Status reports them.
 */
namespace LanviTix.WinUI.Core.Interfaces.Services;

public enum CrosswindStatus
{
    Unknown,
    Ok,
    NoPublisher,
    Disabled,
    NoCoverage,
    Problem
}

/*
 * Lists the two kinds of deep link: Https and App.
 */
namespace Acme.Core.Helpers
{
    public enum DeeplinkType
    {
        Https,
        App
    }
}

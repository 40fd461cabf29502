/*
 * Carries no data, so an instance conveys nothing beyond its type.
 */
namespace TectonicWinUI.Classes.Messages
{
    public class ShowMapLocationHintMessage
    {
    }
}

/*
 * Mutable alert property set holding color, description, details URL, a nullable integer End, id,
 * phenomenon and significance with their descriptions, and status.
 */
namespace TectonicWinUI.Models.Alerts
{
    public interface IProperties
    {
        string Color { get; set; }

        string Description { get; set; }

        string DetailsUrl { get; set; }

        int? End { get; set; }

        string Id { get; set; }

        string Phenomenon { get; set; }

        string PhenomenonDescription { get; set; }

        string Significance { get; set; }

        string SignificanceDescription { get; set; }

        Enums.Alerts.AlertStatus Status { get; set; }

    }
}

/*
 * Holds a sample startup-message payload as a JSON string constant. It has the MessagesRoot shape:
 * a "messages" array with one modal entry.
 */
namespace LanviTix.WinUI.Services.Messaging
{
    public class Constants
    {
        /// <summary>
        /// The null fields here leave the matching AcmeMessage enums at their defaults, because its
        /// protected setters skip null values.
        /// </summary>
        public const string kMsg =
            "{\r\n" +
            "\"messages\": [\r\n" +
            "\t{\r\n" +
            "\t\t\"id\": \"en_windows_20220701T1100_216\",\r\n" +
            "\t\t\"presentation\": \"modal\",\r\n" +
            "\t\t\"title\": \"Message of the Day\",\r\n" +
            "\t\t\"content\": \"LanviTix is bringing space intelligence to the masses! Watch how, here!\",\r\n" +
            "\t\t\"content_url\": \"https://motd.example/messages/216\",\r\n" +
            "\t\t\"focus\": null,\r\n" +
            "\t\t\"style\": null,\r\n" +
            "\t\t\"minimum_version\": null,\r\n" +
            "\t\t\"promo_targeting\": null\r\n" +
            "\t}\r\n" +
            "]\r\n" +
            "}";
    }
}

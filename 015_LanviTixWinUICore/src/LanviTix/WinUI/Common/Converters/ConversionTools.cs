using HtmlAgilityPack;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Markup;
using Windows.UI.Text;
using System.Text.RegularExpressions;

namespace LanviTix.WinUI.Common.Converters
{
    public static class ConversionTools
    {
        internal static bool TryParseBool(object parameter)
        {
            var result = false;
            // Null or unparseable input yields false.
            if (parameter is not null)
                bool.TryParse(parameter.ToString(), out result);

            return result;
        }

        internal static object? Convert(object value, Type targetType)
        {
            // Values already of the target type are returned as-is; anything else goes through
            // XAML's own conversion.
            if (targetType.IsInstanceOfType(value))
            {
                return value;
            }

            return XamlBindingHelper.ConvertValue(targetType, value);
        }

    /// <summary>
    ///  Populates a TextBlock with formatted text, converting URLs to hyperlinks.
    /// </summary>
    /// <param name="targetTextBlock">The TextBlock to populate with the text.</param>
    /// <param name="text">The text to format and add to the TextBlock.</param>
    public static void PopulateTextBlockWithLinks(this TextBlock targetTextBlock, string text)
        {
            if (text == null)
            {
                return;
            }

            // Existing inlines are removed only for non-null text; null leaves the TextBlock
            // untouched.
            targetTextBlock.Inlines.Clear();
            
            // Convert Markdown links to HTML links
            var htmlEncodedText = ConvertMarkdownLinksToHtml(text);

            // Parse the text using HtmlAgilityPack
            var htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(htmlEncodedText);

            // Iterate through the parsed HTML nodes and create the corresponding WinUI Inline elements
            foreach (HtmlNode node in htmlDoc.DocumentNode.ChildNodes)
            {
                if (node.Name == "#text")
                {
                    var run = new Run { Text = HtmlEntity.DeEntitize(node.InnerText) };
                    targetTextBlock.Inlines.Add(run);
                }
                else if (node.Name == "a") // Handle links
                {
                    var href = node.GetAttributeValue("href", string.Empty);
                    if (!string.IsNullOrEmpty(href))
                    {
                        // A relative or malformed href is shown as plain text.
                        if (!Uri.TryCreate(href, UriKind.Absolute, out var navigateUri))
                        {
                            targetTextBlock.Inlines.Add(new Run { Text = HtmlEntity.DeEntitize(node.InnerText) });
                            continue;
                        }
                        var hyperlink = new Hyperlink()
                        {
                            NavigateUri = navigateUri
                        };

                        hyperlink.Inlines.Add(new Run()
                        {                            
                            Text = HtmlEntity.DeEntitize(node.InnerText)
                        });
                        targetTextBlock.Inlines.Add(hyperlink);
                    }
                }
            }
        }

        public static string ConvertMarkdownLinksToHtml(string markdownBlock)
        {
            // Matches [text](url); text may not contain ']' and url may not contain ')'. The url
            // is inserted as written, without escaping quotes.
            var pattern = @"\[(?<text>[^\]]+)\]\((?<url>[^)]+)\)";
            var htmlText = Regex.Replace(markdownBlock,
                                                        pattern,
                                                        "<a href=\"${url}\">${text}</a>");
            return htmlText;
        }
    }
}

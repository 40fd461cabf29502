using System.Text.Json.Nodes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.Extensibility.Hosting.Forms;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace LanviTix.WinUI.Presentation.Services.PluginForms;

/// <summary>
/// Shows a plugin-declared form schema as a ContentDialog.
/// </summary>
public static class PluginFormRenderer
{
    /// <summary>
    /// Shows the form and returns the filled-in JSON object, or null if the user cancelled.
    /// </summary>
    public static async Task<JsonNode> ShowAsync(
        PluginFormSchema schema,
        XamlRoot xamlRoot,
        Func<Task<string>> browseForFile = null,
        JsonNode initialValues = null)
    {
        // The form view is built from the schema and the initial values before the dialog exists;
        // the same instance validates the input and then collects the result.
        PluginFormView form = new(schema, initialValues, browseForFile);

        // ContentDialog: the XamlRoot is all it needs to anchor itself.
        ContentDialog dialog = new()
        {
            Title = schema.Title,
            PrimaryButtonText = "OK",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot,

            // Wrapped in a scrollbar so a long schema doesn't outgrow the dialog's own MaxHeight on a
            // small window.
            Content = new ScrollViewer { Content = form.Root, MaxHeight = 520, VerticalScrollBarVisibility = ScrollBarVisibility.Auto },
        };

        // Required-field validation runs in the primary button's own Click (Cancel skips this,
        // closing straight through).
        dialog.PrimaryButtonClick += (_, args) =>
        {
            // Setting Cancel keeps the dialog open, so OK does nothing until every required field
            // passes; the user can still leave with Cancel.
            if (!form.Validate())
                args.Cancel = true;
        };

        ContentDialogResult result = await dialog.ShowAsync();
        // Only the primary button yields data; Cancel, Escape or any other way of closing returns
        // null, the same as a cancel.
        return result == ContentDialogResult.Primary ? form.Collect() : null;
    }
}

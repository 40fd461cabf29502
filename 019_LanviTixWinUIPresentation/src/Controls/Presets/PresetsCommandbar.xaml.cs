/*
 * Builds the presets menu afresh each time it opens. It adds one item per menu preset, tagged with
 * the preset id, then the preset actions the view model offers. Clicking a preset item runs
 * ApplyPresetCommand with that id, and each action item calls the view model's own handler
 * directly.
 */
using LanviTix.Languages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Presets;

/// <summary>The presets bar over PresetsViewModel; a slot or menu entry applies its preset (ApplyPresetCommand).</summary>
public sealed partial class PresetsCommandbar : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(PresetsViewModel), typeof(PresetsCommandbar), new PropertyMetadata(null));

    public PresetsViewModel ViewModel
    {
        get => (PresetsViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public PresetsCommandbar()
    {
        InitializeComponent();
        Menu.Opening += (_, _) =>
        {
            // Clearing first stops entries piling up across openings and picks up presets added or
            // removed since the last opening.
            Menu.Items.Clear();
            // With no view model, the menu opens empty, without even the actions.
            foreach (var entry in ViewModel?.MenuPresets ?? [])
            {
                var item = new MenuFlyoutItem { Text = entry.Name, Tag = entry.Id };
                item.Click += Slot_Click;
                Menu.Items.Add(item);
            }
            if (ViewModel is { } viewModel) AddPresetActions(viewModel);
        };
    }

    /// <summary>Save (or clone) the map as a preset; update, delete or leave the preset shown; import and export presets.</summary>
    private void AddPresetActions(PresetsViewModel viewModel)
    {
        void Add(string text, RoutedEventHandler click)
        {
            var item = new MenuFlyoutItem { Text = text };
            item.Click += click;
            Menu.Items.Add(item);
        }
        Menu.Items.Add(new MenuFlyoutSeparator());
        Add(viewModel.SaveCloneMenuText, viewModel.Save_Click);
        // Update, delete and exit are listed only while IsShowingPreset is true.
        if (viewModel.IsShowingPreset)
        {
            Add(Localized.Presentation.Presetscommandbar.UpdateSceneMenuText, viewModel.Update_Click);
            Add(Localized.Presentation.Presetscommandbar.DeleteSceneMenuText, viewModel.Delete_Click);
            Add(Localized.Presentation.Presetscommandbar.ExitSceneMenuText, viewModel.ShutOffPreset);
        }
        Add(viewModel.ImportViewsMessage, viewModel.ImportPresets_Click);
        Add(viewModel.ExportViewsMessage, viewModel.ExportPresets_Click);
    }

    /// <summary>The presets menu the toolbar's overflow button shows.</summary>
    public MenuFlyout Menu { get; } = new();

    /// <summary>
    /// The Tag holds the preset id set when the menu was built. A sender without a string Tag
    /// executes the command with null.
    /// </summary>
    private void Slot_Click(object sender, RoutedEventArgs e)
        => ViewModel?.ApplyPresetCommand.Execute((sender as FrameworkElement)?.Tag as string);
}

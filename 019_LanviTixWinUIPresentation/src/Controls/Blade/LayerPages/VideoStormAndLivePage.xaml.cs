using Acme;
using LanviTix.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Metadata;
using System.Runtime.CompilerServices;
using GeoJSON.Net.Feature;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

/// <summary>
/// Layer page with switches for the video storm chasers and live stream layers.
/// </summary>
public sealed partial class VideoStormAndLivePage : BladePage
{

    /// <summary>
    /// The direct cast throws InvalidCastException if PageViewModel holds any other view model
    /// type. A null PageViewModel yields null, so the x:Bind paths to TectonicSettings have no
    /// source until one is set.
    /// </summary>
    public VideoStormAndLivePageVM? ViewModel => (VideoStormAndLivePageVM)PageViewModel;


    /// <summary>
    /// Initializes a new instance of the <see cref="VideoStormAndLivePage"/> class.
    /// </summary>
    public VideoStormAndLivePage()
    {
        // This builds the two-way x:Bind bindings, so each toggle writes straight into the shared
        // TectonicSettings object.
        InitializeComponent();
    }

}

using LanviTix.Languages;
using LanviTix.WinUI.Presentation.Utility;

namespace LanviTix.WinUI.Presentation.ViewModels.MapConfigConfirm
{
    /// <summary>
    /// Drives the interactive map-configuration confirmation once per message occurrence: a layers
    /// confirmation first, then a dedicated map-type confirmation.
    ///
    /// Not a reactive view model on purpose: the flow is a transient, non-bindable state machine that the
    /// message handlers drive via <see cref="Start"/> / <see cref="Accept"/> / <see cref="Decline"/>.
    /// </summary>
    public sealed class MapConfigConfirmFlow
    {
    private static Localized.PresentationResources.StringsupportResources Stringsupport => Localized.Presentation.Stringsupport;

        private readonly MapConfigActivationPlan _plan;
        private readonly MapConfigActivation _activation;
        /// <summary>
        /// Set only when the layers step was accepted; it decides whether the map-type step offers
        /// "Skip" or "Not now".
        /// </summary>
        private bool _layersApplied;

        /// <summary>The target-system-language caption above the layer names (<c>MapConfigConfirmLayersTitle</c>).</summary>
        public static string LayersTitleText => Stringsupport.MapConfigConfirmLayersTitle;

        /// <summary>The target-system-language caption of the map-type card (<c>MapConfigConfirmMapTypeTitle</c>).</summary>
        public static string MapTypeTitleText => Stringsupport.MapConfigConfirmMapTypeTitle;

        /// <summary>"Apply" in the target-system language (<c>MapConfigConfirmApply</c>).</summary>
        public static string ApplyText => Stringsupport.MapConfigConfirmApply;

        /// <summary>"Not now" for the layers question (<c>MapConfigConfirmNotNow</c>).</summary>
        public static string NotNowText => Stringsupport.MapConfigConfirmNotNow;

        /// <summary>"Skip" for the map-type question (<c>MapConfigConfirmSkip</c>).</summary>
        public static string SkipText => Stringsupport.MapConfigConfirmSkip;

        public MapConfigConfirmFlow(MapConfigActivationPlan plan, MapConfigActivation activation)
        {
            _plan = plan;
            _activation = activation;
        }

        /// <summary>Raised whenever <see cref="CurrentStep"/> changes, including back to <see cref="MapConfigConfirmStep.None"/>.</summary>
        public event EventHandler? StepChanged;

        /// <summary>The step currently asked; <see cref="MapConfigConfirmStep.None"/> when nothing is pending.</summary>
        public MapConfigConfirmStep CurrentStep { get; private set; } = MapConfigConfirmStep.None;

        /// <summary>Whether a confirmation step is currently pending (drives the banner visibility).</summary>
        public bool IsActive => CurrentStep != MapConfigConfirmStep.None;

        /// <summary>The layer display names of the layers step — only the ON layers of the plan.</summary>
        public IReadOnlyList<string> LayerNames =>
            _plan.Layers.Select(LayerDisplayName.For).ToList();

        /// <summary>The indexed map-type display name of the plan's map-type step.</summary>
        public string MapTypeName => _plan.MapType is { } type ? MapTypeDisplay.NameFor(type) : string.Empty;

        /// <summary>The preview thumbnail of the plan's map-type step.</summary>
        public Microsoft.UI.Xaml.Media.ImageSource? MapTypePreview =>
            _plan.MapType is { } type ? MapTypeDisplay.PreviewFor(type) : null;

        /// <summary>
        /// The caption above the subject on the current step ("Map layers" / "Map Type"), in the
        /// target-system language; empty when nothing is pending.
        /// </summary>
        public string Title => CurrentStep switch
        {
            MapConfigConfirmStep.Layers => LayersTitleText,
            MapConfigConfirmStep.MapType => MapTypeTitleText,
            _ => string.Empty,
        };

        /// <summary>
        /// The decline caption of the current step — "Skip" on a map-type step whose layers were just
        /// applied, "Not now" otherwise.
        /// </summary>
        public string DeclineText => CurrentStep == MapConfigConfirmStep.MapType && _layersApplied ? SkipText : NotNowText;

        /// <summary>
        /// Arms the flow from a freshly delivered plan: serves the layers step first, jumps straight
        /// to the map-type step when the plan has no (non-empty) layer step. Returns whether
        /// confirmation steps are pending (banner visibility).
        /// </summary>
        public bool Start()
        {
            // An empty plan arms nothing, and CurrentStep stays None.
            if (_plan.IsEmpty)
            {
                return false;
            }

            // A plan that is not empty but has no layers must have a map type, so the flow goes
            // straight to that step.
            MoveTo(_plan.HasLayers ? MapConfigConfirmStep.Layers : MapConfigConfirmStep.MapType);
            return true;
        }

        /// <summary>
        /// Applies the asked part via the activation and advances to the next step (map type after
        /// layers, close after the last part).
        /// </summary>
        public void Accept()
        {
            // Does nothing when no step is pending, so extra Accept calls after the flow closes
            // are harmless.
            switch (CurrentStep)
            {
                case MapConfigConfirmStep.Layers:
                    _activation.ApplyLayers(_plan);
                    _layersApplied = true;
                    // With no map type in the plan, accepting the layers step closes the flow.
                    MoveTo(_plan.HasMapType ? MapConfigConfirmStep.MapType : MapConfigConfirmStep.None);
                    break;
                case MapConfigConfirmStep.MapType:
                    _activation.ApplyMapType(_plan);
                    MoveTo(MapConfigConfirmStep.None);
                    break;
            }
        }

        /// <summary>
        /// Dismisses the asked part without touching model data and closes the flow.
        /// </summary>
        public void Decline()
        {
            // Declining either step ends the whole flow; the map-type step is never offered after
            // layers are declined.
            MoveTo(MapConfigConfirmStep.None);
        }

        private void MoveTo(MapConfigConfirmStep step)
        {
            // Skips the event when the step has not changed, so Decline on a closed flow raises
            // nothing.
            if (CurrentStep == step)
            {
                return;
            }

            CurrentStep = step;
            StepChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

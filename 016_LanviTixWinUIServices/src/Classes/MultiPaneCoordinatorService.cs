/*
 * Links two settings objects so a primary pane and a secondary pane can play animations side by
 * side. The primary comes from the SettingsManager in the service provider; the secondary is
 * assigned later, and both get this object as their coordinator. While sync is on, the secondary's
 * scrubber position is copied into the primary. The primary's IsDualPaneScrubberSync flag follows
 * IsMultiActive and IsSyncActive together. A secondary must be set before IsSyncActive can change.
 */
using System;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;

using Microsoft.Extensions.DependencyInjection;

using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;

using ReactiveUI.Binding;
using ReactiveUI;

namespace LanviTix.WinUI.Services.Classes
{
    public class MultiPaneCoordinatorService : ReactiveObject, IMultiPaneCoordinatorService, INotifyPropertyChanged, IDisposable
    {
        private readonly CompositeDisposable _disposables = new CompositeDisposable();

        /// <summary>
        /// Subscription for the current secondary's scrubber position. It is kept apart from
        /// _disposables and ends only when SecondaryTectonicSettings is replaced.
        /// </summary>
        private IDisposable? _stupidSecondaryScrubberPositionSyncSystem;

        private ITectonicSettings _secondaryTectonicSettings = default!;

        private bool _isMultiActive;

        private bool _isSyncActive;

        /// <summary>
        /// Throws NullReferenceException when no SettingsManager is registered or it has no
        /// TectonicSettings, so the manager must be built first.
        /// </summary>
        public MultiPaneCoordinatorService(IServiceProvider sp)
        {
            var sm = sp.GetService<SettingsManager>() ?? throw new NullReferenceException("SettingsManager has not be created in the Service Provider yet");
            PrimaryTectonicSettings = sm.TectonicSettings ?? throw new NullReferenceException("Tectonic Settings to be used as the Primary settings has not been set in the SettingsManager");

            PrimaryTectonicSettings.MultiPaneCoordinator = this;

            SetupDualPaneObservables();
        }

        private void SetupDualPaneObservables()
        {
            // WhenAnyValue emits the current pair when subscribed, so the primary's flag is set to
            // false during construction and then follows every change of either property.
            this.WhenAnyValue(mpc => mpc.IsMultiActive, mpc => mpc.IsSyncActive)
                .Select((vals) => vals.Property1 && vals.Property2)
                .Subscribe((sync) => { PrimaryTectonicSettings.IsDualPaneScrubberSync = sync; })
                .DisposeWith(_disposables);
        }

        public ITectonicSettings PrimaryTectonicSettings { get; }
        public ITectonicSettings SecondaryTectonicSettings
        {
            get => _secondaryTectonicSettings;
            set {
                // The old subscription is dropped before the swap, so a previous secondary stops
                // pushing positions into the primary.
                _stupidSecondaryScrubberPositionSyncSystem?.Dispose();
                _stupidSecondaryScrubberPositionSyncSystem = null;

                this.RaiseAndSetIfChanged(ref _secondaryTectonicSettings, value);

                if (value != null)
                {
                    value.MultiPaneCoordinator= this;
                    // The filter is checked on each new position, so turning sync off stops the
                    // copying without resubscribing. If sync is already on, the current position
                    // is copied at once.
                    _stupidSecondaryScrubberPositionSyncSystem = value.WhenAnyValue(second => second.AnimationScrubberPosition)
                        .Where((_) => IsSyncActive)
                        .Subscribe((asp) => { PrimaryTectonicSettings.AnimationScrubberPosition = asp; });
                }
            }
        }

        public bool IsMultiActive
        {
            get => _isMultiActive;
            set => this.RaiseAndSetIfChanged(ref _isMultiActive, value);
        }

        public bool IsSyncActive {
            get => _isSyncActive;
            set {
                // Without a secondary, the value is ignored and the flag keeps its old state.
                if (SecondaryTectonicSettings is null) {
                    if (System.Diagnostics.Debugger.IsAttached)
                    { System.Diagnostics.Debugger.Break(); }

                    return;
                }

                if (value)
                {
                    SecondaryTectonicSettings.IsAnimationScrubberPaused = false;


                    // Turning sync on pairs the animation types. A primary on HdRadar moves a
                    // secondary on HdRadar to CompositeRadar. A primary on Radar forces the
                    // secondary to Radar. For any other type, a secondary matching the primary
                    // moves to HdRadar. Turning sync off changes neither pane.
                    switch (PrimaryTectonicSettings.AnimationType)
                    {
                        case AnimationType.HdRadar:

                            if (SecondaryTectonicSettings.AnimationType == AnimationType.HdRadar) {
                                SecondaryTectonicSettings.AnimationType = AnimationType.CompositeRadar;
                            }

                            break;
                        case AnimationType.Radar:

                            if (SecondaryTectonicSettings.AnimationType != AnimationType.Radar) { 
                                SecondaryTectonicSettings.AnimationType = AnimationType.Radar;
                            }

                            break;
                        default:

                            if (SecondaryTectonicSettings.AnimationType == PrimaryTectonicSettings.AnimationType) {
                                SecondaryTectonicSettings.AnimationType = AnimationType.HdRadar;
                            }
                            
                            break;
                    }
                    
                }


                // Set last, so the sync flag and the scrubber filter only see true after the
                // secondary has been adjusted.
                this.RaiseAndSetIfChanged(ref _isSyncActive, value);
            }
        }

        public void Dispose() { _disposables.Dispose(); }
    }
}

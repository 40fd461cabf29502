/*
 * Backs a toggle button that also offers a configuration action. A tap runs ConfigCommand if one
 * is set. Otherwise it opens a flyout through FlyoutHelper when HasConfigFlyout is true, and
 * otherwise it does nothing. The setters also raise change notifications for the derived
 * properties (visibility, tap command and parameter, symbol views), so bindings refresh whenever
 * their inputs change. The flyout parameter is fixed at construction.
 */
using LanviTix.WinUI.Core.StaticHelpers;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.Classes.FlyoutHelper;
using ReactiveUI;
using System.Windows.Input;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls
{
    public class ConfigToggleButtonVM : ReactiveObject
    {
        /// <summary>
        /// IsOnVisibility starts Visible, and the given parameter is kept to be passed to the
        /// flyout command.
        /// </summary>
        public ConfigToggleButtonVM(object flyoutCommandParameter)
        {
            IsOnVisibility = Visibility.Visible;
            this.flyoutCommandParameter = flyoutCommandParameter;
        }

        private readonly object flyoutCommandParameter;

        private string _Text;
        public string Text
        {
            get => _Text;
            set => this.RaiseAndSetIfChanged(ref _Text, value);
        }

        private ICommand _ConfigCommand;
        /// <summary>
        /// Setting a command changes which command and parameter a tap uses and whether the config
        /// part shows, so those properties are notified as well.
        /// </summary>
        public ICommand ConfigCommand
        {
            get => _ConfigCommand;
            set => this.RaiseAndSetIfChangedAlso(ref _ConfigCommand, value, [nameof(ConfigVisibility), nameof(RealTappedCommand), nameof(RealTappedCommandParameter)]);
        }

        private object _ConfigCommandParameter;
        public object ConfigCommandParameter
        {
            get => _ConfigCommandParameter;
            set => this.RaiseAndSetIfChangedAlso(ref _ConfigCommandParameter, value, [nameof(RealTappedCommandParameter)]);
        }

        private bool _IsOn;
        public bool IsOn
        {
            get => _IsOn;
            set => this.RaiseAndSetIfChanged(ref _IsOn, value);
        }

        /// <summary>
        /// Collapsed only when there is neither a command nor a flyout; for example, a null
        /// ConfigCommand with HasConfigFlyout false gives Collapsed.
        /// </summary>
        public Visibility ConfigVisibility => ConfigCommand is null && !HasConfigFlyout ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// The command takes precedence over the flyout, so with both set a tap never opens the
        /// flyout. The setter is empty, so assignments from bindings have no effect.
        /// </summary>
        public ICommand RealTappedCommand
        {
            get
            {
                if (ConfigCommand is not null)
                    return ConfigCommand;

                if (HasConfigFlyout)
                    return FlyoutHelper.ButtonFlyoutShowAtCommand;

                return null;
            }
            set
            {
                // nothing
            }
        }

        /// <summary>
        /// Checks in the same order as RealTappedCommand, so the parameter always matches the
        /// chosen command.
        /// </summary>
        public object RealTappedCommandParameter
        {
            get
            {
                if (ConfigCommand is not null)
                    return ConfigCommandParameter;

                if (HasConfigFlyout)
                    return flyoutCommandParameter;

                return null;
            }
            set
            {
                // nothing
            }
        }

        private bool _HasConfigFlyout;
        public bool HasConfigFlyout
        {
            get => _HasConfigFlyout;
            // ConfigVisibility, RealTappedCommand and RealTappedCommandParameter depend on this
            // flag, so their change notifications are raised with it.
            set => this.RaiseAndSetIfChangedAlso(ref _HasConfigFlyout, value, [nameof(ConfigVisibility), nameof(RealTappedCommand), nameof(RealTappedCommandParameter)]);
        }

        private Visibility _IsOnVisibility;
        public Visibility IsOnVisibility
        {
            get => _IsOnVisibility;
            set => this.RaiseAndSetIfChanged(ref _IsOnVisibility, value);
        }

        private Microsoft.UI.Xaml.Controls.Symbol? _Symbol;
        public Microsoft.UI.Xaml.Controls.Symbol? Symbol
        {
            get => _Symbol;
            set => this.RaiseAndSetIfChangedAlso(ref _Symbol, value, [nameof(SymbolVisibility), nameof(SymbolVisibilityOpposite), nameof(SymbolXAML)]);
        }

        /// <summary>
        /// Falls back to Document when no symbol is set, because a non-nullable Symbol is required;
        /// for example, a null Symbol gives Document while SymbolVisibility is Collapsed.
        /// </summary>
        public Microsoft.UI.Xaml.Controls.Symbol SymbolXAML => SymbolVisibility == Visibility.Visible ? Symbol.Value : Microsoft.UI.Xaml.Controls.Symbol.Document;

        public Visibility SymbolVisibility => Symbol.HasValue ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Inverse of SymbolVisibility, so it is Visible exactly when Symbol is null.
        /// </summary>
        public Visibility SymbolVisibilityOpposite => SymbolVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
    }
}

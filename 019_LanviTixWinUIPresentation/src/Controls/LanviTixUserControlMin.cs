/*
 * Provides the generic base that creates a view model for a user control, keeps it in ViewModel
 * and drives its lifecycle from the element's load events. On Loading the control first binds its
 * own Visibility, then creates the view model once, then binds properties between control and view
 * model. On Loaded it makes sure creation happened and calls the activation handlers. Logger and
 * StringResourceObtainer are dependency properties that must be set before creation, and later
 * non-null changes are forwarded to the view model.
 */
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.UserControl;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Acme.Core;
using Windows.Storage;
using Windows.UI.Popups;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Media;

namespace LanviTix.WinUI.Presentation.Controls;
public abstract class LanviTixUserControlMin<T> : UserControl, INotifyPropertyChanged where T : class, ILanviTixUserControlMinVM
{


    /// <summary>
    /// Stays null until CreateVM assigns it, even though the type is declared non-nullable.
    /// </summary>
    private T viewModel;
    public T ViewModel
    {
        get => viewModel;
        protected set
        {
            // Reference comparison; assigning the same instance again raises no PropertyChanged.
            if (viewModel != value)
            {
                viewModel = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ViewModel)));
            }
        }
    }

    public LanviTixUserControlMin()
    {
        // Loading is raised before Loaded, so the view model normally exists before the null check
        // in the Loaded handler.
        this.Loading += MyControl_Loading;
        this.Loaded += MyControl_Loaded;
    }

    protected virtual void MyControl_Loading(FrameworkElement sender, object args)
    {
        // Order matters: BindProperties passes ViewModel, so Initialize must have created it
        // first.
        BindVisibilityProps();
        Initialize();
        BindProperties();
    }

    /// <summary>
    /// Set only after CreateVM returns; if creation throws, the flag stays false and the next
    /// Initialize call tries again.
    /// </summary>
    private bool _isInitialized = false;
    protected virtual void Initialize()
    {
        if (_isInitialized == false)
        {
            ViewModel = CreateVM();
            _isInitialized = true;
        }
    }

    /// <summary>
    /// Runs on every Loaded event, so both HandleActivation calls repeat whenever the control is
    /// loaded again.
    /// </summary>
    protected virtual void MyControl_Loaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (_isInitialized == false)
        {
            Initialize();
        }
        ExceptionEmitterHelper.ThrowWhenNull(ViewModel);
        // The view model activates before the control's own hook.
        ViewModel.HandleActivation();
        HandleActivation();
    }

    protected virtual void HandleActivation() { }

    public virtual T CreateVM()
    {
        ExceptionEmitterHelper.ThrowWhenNull(Logger);
        ExceptionEmitterHelper.ThrowWhenNull(StringResourceObtainer);
        T? viewModel = null;

        try
        {
            // Needs a constructor on T that takes the logger and the string resource obtainer, in
            // that order.
            viewModel = Activator.CreateInstance(typeof(T), Logger, StringResourceObtainer) as T;
        }
        catch (MissingMethodException ex) when (ex.Message.Contains("Constructor on type '") && ex.Message.Contains("' not found"))
        {
            // Reached only when the MissingMethodException message contains both
            // constructor-not-found fragments; any other exception propagates. The app's factory
            // then builds T with the same two services.
            viewModel = ((LanviTixApp)LanviTixApp.Current).CreateInstance<T>(Logger, StringResourceObtainer);
        }
        ExceptionEmitterHelper.ThrowWhenNull(viewModel, nameof(ViewModel));
        ViewModel = viewModel;
        return viewModel;
    }

    void BindProperties()
    {
        // Per VmToDepObj, the initial values flow from the view model to this control.
        BindHelper.BindProperties(this, ViewModel, true, BindHelperInitValueType.VmToDepObj);
    }
    public IStringResourceObtainer? StringResourceObtainer { get => (IStringResourceObtainer?)GetValue(StringResourceObtainerProperty); set => SetValue(StringResourceObtainerProperty, value); }
    public static readonly DependencyProperty StringResourceObtainerProperty = DependencyProperty.Register(nameof(StringResourceObtainer), typeof(IStringResourceObtainer), typeof(LanviTixUserControlMin<T>), new PropertyMetadata(default(IStringResourceObtainer), StringResourceObtainerPropertyChangedCallback));
    private static void StringResourceObtainerPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if(d is LanviTixUserControlMin<T> lanviTixUserControl)
        {
            if (e.NewValue is IStringResourceObtainer stringResourceObtainer)
            {
                if(lanviTixUserControl.ViewModel != null)
                {
                    lanviTixUserControl.ViewModel.StringResourceObtainer = stringResourceObtainer;
                }
            }
        }
    }
    
    public ILanviTixLogger? Logger { get => (ILanviTixLogger?)GetValue(LoggerProperty); set => SetValue(LoggerProperty, value); }
    public static readonly DependencyProperty LoggerProperty = DependencyProperty.Register(nameof(Logger), typeof(ILanviTixLogger), typeof(LanviTixUserControlMin<T>), new PropertyMetadata(default(ILanviTixLogger), LoggerPropertyChangedCallback));
    private static void LoggerPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LanviTixUserControlMin<T> lanviTixUserControl)
        {
            if (e.NewValue is ILanviTixLogger logger)
            {
                if (lanviTixUserControl.ViewModel != null)
                {
                    lanviTixUserControl.ViewModel.Logger = logger;
                }
            }
        }
    }


    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Shares its name with UIElement.Visibility and hides it; this one reads the separate
    /// dependency property registered below, which defaults to Visible.
    /// </summary>
    public Visibility Visibility { get => (Visibility)GetValue(VisibilityProperty); set => SetValue(VisibilityProperty, value); }

    private void BindVisibilityProps()
    {
        Binding bOpen = new Binding
        {
            Source = this,
            Path = new PropertyPath(nameof(Visibility)),
            Mode = BindingMode.TwoWay
        };
        // Ties the built-in UIElement.VisibilityProperty two-way to this control's Visibility
        // path, so a value set through the property declared here reaches what is rendered.
        BindingOperations.SetBinding(this, UIElement.VisibilityProperty, bOpen);
    }

    public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register(nameof(Visibility), typeof(Visibility), typeof(LanviTixUserControlMin<T>), new PropertyMetadata(Visibility.Visible));
}

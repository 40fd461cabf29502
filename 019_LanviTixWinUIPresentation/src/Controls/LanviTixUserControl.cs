using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reflection;
using Acme.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Interfaces.UserControl;
using LanviTix.WinUI.Presentation.Framework;

using UserControl = Microsoft.UI.Xaml.Controls.UserControl;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>
/// Base class for LanviTix WinUI 3.0 user controls. Derived classes should override
/// ( if needed ) the following methods:
/// Initialize: called when the view is about to loaded.
/// HandleActivation: called when the view is loaded. This is where property change listeners should be set up.
/// The <see cref="CreateVM"/> method should be overridden to create and return the view model
/// that will be used by the control. If you need to know when the view model has been handed
/// you can override <see cref="OnViewModelHanded"/>.
/// </summary>
public abstract class LanviTixUserControl : UserControl, INotifyPropertyChanged
{
    /// <summary>
    /// Method info for the BindProperties method of the <see cref="LanviTix.WinUI.Common.Helpers.BindHelper"/> class.
    /// This is used to bind the properties of the control to the view model properties.
    /// Initialized in a static ctor.
    /// </summary>
    private static readonly MethodInfo bindPropertiesMethod;

    public static readonly DependencyProperty HandedViewModelProperty =
        DependencyProperty.Register(nameof(HandedViewModel), typeof(object), typeof(LanviTixUserControl),
            new PropertyMetadata(null, OnHandedViewModelChanged));

    /// <summary>
    /// This registers a separate Visibility on this class that hides UIElement.Visibility.
    /// BindVisibilityProps keeps the two in sync.
    /// </summary>
    public static readonly DependencyProperty VisibilityProperty =
        DependencyProperty.Register(nameof(Visibility), typeof(Visibility), typeof(LanviTixUserControl),
            new PropertyMetadata(Visibility.Visible));

    /// <summary>
    /// The view model of this control is managed in an ILanviTixViewModel instance.
    /// </summary>
    private ILanviTixViewModel controlViewModel = null!;

    private bool _isInitialized;

    /// <summary>
    /// Static ctor to initialize the BindPropertiesMethod
    /// </summary>
    static LanviTixUserControl()
    {
        // Single throws unless exactly one BindProperties overload with four generic arguments
        // exists, and the type initializer then fails for every control.
        bindPropertiesMethod =
            typeof(BindHelper).GetMethods().Single(m => m.Name == "BindProperties" && m.GetGenericArguments().Length == 4);
    }

    public LanviTixUserControl()
    {
        Loading += MyControl_Loading;
        //Loaded event handles activation/suspension of service subscriptions
        Loaded += MyControl_Loaded;
        Unloaded += MyControl_Unloaded;
    }

    /// <summary>
    /// This is null while the control is not activated and replaced on every activation. Derived
    /// code should only add to the set it receives in HandleActivation.
    /// </summary>
    protected CompositeDisposable ActivationDisposables{get; private set; } = null!;

    /// <summary>
    /// Event handler for the Loading event of the control.
    /// </summary>
    protected virtual void MyControl_Loading(FrameworkElement sender, object args)
    {
        // Visibility is bound before anything else. BindProperties must follow Initialize because
        // it binds to the model that Initialize creates.
        BindVisibilityProps();
        Initialize();
        BindProperties();

    }

    /// <summary>
    /// Initializes the control's view model through its CreateVM method.
    /// Called from MyControl_Loading.
    /// </summary>
    protected virtual void Initialize()
    {
        // CreateVM runs at most once per control. Later models only arrive through
        // HandedViewModel.
        if (!_isInitialized)
        {
            ControlViewModel = CreateVM();
            _isInitialized = true;
        }
    }


    /// <summary>
    /// Event handler for the Loaded event.
    /// </summary>
    protected virtual void MyControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Loaded may come without a preceding Loading, so initialization is repeated here. The
        // flag keeps it to a single CreateVM call.
        if (!_isInitialized)
        {
            Initialize();
        }

        // A derived CreateVM may return null, and activation cannot proceed without a model.
        ExceptionEmitterHelper.ThrowWhenNull(ControlViewModel, nameof(ControlViewModel));
        //Skip activation when the control has been unloaded already.
        if (!IsLoaded)
            return;

        Activate();
    }

    private void Activate()
    {
        // Disposing the previous set first means a second Loaded, or a newly handed model, never
        // leaves the old subscriptions running beside the new ones.
        EndActivation();
        ActivationDisposables = [];
        //Note: The view model's HandleActivation is called before the control's HandleActivation.
        ControlViewModel.HandleActivation(ActivationDisposables);
        HandleActivation(ActivationDisposables);
    }

    /// <summary>
    /// Event handler for the Unloaded event of the control.
    /// </summary>
    protected virtual void MyControl_Unloaded(object sender, RoutedEventArgs e)
    {
        // Unloaded can arrive while the control is loaded again. Its subscriptions are kept in
        // that case.
        if (IsLoaded)
            return;

        EndActivation();
    }

    protected virtual void HandleActivation(CompositeDisposable disposables) { }

    private void EndActivation()
    {
        ActivationDisposables?.Dispose();
        // Cleared so a later EndActivation finds nothing left to dispose.
        ActivationDisposables = null!;
    }

    /// <summary>
    /// Gets the view model type of the given control type.
    /// </summary>
    public static Type ViewModelTypeOf(Type controlType)
    {
        return ViewModelTypes.Of(controlType, typeof(ILanviTixViewModel), typeof(LanviTixUserControl));
    }

    /// <summary>
    /// Gets/Sets the HandedViewModelProperty dependency property.
    /// </summary>
    public object HandedViewModel
    {
        get => GetValue(HandedViewModelProperty);
        set => SetValue(HandedViewModelProperty, value);
    }

    /// <summary>
    /// Dependency change callback for the HandedViewModelProperty. Once the control is initialized,
    /// a newly handed view model replaces the current one.
    /// </summary>
    private static void OnHandedViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LanviTixUserControl control)
        {
            //Ignore values that are not view models.
            if (e.NewValue is not ILanviTixViewModel newViewModel
                //The control has not gone through CreateVM yet.
                || !control._isInitialized
                //The view model is unchanged.
                || (control.ControlViewModel != null && ReferenceEquals(control.ControlViewModel, newViewModel)))
                return;

            // This goes through the protected setter, so bound listeners receive the change before
            // the rebinding below.
            control.ControlViewModel = newViewModel;
            //Rebind the control's properties to the new view model.
            control.BindProperties();
            control.OnViewModelHanded();
            //When the control is already loaded the new view model needs to be activated.
            if (control.IsLoaded)
                control.Activate();
        }
    }

    /// <summary>
    /// Allows derived classes to override and be notified when the view model is handed
    /// ( in a new way through the direct setting of the HandedViewModel ) in addition to
    /// the inherent existing way via the CreateVM method.
    /// </summary>
    protected virtual void OnViewModelHanded() {}

    //By default the view model is taken from HandedViewModel; derived controls may override
    //this method to build their own view model.
    public virtual ILanviTixViewModel? CreateVM()
    {
        // A derived control that builds its own model must override this method. Otherwise it must
        // be handed a model before Loading.
        if(HandedViewModel is not ILanviTixViewModel controlViewModel)
            throw new InvalidOperationException(GetType().Name + 
                " must be handed its ViewModel ( HandedViewModel ) or build it in its own CreateVM ( WIN-1956 )");

        // Initialize assigns the same instance again afterwards. The reference check in the setter
        // prevents a second notification.
        ControlViewModel = controlViewModel;
        OnViewModelHanded();
        return controlViewModel;
    }
    /// <summary>
    /// Binds this control's properties to the corresponding properties of the view model.
    /// </summary>
    private void BindProperties()
    {
        var type = ViewModelTypeOf(GetType());
        // The four generic arguments are the control type, the view model type, and then the same
        // pair again. The type comes from the runtime control type, so each derived control binds
        // against its own view model type.
        var bindHandlerGeneric = bindPropertiesMethod.MakeGenericMethod(typeof(LanviTixUserControl), type, typeof(LanviTixUserControl), type);
        bindHandlerGeneric.Invoke(null, [this, ControlViewModel, true, BindHelperInitValueType.DepObjToVm]);
    }

    public ILanviTixViewModel? ControlViewModel
    {
        get => controlViewModel;
        protected set
        {
            // This is a reference comparison, so only a different instance raises PropertyChanged.
            if (controlViewModel != value)
            {
                controlViewModel = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ControlViewModel)));
                // The change is also announced under the name "ViewModel" for bindings that use
                // that path.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ViewModel"));
            }
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Gets/Sets the VisibilityProperty dependency property of this control.
    /// </summary>
    public Visibility Visibility
    {
        get => (Visibility)GetValue(VisibilityProperty);
        set => SetValue(VisibilityProperty, value);
    }

    /// <summary>
    /// Binds the control's UI visibility two-way to its Visibility property.
    /// </summary>
    private void BindVisibilityProps()
    {
        var bindingVisibility = new Binding()
        {
            Source = this,
            Path = new PropertyPath(nameof(Visibility)),
            Mode = BindingMode.TwoWay
        };
        // The binding is two-way, so a change to either property updates the other.
        BindingOperations.SetBinding(this, UIElement.VisibilityProperty, bindingVisibility);
    }
}

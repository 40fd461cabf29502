#pragma warning disable 1591


namespace LanviTix.WinUI.Presentation.LanviTix_WinUI_Presentation_XamlTypeInfo
{
    /// <summary>
    /// XamlTypeInfoProvider
    /// </summary>
    internal partial class XamlTypeInfoProvider
    {
        private object get_175_WrapPanel_HorizontalSpacing(object instance)
        {
            global::CommunityToolkit.WinUI.Controls.WrapPanel that = (global::CommunityToolkit.WinUI.Controls.WrapPanel)instance;
            return that.HorizontalSpacing;
        }
        private void set_175_WrapPanel_HorizontalSpacing(object instance, object Value)
        {
            global::CommunityToolkit.WinUI.Controls.WrapPanel that = (global::CommunityToolkit.WinUI.Controls.WrapPanel)instance;
            that.HorizontalSpacing = (global::System.Double)Value;
        }
        private object get_176_WrapPanel_Orientation(object instance)
        {
            global::CommunityToolkit.WinUI.Controls.WrapPanel that = (global::CommunityToolkit.WinUI.Controls.WrapPanel)instance;
            return that.Orientation;
        }
        private void set_176_WrapPanel_Orientation(object instance, object Value)
        {
            global::CommunityToolkit.WinUI.Controls.WrapPanel that = (global::CommunityToolkit.WinUI.Controls.WrapPanel)instance;
            that.Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_177_WrapPanel_VerticalSpacing(object instance)
        {
            global::CommunityToolkit.WinUI.Controls.WrapPanel that = (global::CommunityToolkit.WinUI.Controls.WrapPanel)instance;
            return that.VerticalSpacing;
        }
        private void set_177_WrapPanel_VerticalSpacing(object instance, object Value)
        {
            global::CommunityToolkit.WinUI.Controls.WrapPanel that = (global::CommunityToolkit.WinUI.Controls.WrapPanel)instance;
            that.VerticalSpacing = (global::System.Double)Value;
        }
        private object get_178_WrapPanel_Padding(object instance)
        {
            global::CommunityToolkit.WinUI.Controls.WrapPanel that = (global::CommunityToolkit.WinUI.Controls.WrapPanel)instance;
            return that.Padding;
        }
        private void set_178_WrapPanel_Padding(object instance, object Value)
        {
            global::CommunityToolkit.WinUI.Controls.WrapPanel that = (global::CommunityToolkit.WinUI.Controls.WrapPanel)instance;
            that.Padding = (global::Microsoft.UI.Xaml.Thickness)Value;
        }
        private object get_179_WrapPanel_StretchChild(object instance)
        {
            global::CommunityToolkit.WinUI.Controls.WrapPanel that = (global::CommunityToolkit.WinUI.Controls.WrapPanel)instance;
            return that.StretchChild;
        }
        private void set_179_WrapPanel_StretchChild(object instance, object Value)
        {
            global::CommunityToolkit.WinUI.Controls.WrapPanel that = (global::CommunityToolkit.WinUI.Controls.WrapPanel)instance;
            that.StretchChild = (global::CommunityToolkit.WinUI.Controls.StretchChild)Value;
        }
        private object get_180_LayersDefaultPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            return that.ViewModel;
        }
        private object get_181_LayersDefaultPage_TypeWidth(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            return that.TypeWidth;
        }
        private void set_181_LayersDefaultPage_TypeWidth(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            that.TypeWidth = (global::System.Int32)Value;
        }
        private object get_182_LayersDefaultPage_TypeHeight(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            return that.TypeHeight;
        }
        private void set_182_LayersDefaultPage_TypeHeight(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            that.TypeHeight = (global::System.Int32)Value;
        }
        private object get_183_LayersDefaultPage_TypeHorizSpace(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            return that.TypeHorizSpace;
        }
        private void set_183_LayersDefaultPage_TypeHorizSpace(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            that.TypeHorizSpace = (global::System.Int32)Value;
        }
        private object get_184_LayersDefaultPage_TypeVertSpace(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            return that.TypeVertSpace;
        }
        private void set_184_LayersDefaultPage_TypeVertSpace(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            that.TypeVertSpace = (global::System.Int32)Value;
        }
        private object get_185_LayersDefaultPage_ShowOldProductSelection(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            return that.ShowOldProductSelection;
        }
        private void set_185_LayersDefaultPage_ShowOldProductSelection(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage)instance;
            that.ShowOldProductSelection = (global::System.Boolean)Value;
        }
        private object get_186_LightningSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LightningSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LightningSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_187_LiveVideoChatServiceTesterPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LiveVideoChatServiceTesterPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LiveVideoChatServiceTesterPage)instance;
            return that.ViewModel;
        }
        private object get_188_ClassicRadarSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.ClassicRadarSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.ClassicRadarSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_189_HiDefRadarSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection.HiDefRadarSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection.HiDefRadarSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_190_PerStationRadarSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection.PerStationRadarSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection.PerStationRadarSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_191_RadarForecastSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.RadarForecastSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.RadarForecastSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_192_SatelliteImagerySettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.SatelliteImagerySettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.SatelliteImagerySettingsPage)instance;
            return that.ViewModel;
        }
        private object get_193_TempMapSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection.TempMapSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection.TempMapSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_194_MesoscaleDiscussionsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MesoscaleDiscussionsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MesoscaleDiscussionsPage)instance;
            return that.ViewModel;
        }
        private object get_195_MeteorologyNotesPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MeteorologyNotesPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MeteorologyNotesPage)instance;
            return that.ViewModel;
        }
        private object get_196_NextDaySnowForecastPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.NextDaySnowForecastPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.NextDaySnowForecastPage)instance;
            return that.ViewModel;
        }
        private object get_197_PremiumConversionTeaser_Title(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.Title;
        }
        private void set_197_PremiumConversionTeaser_Title(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            that.Title = (global::System.String)Value;
        }
        private object get_198_PremiumConversionTeaser_Body(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.Body;
        }
        private void set_198_PremiumConversionTeaser_Body(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            that.Body = (global::System.String)Value;
        }
        private object get_199_PremiumConversionTeaser_AvailabilityText(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.AvailabilityText;
        }
        private void set_199_PremiumConversionTeaser_AvailabilityText(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            that.AvailabilityText = (global::System.String)Value;
        }
        private object get_200_PremiumConversionTeaser_BannerSource(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.BannerSource;
        }
        private void set_200_PremiumConversionTeaser_BannerSource(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            that.BannerSource = (global::Microsoft.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_201_PremiumConversionTeaser_ContinueText(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.ContinueText;
        }
        private void set_201_PremiumConversionTeaser_ContinueText(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            that.ContinueText = (global::System.Object)Value;
        }
        private object get_202_PremiumConversionTeaser_Messenger(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.Messenger;
        }
        private void set_202_PremiumConversionTeaser_Messenger(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            that.Messenger = (global::CommunityToolkit.Mvvm.Messaging.IMessenger)Value;
        }
        private object get_203_PremiumConversionTeaser_OpenPurchaseAsRoot(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.OpenPurchaseAsRoot;
        }
        private void set_203_PremiumConversionTeaser_OpenPurchaseAsRoot(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            that.OpenPurchaseAsRoot = (global::System.Boolean)Value;
        }
        private object get_204_PremiumConversionTeaser_LearnMoreText(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.LearnMoreText;
        }
        private void set_204_PremiumConversionTeaser_LearnMoreText(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            that.LearnMoreText = (global::System.Object)Value;
        }
        private object get_205_PremiumConversionTeaser_IsEnterprise(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.IsEnterprise;
        }
        private void set_205_PremiumConversionTeaser_IsEnterprise(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            that.IsEnterprise = (global::System.Boolean)Value;
        }
        private object get_206_PremiumConversionTeaser_PremiumDetailsMessage(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.PremiumDetailsMessage;
        }
        private void set_206_PremiumConversionTeaser_PremiumDetailsMessage(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            that.PremiumDetailsMessage = (global::LanviTix.WinUI.Presentation.Classes.Blade.Messages.PremiumDetailsMessage)Value;
        }
        private object get_207_PremiumConversionTeaser_ContinueCommand(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser that = (global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser)instance;
            return that.ContinueCommand;
        }
        private object get_208_RoadWeatherSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.RoadWeatherSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.RoadWeatherSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_209_Interaction_Behaviors(object instance)
        {
            return global::Microsoft.Xaml.Interactivity.Interaction.GetBehaviors((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_209_Interaction_Behaviors(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactivity.Interaction.SetBehaviors((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::Microsoft.Xaml.Interactivity.BehaviorCollection)Value);
        }
        private object get_210_Trigger_Actions(object instance)
        {
            global::Microsoft.Xaml.Interactivity.Trigger that = (global::Microsoft.Xaml.Interactivity.Trigger)instance;
            return that.Actions;
        }
        private object get_211_EventTriggerBehavior_EventName(object instance)
        {
            global::Microsoft.Xaml.Interactivity.EventTriggerBehavior that = (global::Microsoft.Xaml.Interactivity.EventTriggerBehavior)instance;
            return that.EventName;
        }
        private void set_211_EventTriggerBehavior_EventName(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactivity.EventTriggerBehavior that = (global::Microsoft.Xaml.Interactivity.EventTriggerBehavior)instance;
            that.EventName = (global::System.String)Value;
        }
        private object get_212_EventTriggerBehavior_SourceObject(object instance)
        {
            global::Microsoft.Xaml.Interactivity.EventTriggerBehavior that = (global::Microsoft.Xaml.Interactivity.EventTriggerBehavior)instance;
            return that.SourceObject;
        }
        private void set_212_EventTriggerBehavior_SourceObject(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactivity.EventTriggerBehavior that = (global::Microsoft.Xaml.Interactivity.EventTriggerBehavior)instance;
            that.SourceObject = (global::System.Object)Value;
        }
        private object get_213_Behavior_AssociatedObject(object instance)
        {
            global::Microsoft.Xaml.Interactivity.Behavior that = (global::Microsoft.Xaml.Interactivity.Behavior)instance;
            return that.AssociatedObject;
        }
        private object get_214_InvokeCommandAction_Command(object instance)
        {
            global::Microsoft.Xaml.Interactivity.InvokeCommandAction that = (global::Microsoft.Xaml.Interactivity.InvokeCommandAction)instance;
            return that.Command;
        }
        private void set_214_InvokeCommandAction_Command(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactivity.InvokeCommandAction that = (global::Microsoft.Xaml.Interactivity.InvokeCommandAction)instance;
            that.Command = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_215_InvokeCommandAction_CommandParameter(object instance)
        {
            global::Microsoft.Xaml.Interactivity.InvokeCommandAction that = (global::Microsoft.Xaml.Interactivity.InvokeCommandAction)instance;
            return that.CommandParameter;
        }
        private void set_215_InvokeCommandAction_CommandParameter(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactivity.InvokeCommandAction that = (global::Microsoft.Xaml.Interactivity.InvokeCommandAction)instance;
            that.CommandParameter = (global::System.Object)Value;
        }
        private object get_216_InvokeCommandAction_InputConverter(object instance)
        {
            global::Microsoft.Xaml.Interactivity.InvokeCommandAction that = (global::Microsoft.Xaml.Interactivity.InvokeCommandAction)instance;
            return that.InputConverter;
        }
        private void set_216_InvokeCommandAction_InputConverter(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactivity.InvokeCommandAction that = (global::Microsoft.Xaml.Interactivity.InvokeCommandAction)instance;
            that.InputConverter = (global::Microsoft.UI.Xaml.Data.IValueConverter)Value;
        }
        private object get_217_InvokeCommandAction_InputConverterParameter(object instance)
        {
            global::Microsoft.Xaml.Interactivity.InvokeCommandAction that = (global::Microsoft.Xaml.Interactivity.InvokeCommandAction)instance;
            return that.InputConverterParameter;
        }
        private void set_217_InvokeCommandAction_InputConverterParameter(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactivity.InvokeCommandAction that = (global::Microsoft.Xaml.Interactivity.InvokeCommandAction)instance;
            that.InputConverterParameter = (global::System.Object)Value;
        }
        private object get_218_InvokeCommandAction_InputConverterLanguage(object instance)
        {
            global::Microsoft.Xaml.Interactivity.InvokeCommandAction that = (global::Microsoft.Xaml.Interactivity.InvokeCommandAction)instance;
            return that.InputConverterLanguage;
        }
        private void set_218_InvokeCommandAction_InputConverterLanguage(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactivity.InvokeCommandAction that = (global::Microsoft.Xaml.Interactivity.InvokeCommandAction)instance;
            that.InputConverterLanguage = (global::System.String)Value;
        }
        private object get_219_SatelliteSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.SatelliteSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.SatelliteSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_220_Loading_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Loading that = (global::LanviTix.WinUI.Presentation.Controls.Loading)instance;
            return that.ViewModel;
        }
        private object get_221_Expander_IsExpanded(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            return that.IsExpanded;
        }
        private void set_221_Expander_IsExpanded(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            that.IsExpanded = (global::System.Boolean)Value;
        }
        private object get_222_Expander_Header(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            return that.Header;
        }
        private void set_222_Expander_Header(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            that.Header = (global::System.Object)Value;
        }
        private object get_223_Expander_ExpandDirection(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            return that.ExpandDirection;
        }
        private void set_223_Expander_ExpandDirection(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            that.ExpandDirection = (global::Microsoft.UI.Xaml.Controls.ExpandDirection)Value;
        }
        private object get_224_Expander_HeaderTemplate(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            return that.HeaderTemplate;
        }
        private void set_224_Expander_HeaderTemplate(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            that.HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_225_Expander_HeaderTemplateSelector(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            return that.HeaderTemplateSelector;
        }
        private void set_225_Expander_HeaderTemplateSelector(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            that.HeaderTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
        }
        private object get_226_Expander_TemplateSettings(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.Expander that = (global::Microsoft.UI.Xaml.Controls.Expander)instance;
            return that.TemplateSettings;
        }
        private object get_227_ShareButton_ShareCommand(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.ShareButton that = (global::LanviTix.WinUI.Presentation.Controls.ShareButton)instance;
            return that.ShareCommand;
        }
        private void set_227_ShareButton_ShareCommand(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.ShareButton that = (global::LanviTix.WinUI.Presentation.Controls.ShareButton)instance;
            that.ShareCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_228_ShareButton_FontIconFontsize(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.ShareButton that = (global::LanviTix.WinUI.Presentation.Controls.ShareButton)instance;
            return that.FontIconFontsize;
        }
        private void set_228_ShareButton_FontIconFontsize(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.ShareButton that = (global::LanviTix.WinUI.Presentation.Controls.ShareButton)instance;
            that.FontIconFontsize = (global::System.Double)Value;
        }
        private object get_229_SpcOutlookPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.SpcOutlookPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.SpcOutlookPage)instance;
            return that.ViewModel;
        }
        private object get_230_TemperatureSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.TemperatureSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.TemperatureSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_231_VideoStormAndLivePage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.VideoStormAndLivePage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.VideoStormAndLivePage)instance;
            return that.ViewModel;
        }
        private object get_232_WeatherAlertSettingsContent_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent)instance;
            return that.ViewModel;
        }
        private void set_232_WeatherAlertSettingsContent_ViewModel(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent)instance;
            that.ViewModel = (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM)Value;
        }
        private object get_233_WeatherAlertSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_234_WeatherOutlookSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherOutlookSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherOutlookSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_235_WildfireSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WildfireSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WildfireSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_236_WindSettingsPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WindSettingsPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WindSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_237_MapObjectDetailPage_Model(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage)instance;
            return that.Model;
        }
        private void set_237_MapObjectDetailPage_Model(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage)instance;
            that.Model = (global::System.Object)Value;
        }
        private object get_238_MapObjectDetailPage_MapZoomSuggester(object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage)instance;
            return that.MapZoomSuggester;
        }
        private void set_238_MapObjectDetailPage_MapZoomSuggester(object instance, object Value)
        {
            global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage)instance;
            that.MapZoomSuggester = (global::TectonicWinUI.Interfaces.IMapZoomSuggester)Value;
        }
        private object get_239_AirmetSigmetPage_ViewModel(object instance)
        {
            global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.AirmetSigmetPage that = (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.AirmetSigmetPage)instance;
            return that.ViewModel;
        }
    };
}
#pragma warning restore 1591

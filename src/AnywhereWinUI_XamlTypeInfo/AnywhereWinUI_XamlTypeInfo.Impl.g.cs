namespace AnywhereWinUI.AnywhereWinUI_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {

        // Create Activator for type AnywhereWinUI.Views.DashboardPage
        private object Activate_82_DashboardPage()
        {
            return new global::AnywhereWinUI.Views.DashboardPage();
        }

        // Create Activator for type AnywhereWinUI.Views.LogsPage
        private object Activate_84_LogsPage()
        {
            return new global::AnywhereWinUI.Views.LogsPage();
        }

        // Create Activator for type Microsoft.UI.Xaml.Controls.ProgressRing
        private object Activate_87_ProgressRing()
        {
            return new global::Microsoft.UI.Xaml.Controls.ProgressRing();
        }

        // Create Activator for type Microsoft.UI.Xaml.Media.RadialGradientBrush
        private object Activate_89_RadialGradientBrush()
        {
            return new global::Microsoft.UI.Xaml.Media.RadialGradientBrush();
        }

        // Create Activator for type AnywhereWinUI.Views.OnboardingControl
        private object Activate_97_OnboardingControl()
        {
            return new global::AnywhereWinUI.Views.OnboardingControl();
        }

        // Create Activator for type AnywhereWinUI.Views.PluginsPage
        private object Activate_98_PluginsPage()
        {
            return new global::AnywhereWinUI.Views.PluginsPage();
        }

        // Create Activator for type AnywhereWinUI.Views.RoutingPage
        private object Activate_99_RoutingPage()
        {
            return new global::AnywhereWinUI.Views.RoutingPage();
        }

        // Create Activator for type Microsoft.UI.Xaml.Controls.DropDownButton
        private object Activate_101_DropDownButton()
        {
            return new global::Microsoft.UI.Xaml.Controls.DropDownButton();
        }

        // Create Activator for type Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem
        private object Activate_103_RadioMenuFlyoutItem()
        {
            return new global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem();
        }

        // Create Activator for type AnywhereWinUI.Views.ServersPage
        private object Activate_106_ServersPage()
        {
            return new global::AnywhereWinUI.Views.ServersPage();
        }

        // Create Activator for type Microsoft.UI.Xaml.Controls.TeachingTip
        private object Activate_108_TeachingTip()
        {
            return new global::Microsoft.UI.Xaml.Controls.TeachingTip();
        }

        // Create Activator for type Microsoft.UI.Xaml.Controls.NumberBox
        private object Activate_115_NumberBox()
        {
            return new global::Microsoft.UI.Xaml.Controls.NumberBox();
        }

        // Create Activator for type Microsoft.UI.Xaml.Controls.ColorPicker
        private object Activate_122_ColorPicker()
        {
            return new global::Microsoft.UI.Xaml.Controls.ColorPicker();
        }

        // Create Activator for type AnywhereWinUI.Views.SettingsPage
        private object Activate_127_SettingsPage()
        {
            return new global::AnywhereWinUI.Views.SettingsPage();
        }

        // Create Activator for type AnywhereWinUI.Converters.HeatmapColorConverter
        private object Activate_129_HeatmapColorConverter()
        {
            return new global::AnywhereWinUI.Converters.HeatmapColorConverter();
        }

        // Create Activator for type AnywhereWinUI.Views.TrafficPage
        private object Activate_130_TrafficPage()
        {
            return new global::AnywhereWinUI.Views.TrafficPage();
        }

        // Create Activator for type Microsoft.UI.Xaml.Controls.TreeViewNode
        private object Activate_132_TreeViewNode()
        {
            return new global::Microsoft.UI.Xaml.Controls.TreeViewNode();
        }

        // Get Static Resources for type XamlControlsResources
        private void StaticInitializer_0_XamlControlsResources()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources).TypeHandle);
        }

        // Get Static Resources for type ColorToBrushConverter
        private void StaticInitializer_4_ColorToBrushConverter()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Converters.ColorToBrushConverter).TypeHandle);
        }

        // Get Static Resources for type ColorToHexStringConverter
        private void StaticInitializer_5_ColorToHexStringConverter()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Converters.ColorToHexStringConverter).TypeHandle);
        }

        // Get Static Resources for type ProtocolToBrushConverter
        private void StaticInitializer_6_ProtocolToBrushConverter()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Converters.ProtocolToBrushConverter).TypeHandle);
        }

        // Get Static Resources for type VisibilityToBoolConverter
        private void StaticInitializer_7_VisibilityToBoolConverter()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Converters.VisibilityToBoolConverter).TypeHandle);
        }

        // Get Static Resources for type TopologyGraphControl
        private void StaticInitializer_8_TopologyGraphControl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Controls.TopologyGraphControl).TypeHandle);
        }

        // Get Static Resources for type TopologyViewModel
        private void StaticInitializer_10_TopologyViewModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.ViewModels.TopologyViewModel).TypeHandle);
        }

        // Get Static Resources for type ObservableObject
        private void StaticInitializer_11_ObservableObject()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject).TypeHandle);
        }

        // Get Static Resources for type Segmented
        private void StaticInitializer_12_Segmented()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Controls.Segmented).TypeHandle);
        }

        // Get Static Resources for type SegmentedItem
        private void StaticInitializer_15_SegmentedItem()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Controls.SegmentedItem).TypeHandle);
        }

        // Get Static Resources for type ProgressBar
        private void StaticInitializer_19_ProgressBar()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar).TypeHandle);
        }

        // Get Static Resources for type ProgressBarTemplateSettings
        private void StaticInitializer_21_ProgressBarTemplateSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings).TypeHandle);
        }

        // Get Static Resources for type TrayPanelControl
        private void StaticInitializer_23_TrayPanelControl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Controls.TrayPanelControl).TypeHandle);
        }

        // Get Static Resources for type CanvasControl
        private void StaticInitializer_24_CanvasControl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl).TypeHandle);
        }

        // Get Static Resources for type Color
        private void StaticInitializer_25_Color()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Color).TypeHandle);
        }

        // Get Static Resources for type System.ValueType
        private void StaticInitializer_26_ValueType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle);
        }

        // Get Static Resources for type CanvasDevice
        private void StaticInitializer_27_CanvasDevice()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.Graphics.Canvas.CanvasDevice).TypeHandle);
        }

        // Get Static Resources for type Win2DTrafficChart
        private void StaticInitializer_30_Win2DTrafficChart()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Controls.Win2DTrafficChart).TypeHandle);
        }

        // Get Static Resources for type ObservableCollection
        private void StaticInitializer_31_ObservableCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.ObservableCollection<double>).TypeHandle);
        }

        // Get Static Resources for type Collection
        private void StaticInitializer_32_Collection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.Collection<double>).TypeHandle);
        }

        // Get Static Resources for type MicaBackdrop
        private void StaticInitializer_34_MicaBackdrop()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Media.MicaBackdrop).TypeHandle);
        }

        // Get Static Resources for type MicaKind
        private void StaticInitializer_36_MicaKind()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.SystemBackdrops.MicaKind).TypeHandle);
        }

        // Get Static Resources for type System.Enum
        private void StaticInitializer_37_Enum()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle);
        }

        // Get Static Resources for type PrivacyOverlay
        private void StaticInitializer_38_PrivacyOverlay()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.PrivacyOverlay).TypeHandle);
        }

        // Get Static Resources for type NavigationView
        private void StaticInitializer_39_NavigationView()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationView).TypeHandle);
        }

        // Get Static Resources for type NavigationViewPaneDisplayMode
        private void StaticInitializer_40_NavigationViewPaneDisplayMode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode).TypeHandle);
        }

        // Get Static Resources for type NavigationViewBackButtonVisible
        private void StaticInitializer_41_NavigationViewBackButtonVisible()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible).TypeHandle);
        }

        // Get Static Resources for type IList
        private void StaticInitializer_43_IList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<object>).TypeHandle);
        }

        // Get Static Resources for type NavigationViewDisplayMode
        private void StaticInitializer_45_NavigationViewDisplayMode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode).TypeHandle);
        }

        // Get Static Resources for type NavigationViewOverflowLabelMode
        private void StaticInitializer_50_NavigationViewOverflowLabelMode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode).TypeHandle);
        }

        // Get Static Resources for type NavigationViewSelectionFollowsFocus
        private void StaticInitializer_52_NavigationViewSelectionFollowsFocus()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus).TypeHandle);
        }

        // Get Static Resources for type NavigationViewShoulderNavigationEnabled
        private void StaticInitializer_53_NavigationViewShoulderNavigationEnabled()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled).TypeHandle);
        }

        // Get Static Resources for type NavigationViewTemplateSettings
        private void StaticInitializer_54_NavigationViewTemplateSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings).TypeHandle);
        }

        // Get Static Resources for type NavigationViewItem
        private void StaticInitializer_55_NavigationViewItem()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItem).TypeHandle);
        }

        // Get Static Resources for type NavigationViewItemBase
        private void StaticInitializer_56_NavigationViewItemBase()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase).TypeHandle);
        }

        // Get Static Resources for type InfoBadge
        private void StaticInitializer_57_InfoBadge()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBadge).TypeHandle);
        }

        // Get Static Resources for type NavigationViewItemSeparator
        private void StaticInitializer_59_NavigationViewItemSeparator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemSeparator).TypeHandle);
        }

        // Get Static Resources for type InfoBadgeTemplateSettings
        private void StaticInitializer_61_InfoBadgeTemplateSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBadgeTemplateSettings).TypeHandle);
        }

        // Get Static Resources for type ImageIcon
        private void StaticInitializer_63_ImageIcon()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ImageIcon).TypeHandle);
        }

        // Get Static Resources for type InfoBar
        private void StaticInitializer_65_InfoBar()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBar).TypeHandle);
        }

        // Get Static Resources for type InfoBarSeverity
        private void StaticInitializer_66_InfoBarSeverity()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity).TypeHandle);
        }

        // Get Static Resources for type ICommand
        private void StaticInitializer_68_ICommand()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Windows.Input.ICommand).TypeHandle);
        }

        // Get Static Resources for type InfoBarTemplateSettings
        private void StaticInitializer_69_InfoBarTemplateSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings).TypeHandle);
        }

        // Get Static Resources for type MainWindow
        private void StaticInitializer_70_MainWindow()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MainWindow).TypeHandle);
        }

        // Get Static Resources for type MainViewModel
        private void StaticInitializer_72_MainViewModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.ViewModels.MainViewModel).TypeHandle);
        }

        // Get Static Resources for type AddCustomRuleDialog
        private void StaticInitializer_73_AddCustomRuleDialog()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.AddCustomRuleDialog).TypeHandle);
        }

        // Get Static Resources for type CustomRule
        private void StaticInitializer_75_CustomRule()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Models.CustomRule).TypeHandle);
        }

        // Get Static Resources for type DesktopAcrylicBackdrop
        private void StaticInitializer_76_DesktopAcrylicBackdrop()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Media.DesktopAcrylicBackdrop).TypeHandle);
        }

        // Get Static Resources for type ClipboardToastWindow
        private void StaticInitializer_77_ClipboardToastWindow()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.ClipboardToastWindow).TypeHandle);
        }

        // Get Static Resources for type ConnectionsPage
        private void StaticInitializer_78_ConnectionsPage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.ConnectionsPage).TypeHandle);
        }

        // Get Static Resources for type ConnectionsViewModel
        private void StaticInitializer_80_ConnectionsViewModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.ViewModels.ConnectionsViewModel).TypeHandle);
        }

        // Get Static Resources for type CustomRulesDialog
        private void StaticInitializer_81_CustomRulesDialog()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.CustomRulesDialog).TypeHandle);
        }

        // Get Static Resources for type DashboardPage
        private void StaticInitializer_82_DashboardPage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.DashboardPage).TypeHandle);
        }

        // Get Static Resources for type DashboardViewModel
        private void StaticInitializer_83_DashboardViewModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.ViewModels.DashboardViewModel).TypeHandle);
        }

        // Get Static Resources for type LogsPage
        private void StaticInitializer_84_LogsPage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.LogsPage).TypeHandle);
        }

        // Get Static Resources for type LogsViewModel
        private void StaticInitializer_85_LogsViewModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.ViewModels.LogsViewModel).TypeHandle);
        }

        // Get Static Resources for type ManageSubscriptionsDialog
        private void StaticInitializer_86_ManageSubscriptionsDialog()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.ManageSubscriptionsDialog).TypeHandle);
        }

        // Get Static Resources for type ProgressRing
        private void StaticInitializer_87_ProgressRing()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing).TypeHandle);
        }

        // Get Static Resources for type ProgressRingTemplateSettings
        private void StaticInitializer_88_ProgressRingTemplateSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings).TypeHandle);
        }

        // Get Static Resources for type RadialGradientBrush
        private void StaticInitializer_89_RadialGradientBrush()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Media.RadialGradientBrush).TypeHandle);
        }

        // Get Static Resources for type IObservableVector
        private void StaticInitializer_91_IObservableVector()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Foundation.Collections.IObservableVector<global::Microsoft.UI.Xaml.Media.GradientStop>).TypeHandle);
        }

        // Get Static Resources for type CompositionColorSpace
        private void StaticInitializer_94_CompositionColorSpace()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.CompositionColorSpace).TypeHandle);
        }

        // Get Static Resources for type OnboardingControl
        private void StaticInitializer_97_OnboardingControl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.OnboardingControl).TypeHandle);
        }

        // Get Static Resources for type PluginsPage
        private void StaticInitializer_98_PluginsPage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.PluginsPage).TypeHandle);
        }

        // Get Static Resources for type RoutingPage
        private void StaticInitializer_99_RoutingPage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.RoutingPage).TypeHandle);
        }

        // Get Static Resources for type RoutingViewModel
        private void StaticInitializer_100_RoutingViewModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.ViewModels.RoutingViewModel).TypeHandle);
        }

        // Get Static Resources for type DropDownButton
        private void StaticInitializer_101_DropDownButton()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.DropDownButton).TypeHandle);
        }

        // Get Static Resources for type RadioMenuFlyoutItem
        private void StaticInitializer_103_RadioMenuFlyoutItem()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem).TypeHandle);
        }

        // Get Static Resources for type ServersPage
        private void StaticInitializer_106_ServersPage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.ServersPage).TypeHandle);
        }

        // Get Static Resources for type ServersViewModel
        private void StaticInitializer_107_ServersViewModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.ViewModels.ServersViewModel).TypeHandle);
        }

        // Get Static Resources for type TeachingTip
        private void StaticInitializer_108_TeachingTip()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TeachingTip).TypeHandle);
        }

        // Get Static Resources for type TeachingTipPlacementMode
        private void StaticInitializer_110_TeachingTipPlacementMode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode).TypeHandle);
        }

        // Get Static Resources for type TeachingTipHeroContentPlacementMode
        private void StaticInitializer_111_TeachingTipHeroContentPlacementMode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode).TypeHandle);
        }

        // Get Static Resources for type Thickness
        private void StaticInitializer_112_Thickness()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Thickness).TypeHandle);
        }

        // Get Static Resources for type TeachingTipTailVisibility
        private void StaticInitializer_113_TeachingTipTailVisibility()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility).TypeHandle);
        }

        // Get Static Resources for type TeachingTipTemplateSettings
        private void StaticInitializer_114_TeachingTipTemplateSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipTemplateSettings).TypeHandle);
        }

        // Get Static Resources for type NumberBox
        private void StaticInitializer_115_NumberBox()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NumberBox).TypeHandle);
        }

        // Get Static Resources for type NumberBoxSpinButtonPlacementMode
        private void StaticInitializer_116_NumberBoxSpinButtonPlacementMode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode).TypeHandle);
        }

        // Get Static Resources for type INumberFormatter2
        private void StaticInitializer_117_INumberFormatter2()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Globalization.NumberFormatting.INumberFormatter2).TypeHandle);
        }

        // Get Static Resources for type NumberBoxValidationMode
        private void StaticInitializer_121_NumberBoxValidationMode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode).TypeHandle);
        }

        // Get Static Resources for type ColorPicker
        private void StaticInitializer_122_ColorPicker()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ColorPicker).TypeHandle);
        }

        // Get Static Resources for type ColorSpectrumComponents
        private void StaticInitializer_123_ColorSpectrumComponents()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents).TypeHandle);
        }

        // Get Static Resources for type ColorSpectrumShape
        private void StaticInitializer_124_ColorSpectrumShape()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ColorSpectrumShape).TypeHandle);
        }

        // Get Static Resources for type Nullable
        private void StaticInitializer_126_Nullable()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Nullable<global::Windows.UI.Color>).TypeHandle);
        }

        // Get Static Resources for type SettingsPage
        private void StaticInitializer_127_SettingsPage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.SettingsPage).TypeHandle);
        }

        // Get Static Resources for type SettingsViewModel
        private void StaticInitializer_128_SettingsViewModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.ViewModels.SettingsViewModel).TypeHandle);
        }

        // Get Static Resources for type HeatmapColorConverter
        private void StaticInitializer_129_HeatmapColorConverter()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Converters.HeatmapColorConverter).TypeHandle);
        }

        // Get Static Resources for type TrafficPage
        private void StaticInitializer_130_TrafficPage()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.Views.TrafficPage).TypeHandle);
        }

        // Get Static Resources for type TrafficViewModel
        private void StaticInitializer_131_TrafficViewModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AnywhereWinUI.ViewModels.TrafficViewModel).TypeHandle);
        }

        // Get Static Resources for type TreeViewNode
        private void StaticInitializer_132_TreeViewNode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode).TypeHandle);
        }

        // Get Static Resources for type IList<TreeViewNode>
        private void StaticInitializer_133_IList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>).TypeHandle);
        }

        // Process Map Add for property Microsoft.UI.Xaml.Controls.XamlControlsResources
        private void MapAdd_0_XamlControlsResources(object instance, object key, object item)
        {
            var targetMap = (global::System.Collections.Generic.IDictionary<object, object>)instance;

            var keyActual = (key);
            var itemActual = (item);
            targetMap.Add(keyActual, itemActual);
        }

        // Process Vector Add for property System.Collections.Generic.ICollection<System.Double>
        private void VectorAdd_31_ObservableCollection(object instance, object item)
        {
            var targetVector = (global::System.Collections.Generic.ICollection<double>)instance;

            var itemActual = (double)item;
            targetVector.Add(itemActual);
        }

        // Process Vector Add for property System.Collections.Generic.ICollection<System.Double>
        private void VectorAdd_32_Collection(object instance, object item)
        {
            var targetVector = (global::System.Collections.Generic.ICollection<double>)instance;

            var itemActual = (double)item;
            targetVector.Add(itemActual);
        }

        // Process Vector Add for property System.Collections.Generic.ICollection<System.Object>
        private void VectorAdd_43_IList(object instance, object item)
        {
            var targetVector = (global::System.Collections.Generic.ICollection<object>)instance;

            var itemActual = (item);
            targetVector.Add(itemActual);
        }

        // Process Vector Add for property Microsoft.UI.Xaml.Media.GradientStopCollection
        private void VectorAdd_91_IObservableVector(object instance, object item)
        {
            var targetVector = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Media.GradientStop>)instance;

            var itemActual = (global::Microsoft.UI.Xaml.Media.GradientStop)item;
            targetVector.Add(itemActual);
        }

        // Process Vector Add for property Microsoft.UI.Xaml.Controls.TreeViewNodeCollection
        private void VectorAdd_133_IList(object instance, object item)
        {
            var targetVector = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;

            var itemActual = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;
            targetVector.Add(itemActual);
        }
    }
}

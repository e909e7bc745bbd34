#pragma warning disable 1591

namespace AnywhereWinUI.AnywhereWinUI_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        string[] _typeNameTable = null;
        global::System.Type[] _typeTable = null;
        global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders = null;
        /// <summary>
        /// GetXamlTypeByType(global::System.Type type)
        /// </summary>
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            lock(_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
                {
                    return xamlType;
                }
                int index = LookupTypeIndexByType(type);
                if(index != -1)
                {
                    xamlType = CreateXamlType(index);
                }
                XamlUserType userXamlType = xamlType as XamlUserType;
                // Only user type returns stub but it can also be defined in other metadata providers
                if (xamlType == null || (userXamlType != null && userXamlType.IsReturnTypeStub && !userXamlType.IsLocalType))
                {
                    global::Microsoft.UI.Xaml.Markup.IXamlType newXamlType = CheckOtherMetadataProvidersForType(type);
                    if (newXamlType != null)
                    {
                        if (newXamlType.IsConstructible || xamlType == null)
                        {
                            xamlType = newXamlType;
                        }
                    }
                }
                if (xamlType != null)
                {
                    _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                    _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                }
            }
            return xamlType;        
        }

        /// <summary>
        /// GetXamlTypeByName(string typeName)
        /// </summary>
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            lock (_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
                {
                    return xamlType;
                }
                int index = LookupTypeIndexByName(typeName);
                if (index != -1)
                {
                    xamlType = CreateXamlType(index);
                }
                XamlUserType userXamlType = xamlType as XamlUserType;
                // Only user type returns stub but it can also be defined in other metadata providers
                if (xamlType == null || (userXamlType != null && userXamlType.IsReturnTypeStub && !userXamlType.IsLocalType))
                {
                    global::Microsoft.UI.Xaml.Markup.IXamlType newXamlType = CheckOtherMetadataProvidersForName(typeName);
                    if (newXamlType != null)
                    {
                        if (newXamlType.IsConstructible || xamlType == null)
                        {
                            xamlType = newXamlType;
                        }
                    }
                }
                if (xamlType != null)
                {
                    _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                    _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                }
            }
            return xamlType;
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if(string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlMember xamlMember = null;
            lock (_xamlMembers)
            {
                if (_xamlMembers.TryGetValue(longMemberName, out xamlMember)) 
                {
                    return xamlMember;
                }
                xamlMember = CreateXamlMember(longMemberName);
                if (xamlMember != null)
                {
                    _xamlMembers.Add(longMemberName, xamlMember);
                }
            }
            return xamlMember;
        }

        void InitTypeTables()
        {
            _typeNameTable = new string[134] {
                "Microsoft.UI.Xaml.Controls.XamlControlsResources",
                "Microsoft.UI.Xaml.ResourceDictionary",
                "Object",
                "Boolean",
                "AnywhereWinUI.Converters.ColorToBrushConverter",
                "AnywhereWinUI.Converters.ColorToHexStringConverter",
                "AnywhereWinUI.Converters.ProtocolToBrushConverter",
                "AnywhereWinUI.Converters.VisibilityToBoolConverter",
                "AnywhereWinUI.Controls.TopologyGraphControl",
                "Microsoft.UI.Xaml.Controls.UserControl",
                "AnywhereWinUI.ViewModels.TopologyViewModel",
                "CommunityToolkit.Mvvm.ComponentModel.ObservableObject",
                "CommunityToolkit.WinUI.Controls.Segmented",
                "Microsoft.UI.Xaml.Controls.ListViewBase",
                "Microsoft.UI.Xaml.Controls.ItemsControl",
                "CommunityToolkit.WinUI.Controls.SegmentedItem",
                "Microsoft.UI.Xaml.Controls.ListViewItem",
                "Microsoft.UI.Xaml.Controls.ContentControl",
                "Microsoft.UI.Xaml.Controls.IconElement",
                "Microsoft.UI.Xaml.Controls.ProgressBar",
                "Microsoft.UI.Xaml.Controls.Primitives.RangeBase",
                "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings",
                "Microsoft.UI.Xaml.DependencyObject",
                "AnywhereWinUI.Controls.TrayPanelControl",
                "Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl",
                "Windows.UI.Color",
                "System.ValueType",
                "Microsoft.Graphics.Canvas.CanvasDevice",
                "Single",
                "Windows.Foundation.Size",
                "AnywhereWinUI.Controls.Win2DTrafficChart",
                "System.Collections.ObjectModel.ObservableCollection`1<Double>",
                "System.Collections.ObjectModel.Collection`1<Double>",
                "Double",
                "Microsoft.UI.Xaml.Media.MicaBackdrop",
                "Microsoft.UI.Xaml.Media.SystemBackdrop",
                "Microsoft.UI.Composition.SystemBackdrops.MicaKind",
                "System.Enum",
                "AnywhereWinUI.Views.PrivacyOverlay",
                "Microsoft.UI.Xaml.Controls.NavigationView",
                "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode",
                "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible",
                "Microsoft.UI.Xaml.UIElement",
                "System.Collections.Generic.IList`1<Object>",
                "Microsoft.UI.Xaml.Controls.AutoSuggestBox",
                "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode",
                "Microsoft.UI.Xaml.DataTemplate",
                "Microsoft.UI.Xaml.Style",
                "Microsoft.UI.Xaml.Controls.StyleSelector",
                "Microsoft.UI.Xaml.Controls.DataTemplateSelector",
                "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode",
                "String",
                "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus",
                "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled",
                "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings",
                "Microsoft.UI.Xaml.Controls.NavigationViewItem",
                "Microsoft.UI.Xaml.Controls.NavigationViewItemBase",
                "Microsoft.UI.Xaml.Controls.InfoBadge",
                "Microsoft.UI.Xaml.Controls.Control",
                "Microsoft.UI.Xaml.Controls.NavigationViewItemSeparator",
                "Microsoft.UI.Xaml.Controls.IconSource",
                "Microsoft.UI.Xaml.Controls.InfoBadgeTemplateSettings",
                "Int32",
                "Microsoft.UI.Xaml.Controls.ImageIcon",
                "Microsoft.UI.Xaml.Media.ImageSource",
                "Microsoft.UI.Xaml.Controls.InfoBar",
                "Microsoft.UI.Xaml.Controls.InfoBarSeverity",
                "Microsoft.UI.Xaml.Controls.Primitives.ButtonBase",
                "System.Windows.Input.ICommand",
                "Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings",
                "AnywhereWinUI.MainWindow",
                "Microsoft.UI.Xaml.Window",
                "AnywhereWinUI.ViewModels.MainViewModel",
                "AnywhereWinUI.Views.AddCustomRuleDialog",
                "Microsoft.UI.Xaml.Controls.ContentDialog",
                "AnywhereWinUI.Models.CustomRule",
                "Microsoft.UI.Xaml.Media.DesktopAcrylicBackdrop",
                "AnywhereWinUI.Views.ClipboardToastWindow",
                "AnywhereWinUI.Views.ConnectionsPage",
                "Microsoft.UI.Xaml.Controls.Page",
                "AnywhereWinUI.ViewModels.ConnectionsViewModel",
                "AnywhereWinUI.Views.CustomRulesDialog",
                "AnywhereWinUI.Views.DashboardPage",
                "AnywhereWinUI.ViewModels.DashboardViewModel",
                "AnywhereWinUI.Views.LogsPage",
                "AnywhereWinUI.ViewModels.LogsViewModel",
                "AnywhereWinUI.Views.ManageSubscriptionsDialog",
                "Microsoft.UI.Xaml.Controls.ProgressRing",
                "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings",
                "Microsoft.UI.Xaml.Media.RadialGradientBrush",
                "Microsoft.UI.Xaml.Media.XamlCompositionBrushBase",
                "Windows.Foundation.Collections.IObservableVector`1<Microsoft.UI.Xaml.Media.GradientStop>",
                "Microsoft.UI.Xaml.Media.GradientStop",
                "Windows.Foundation.Point",
                "Microsoft.UI.Composition.CompositionColorSpace",
                "Microsoft.UI.Xaml.Media.BrushMappingMode",
                "Microsoft.UI.Xaml.Media.GradientSpreadMethod",
                "AnywhereWinUI.Views.OnboardingControl",
                "AnywhereWinUI.Views.PluginsPage",
                "AnywhereWinUI.Views.RoutingPage",
                "AnywhereWinUI.ViewModels.RoutingViewModel",
                "Microsoft.UI.Xaml.Controls.DropDownButton",
                "Microsoft.UI.Xaml.Controls.Button",
                "Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem",
                "Microsoft.UI.Xaml.Controls.MenuFlyoutItem",
                "Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem",
                "AnywhereWinUI.Views.ServersPage",
                "AnywhereWinUI.ViewModels.ServersViewModel",
                "Microsoft.UI.Xaml.Controls.TeachingTip",
                "Microsoft.UI.Xaml.FrameworkElement",
                "Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode",
                "Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode",
                "Microsoft.UI.Xaml.Thickness",
                "Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility",
                "Microsoft.UI.Xaml.Controls.TeachingTipTemplateSettings",
                "Microsoft.UI.Xaml.Controls.NumberBox",
                "Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode",
                "Windows.Globalization.NumberFormatting.INumberFormatter2",
                "Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase",
                "Microsoft.UI.Xaml.Media.SolidColorBrush",
                "Microsoft.UI.Xaml.TextReadingOrder",
                "Microsoft.UI.Xaml.Controls.NumberBoxValidationMode",
                "Microsoft.UI.Xaml.Controls.ColorPicker",
                "Microsoft.UI.Xaml.Controls.ColorSpectrumComponents",
                "Microsoft.UI.Xaml.Controls.ColorSpectrumShape",
                "Microsoft.UI.Xaml.Controls.Orientation",
                "System.Nullable`1<Windows.UI.Color>",
                "AnywhereWinUI.Views.SettingsPage",
                "AnywhereWinUI.ViewModels.SettingsViewModel",
                "AnywhereWinUI.Converters.HeatmapColorConverter",
                "AnywhereWinUI.Views.TrafficPage",
                "AnywhereWinUI.ViewModels.TrafficViewModel",
                "Microsoft.UI.Xaml.Controls.TreeViewNode",
                "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>" };
            _typeTable = new global::System.Type[134] {
                typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources),
                typeof(global::Microsoft.UI.Xaml.ResourceDictionary),
                typeof(global::System.Object),
                typeof(global::System.Boolean),
                typeof(global::AnywhereWinUI.Converters.ColorToBrushConverter),
                typeof(global::AnywhereWinUI.Converters.ColorToHexStringConverter),
                typeof(global::AnywhereWinUI.Converters.ProtocolToBrushConverter),
                typeof(global::AnywhereWinUI.Converters.VisibilityToBoolConverter),
                typeof(global::AnywhereWinUI.Controls.TopologyGraphControl),
                typeof(global::Microsoft.UI.Xaml.Controls.UserControl),
                typeof(global::AnywhereWinUI.ViewModels.TopologyViewModel),
                typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject),
                typeof(global::CommunityToolkit.WinUI.Controls.Segmented),
                typeof(global::Microsoft.UI.Xaml.Controls.ListViewBase),
                typeof(global::Microsoft.UI.Xaml.Controls.ItemsControl),
                typeof(global::CommunityToolkit.WinUI.Controls.SegmentedItem),
                typeof(global::Microsoft.UI.Xaml.Controls.ListViewItem),
                typeof(global::Microsoft.UI.Xaml.Controls.ContentControl),
                typeof(global::Microsoft.UI.Xaml.Controls.IconElement),
                typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar),
                typeof(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase),
                typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings),
                typeof(global::Microsoft.UI.Xaml.DependencyObject),
                typeof(global::AnywhereWinUI.Controls.TrayPanelControl),
                typeof(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl),
                typeof(global::Windows.UI.Color),
                typeof(global::System.ValueType),
                typeof(global::Microsoft.Graphics.Canvas.CanvasDevice),
                typeof(global::System.Single),
                typeof(global::Windows.Foundation.Size),
                typeof(global::AnywhereWinUI.Controls.Win2DTrafficChart),
                typeof(global::System.Collections.ObjectModel.ObservableCollection<double>),
                typeof(global::System.Collections.ObjectModel.Collection<double>),
                typeof(global::System.Double),
                typeof(global::Microsoft.UI.Xaml.Media.MicaBackdrop),
                typeof(global::Microsoft.UI.Xaml.Media.SystemBackdrop),
                typeof(global::Microsoft.UI.Composition.SystemBackdrops.MicaKind),
                typeof(global::System.Enum),
                typeof(global::AnywhereWinUI.Views.PrivacyOverlay),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationView),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible),
                typeof(global::Microsoft.UI.Xaml.UIElement),
                typeof(global::System.Collections.Generic.IList<object>),
                typeof(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode),
                typeof(global::Microsoft.UI.Xaml.DataTemplate),
                typeof(global::Microsoft.UI.Xaml.Style),
                typeof(global::Microsoft.UI.Xaml.Controls.StyleSelector),
                typeof(global::Microsoft.UI.Xaml.Controls.DataTemplateSelector),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode),
                typeof(global::System.String),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItem),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase),
                typeof(global::Microsoft.UI.Xaml.Controls.InfoBadge),
                typeof(global::Microsoft.UI.Xaml.Controls.Control),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemSeparator),
                typeof(global::Microsoft.UI.Xaml.Controls.IconSource),
                typeof(global::Microsoft.UI.Xaml.Controls.InfoBadgeTemplateSettings),
                typeof(global::System.Int32),
                typeof(global::Microsoft.UI.Xaml.Controls.ImageIcon),
                typeof(global::Microsoft.UI.Xaml.Media.ImageSource),
                typeof(global::Microsoft.UI.Xaml.Controls.InfoBar),
                typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity),
                typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase),
                typeof(global::System.Windows.Input.ICommand),
                typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings),
                typeof(global::AnywhereWinUI.MainWindow),
                typeof(global::Microsoft.UI.Xaml.Window),
                typeof(global::AnywhereWinUI.ViewModels.MainViewModel),
                typeof(global::AnywhereWinUI.Views.AddCustomRuleDialog),
                typeof(global::Microsoft.UI.Xaml.Controls.ContentDialog),
                typeof(global::AnywhereWinUI.Models.CustomRule),
                typeof(global::Microsoft.UI.Xaml.Media.DesktopAcrylicBackdrop),
                typeof(global::AnywhereWinUI.Views.ClipboardToastWindow),
                typeof(global::AnywhereWinUI.Views.ConnectionsPage),
                typeof(global::Microsoft.UI.Xaml.Controls.Page),
                typeof(global::AnywhereWinUI.ViewModels.ConnectionsViewModel),
                typeof(global::AnywhereWinUI.Views.CustomRulesDialog),
                typeof(global::AnywhereWinUI.Views.DashboardPage),
                typeof(global::AnywhereWinUI.ViewModels.DashboardViewModel),
                typeof(global::AnywhereWinUI.Views.LogsPage),
                typeof(global::AnywhereWinUI.ViewModels.LogsViewModel),
                typeof(global::AnywhereWinUI.Views.ManageSubscriptionsDialog),
                typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing),
                typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings),
                typeof(global::Microsoft.UI.Xaml.Media.RadialGradientBrush),
                typeof(global::Microsoft.UI.Xaml.Media.XamlCompositionBrushBase),
                typeof(global::Windows.Foundation.Collections.IObservableVector<Microsoft.UI.Xaml.Media.GradientStop>),
                typeof(global::Microsoft.UI.Xaml.Media.GradientStop),
                typeof(global::Windows.Foundation.Point),
                typeof(global::Microsoft.UI.Composition.CompositionColorSpace),
                typeof(global::Microsoft.UI.Xaml.Media.BrushMappingMode),
                typeof(global::Microsoft.UI.Xaml.Media.GradientSpreadMethod),
                typeof(global::AnywhereWinUI.Views.OnboardingControl),
                typeof(global::AnywhereWinUI.Views.PluginsPage),
                typeof(global::AnywhereWinUI.Views.RoutingPage),
                typeof(global::AnywhereWinUI.ViewModels.RoutingViewModel),
                typeof(global::Microsoft.UI.Xaml.Controls.DropDownButton),
                typeof(global::Microsoft.UI.Xaml.Controls.Button),
                typeof(global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem),
                typeof(global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem),
                typeof(global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem),
                typeof(global::AnywhereWinUI.Views.ServersPage),
                typeof(global::AnywhereWinUI.ViewModels.ServersViewModel),
                typeof(global::Microsoft.UI.Xaml.Controls.TeachingTip),
                typeof(global::Microsoft.UI.Xaml.FrameworkElement),
                typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode),
                typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode),
                typeof(global::Microsoft.UI.Xaml.Thickness),
                typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility),
                typeof(global::Microsoft.UI.Xaml.Controls.TeachingTipTemplateSettings),
                typeof(global::Microsoft.UI.Xaml.Controls.NumberBox),
                typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode),
                typeof(global::Windows.Globalization.NumberFormatting.INumberFormatter2),
                typeof(global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase),
                typeof(global::Microsoft.UI.Xaml.Media.SolidColorBrush),
                typeof(global::Microsoft.UI.Xaml.TextReadingOrder),
                typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode),
                typeof(global::Microsoft.UI.Xaml.Controls.ColorPicker),
                typeof(global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents),
                typeof(global::Microsoft.UI.Xaml.Controls.ColorSpectrumShape),
                typeof(global::Microsoft.UI.Xaml.Controls.Orientation),
                typeof(global::System.Nullable<global::Windows.UI.Color>),
                typeof(global::AnywhereWinUI.Views.SettingsPage),
                typeof(global::AnywhereWinUI.ViewModels.SettingsViewModel),
                typeof(global::AnywhereWinUI.Converters.HeatmapColorConverter),
                typeof(global::AnywhereWinUI.Views.TrafficPage),
                typeof(global::AnywhereWinUI.ViewModels.TrafficViewModel),
                typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode),
                typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)};
        }

        int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        object Activate_0_XamlControlsResources() { return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources(); }
        object Activate_4_ColorToBrushConverter() { return new global::AnywhereWinUI.Converters.ColorToBrushConverter(); }
        object Activate_5_ColorToHexStringConverter() { return new global::AnywhereWinUI.Converters.ColorToHexStringConverter(); }
        object Activate_6_ProtocolToBrushConverter() { return new global::AnywhereWinUI.Converters.ProtocolToBrushConverter(); }
        object Activate_7_VisibilityToBoolConverter() { return new global::AnywhereWinUI.Converters.VisibilityToBoolConverter(); }
        object Activate_8_TopologyGraphControl() { return new global::AnywhereWinUI.Controls.TopologyGraphControl(); }
        object Activate_12_Segmented() { return new global::CommunityToolkit.WinUI.Controls.Segmented(); }
        object Activate_15_SegmentedItem() { return new global::CommunityToolkit.WinUI.Controls.SegmentedItem(); }
        object Activate_19_ProgressBar() { return new global::Microsoft.UI.Xaml.Controls.ProgressBar(); }
        object Activate_24_CanvasControl() { return new global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl(); }
        object Activate_30_Win2DTrafficChart() { return new global::AnywhereWinUI.Controls.Win2DTrafficChart(); }
        object Activate_32_Collection() { return new global::System.Collections.ObjectModel.Collection<double>(); }
        object Activate_34_MicaBackdrop() { return new global::Microsoft.UI.Xaml.Media.MicaBackdrop(); }
        object Activate_38_PrivacyOverlay() { return new global::AnywhereWinUI.Views.PrivacyOverlay(); }
        object Activate_39_NavigationView() { return new global::Microsoft.UI.Xaml.Controls.NavigationView(); }
        object Activate_55_NavigationViewItem() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewItem(); }
        object Activate_57_InfoBadge() { return new global::Microsoft.UI.Xaml.Controls.InfoBadge(); }
        object Activate_59_NavigationViewItemSeparator() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewItemSeparator(); }
        object Activate_63_ImageIcon() { return new global::Microsoft.UI.Xaml.Controls.ImageIcon(); }
        object Activate_65_InfoBar() { return new global::Microsoft.UI.Xaml.Controls.InfoBar(); }
        object Activate_70_MainWindow() { return new global::AnywhereWinUI.MainWindow(); }
        object Activate_73_AddCustomRuleDialog() { return new global::AnywhereWinUI.Views.AddCustomRuleDialog(); }
        object Activate_76_DesktopAcrylicBackdrop() { return new global::Microsoft.UI.Xaml.Media.DesktopAcrylicBackdrop(); }
        object Activate_78_ConnectionsPage() { return new global::AnywhereWinUI.Views.ConnectionsPage(); }
        object Activate_81_CustomRulesDialog() { return new global::AnywhereWinUI.Views.CustomRulesDialog(); }
    }
}

#pragma warning restore 1591

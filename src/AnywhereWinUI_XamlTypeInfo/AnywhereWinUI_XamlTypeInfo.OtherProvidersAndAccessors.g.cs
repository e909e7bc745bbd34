namespace AnywhereWinUI.AnywhereWinUI_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if (_otherProviders == null)
                {
                    global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> otherProviders = new global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
                    global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider noXmlNsProvider = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    otherProviders.Add(noXmlNsProvider);
                    noXmlNsProvider = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.CommunityToolkit_WinUI_Controls_Segmented_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(noXmlNsProvider);
                    noXmlNsProvider = new WinUIEx.WinUIEx_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(noXmlNsProvider);
                    _otherProviders = otherProviders;
                }
                return _otherProviders;
            }
        }

        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType partialXamlType = null;
            foreach (global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                 xamlType = xmp.GetXamlType(typeName);
                 if (xamlType != null)
                 {
                     if (xamlType.IsConstructible)
                     {
                        return xamlType;
                     }
                     else
                     {
						partialXamlType = xamlType;
                     }
                 }
            }
            return partialXamlType;
        }

        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType partialXamlType = null;
            foreach (global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                 xamlType = xmp.GetXamlType(type);
                 if (xamlType != null)
                 {
                     if (xamlType.IsConstructible)
                     {
                        return xamlType;
                     }
                     else
                     {
						partialXamlType = xamlType;
                     }
                 }
            }
            return partialXamlType;
        }

		// Property getters

		private object get_0_XamlControlsResources_UseCompactResources(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance).UseCompactResources;
		}

		private object get_1_TopologyGraphControl_ViewModel(object instance)
		{
			return ((global::AnywhereWinUI.Controls.TopologyGraphControl)instance).ViewModel;
		}

		private object get_2_SegmentedItem_Icon(object instance)
		{
			return ((global::CommunityToolkit.WinUI.Controls.SegmentedItem)instance).Icon;
		}

		private object get_3_ProgressBar_IsIndeterminate(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).IsIndeterminate;
		}

		private object get_4_ProgressBar_ShowError(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowError;
		}

		private object get_5_ProgressBar_ShowPaused(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowPaused;
		}

		private object get_6_ProgressBar_TemplateSettings(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).TemplateSettings;
		}

		private object get_7_CanvasControl_ClearColor(object instance)
		{
			return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).ClearColor;
		}

		private object get_8_CanvasControl_CustomDevice(object instance)
		{
			return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).CustomDevice;
		}

		private object get_9_CanvasControl_Device(object instance)
		{
			return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).Device;
		}

		private object get_10_CanvasControl_Dpi(object instance)
		{
			return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).Dpi;
		}

		private object get_11_CanvasControl_DpiScale(object instance)
		{
			return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).DpiScale;
		}

		private object get_12_CanvasControl_ForceSoftwareRenderer(object instance)
		{
			return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).ForceSoftwareRenderer;
		}

		private object get_13_CanvasControl_ReadyToDraw(object instance)
		{
			return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).ReadyToDraw;
		}

		private object get_14_CanvasControl_Size(object instance)
		{
			return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).Size;
		}

		private object get_15_CanvasControl_UseSharedDevice(object instance)
		{
			return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).UseSharedDevice;
		}

		private object get_16_Win2DTrafficChart_UploadTraffic(object instance)
		{
			return ((global::AnywhereWinUI.Controls.Win2DTrafficChart)instance).UploadTraffic;
		}

		private object get_17_Win2DTrafficChart_DownloadTraffic(object instance)
		{
			return ((global::AnywhereWinUI.Controls.Win2DTrafficChart)instance).DownloadTraffic;
		}

		private object get_18_MicaBackdrop_Kind(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Media.MicaBackdrop)instance).Kind;
		}

		private object get_19_NavigationView_PaneDisplayMode(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode;
		}

		private object get_20_NavigationView_IsPaneOpen(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen;
		}

		private object get_21_NavigationView_OpenPaneLength(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength;
		}

		private object get_22_NavigationView_IsBackButtonVisible(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible;
		}

		private object get_23_NavigationView_IsSettingsVisible(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible;
		}

		private object get_24_NavigationView_AlwaysShowHeader(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader;
		}

		private object get_25_NavigationView_Header(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header;
		}

		private object get_26_NavigationView_PaneHeader(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader;
		}

		private object get_27_NavigationView_MenuItems(object instance)
		{
			return (global::System.Collections.Generic.IList<object>)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItems;
		}

		private object get_28_NavigationView_AutoSuggestBox(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox;
		}

		private object get_29_NavigationView_CompactModeThresholdWidth(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth;
		}

		private object get_30_NavigationView_CompactPaneLength(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength;
		}

		private object get_31_NavigationView_ContentOverlay(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay;
		}

		private object get_32_NavigationView_DisplayMode(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).DisplayMode;
		}

		private object get_33_NavigationView_ExpandedModeThresholdWidth(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth;
		}

		private object get_34_NavigationView_FooterMenuItems(object instance)
		{
			return (global::System.Collections.Generic.IList<object>)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItems;
		}

		private object get_35_NavigationView_FooterMenuItemsSource(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource;
		}

		private object get_36_NavigationView_HeaderTemplate(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate;
		}

		private object get_37_NavigationView_IsBackEnabled(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled;
		}

		private object get_38_NavigationView_IsPaneToggleButtonVisible(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible;
		}

		private object get_39_NavigationView_IsPaneVisible(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible;
		}

		private object get_40_NavigationView_IsTitleBarAutoPaddingEnabled(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled;
		}

		private object get_41_NavigationView_MenuItemContainerStyle(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle;
		}

		private object get_42_NavigationView_MenuItemContainerStyleSelector(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector;
		}

		private object get_43_NavigationView_MenuItemTemplate(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate;
		}

		private object get_44_NavigationView_MenuItemTemplateSelector(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector;
		}

		private object get_45_NavigationView_MenuItemsSource(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource;
		}

		private object get_46_NavigationView_OverflowLabelMode(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode;
		}

		private object get_47_NavigationView_PaneCustomContent(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent;
		}

		private object get_48_NavigationView_PaneFooter(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter;
		}

		private object get_49_NavigationView_PaneTitle(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle;
		}

		private object get_50_NavigationView_PaneToggleButtonStyle(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle;
		}

		private object get_51_NavigationView_SelectedItem(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem;
		}

		private object get_52_NavigationView_SelectionFollowsFocus(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus;
		}

		private object get_53_NavigationView_SettingsItem(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SettingsItem;
		}

		private object get_54_NavigationView_ShoulderNavigationEnabled(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled;
		}

		private object get_55_NavigationView_TemplateSettings(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).TemplateSettings;
		}

		private object get_56_NavigationViewItem_Icon(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).Icon;
		}

		private object get_57_NavigationViewItem_InfoBadge(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).InfoBadge;
		}

		private object get_58_NavigationViewItem_CompactPaneLength(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).CompactPaneLength;
		}

		private object get_59_NavigationViewItem_HasUnrealizedChildren(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).HasUnrealizedChildren;
		}

		private object get_60_NavigationViewItem_IsChildSelected(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsChildSelected;
		}

		private object get_61_NavigationViewItem_IsExpanded(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsExpanded;
		}

		private object get_62_NavigationViewItem_MenuItems(object instance)
		{
			return (global::System.Collections.Generic.IList<object>)((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).MenuItems;
		}

		private object get_63_NavigationViewItem_MenuItemsSource(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).MenuItemsSource;
		}

		private object get_64_NavigationViewItem_SelectsOnInvoked(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).SelectsOnInvoked;
		}

		private object get_65_NavigationViewItemBase_IsSelected(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase)instance).IsSelected;
		}

		private object get_66_InfoBadge_IconSource(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBadge)instance).IconSource;
		}

		private object get_67_InfoBadge_TemplateSettings(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBadge)instance).TemplateSettings;
		}

		private object get_68_InfoBadge_Value(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBadge)instance).Value;
		}

		private object get_69_ImageIcon_Source(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.ImageIcon)instance).Source;
		}

		private object get_70_InfoBar_Content(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content;
		}

		private object get_71_InfoBar_Severity(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity;
		}

		private object get_72_InfoBar_IsOpen(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen;
		}

		private object get_73_InfoBar_IsClosable(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable;
		}

		private object get_74_InfoBar_ActionButton(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton;
		}

		private object get_75_InfoBar_CloseButtonCommand(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand;
		}

		private object get_76_InfoBar_CloseButtonCommandParameter(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter;
		}

		private object get_77_InfoBar_CloseButtonStyle(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle;
		}

		private object get_78_InfoBar_ContentTemplate(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate;
		}

		private object get_79_InfoBar_IconSource(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource;
		}

		private object get_80_InfoBar_IsIconVisible(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible;
		}

		private object get_81_InfoBar_Message(object instance)
		{
			return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message;
		}

		// Property setters

		private void set_0_XamlControlsResources_UseCompactResources(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance).UseCompactResources = (bool)Value;
		}

		private void set_2_SegmentedItem_Icon(object instance, object Value)
		{
			((global::CommunityToolkit.WinUI.Controls.SegmentedItem)instance).Icon = (global::Microsoft.UI.Xaml.Controls.IconElement)Value;
		}

		private void set_3_ProgressBar_IsIndeterminate(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).IsIndeterminate = (bool)Value;
		}

		private void set_4_ProgressBar_ShowError(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowError = (bool)Value;
		}

		private void set_5_ProgressBar_ShowPaused(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowPaused = (bool)Value;
		}

		private void set_7_CanvasControl_ClearColor(object instance, object Value)
		{
			((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).ClearColor = (global::Windows.UI.Color)Value;
		}

		private void set_8_CanvasControl_CustomDevice(object instance, object Value)
		{
			((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).CustomDevice = (global::Microsoft.Graphics.Canvas.CanvasDevice)Value;
		}

		private void set_11_CanvasControl_DpiScale(object instance, object Value)
		{
			((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).DpiScale = (float)Value;
		}

		private void set_12_CanvasControl_ForceSoftwareRenderer(object instance, object Value)
		{
			((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).ForceSoftwareRenderer = (bool)Value;
		}

		private void set_15_CanvasControl_UseSharedDevice(object instance, object Value)
		{
			((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl)instance).UseSharedDevice = (bool)Value;
		}

		private void set_16_Win2DTrafficChart_UploadTraffic(object instance, object Value)
		{
			((global::AnywhereWinUI.Controls.Win2DTrafficChart)instance).UploadTraffic = (global::System.Collections.ObjectModel.ObservableCollection<double>)Value;
		}

		private void set_17_Win2DTrafficChart_DownloadTraffic(object instance, object Value)
		{
			((global::AnywhereWinUI.Controls.Win2DTrafficChart)instance).DownloadTraffic = (global::System.Collections.ObjectModel.ObservableCollection<double>)Value;
		}

		private void set_18_MicaBackdrop_Kind(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Media.MicaBackdrop)instance).Kind = (global::Microsoft.UI.Composition.SystemBackdrops.MicaKind)Value;
		}

		private void set_19_NavigationView_PaneDisplayMode(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode)Value;
		}

		private void set_20_NavigationView_IsPaneOpen(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen = (bool)Value;
		}

		private void set_21_NavigationView_OpenPaneLength(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength = (double)Value;
		}

		private void set_22_NavigationView_IsBackButtonVisible(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible = (global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible)Value;
		}

		private void set_23_NavigationView_IsSettingsVisible(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible = (bool)Value;
		}

		private void set_24_NavigationView_AlwaysShowHeader(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader = (bool)Value;
		}

		private void set_25_NavigationView_Header(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header = (object)Value;
		}

		private void set_26_NavigationView_PaneHeader(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader = (global::Microsoft.UI.Xaml.UIElement)Value;
		}

		private void set_28_NavigationView_AutoSuggestBox(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox = (global::Microsoft.UI.Xaml.Controls.AutoSuggestBox)Value;
		}

		private void set_29_NavigationView_CompactModeThresholdWidth(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth = (double)Value;
		}

		private void set_30_NavigationView_CompactPaneLength(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength = (double)Value;
		}

		private void set_31_NavigationView_ContentOverlay(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay = (global::Microsoft.UI.Xaml.UIElement)Value;
		}

		private void set_33_NavigationView_ExpandedModeThresholdWidth(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth = (double)Value;
		}

		private void set_35_NavigationView_FooterMenuItemsSource(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource = (object)Value;
		}

		private void set_36_NavigationView_HeaderTemplate(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
		}

		private void set_37_NavigationView_IsBackEnabled(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled = (bool)Value;
		}

		private void set_38_NavigationView_IsPaneToggleButtonVisible(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible = (bool)Value;
		}

		private void set_39_NavigationView_IsPaneVisible(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible = (bool)Value;
		}

		private void set_40_NavigationView_IsTitleBarAutoPaddingEnabled(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled = (bool)Value;
		}

		private void set_41_NavigationView_MenuItemContainerStyle(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
		}

		private void set_42_NavigationView_MenuItemContainerStyleSelector(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector = (global::Microsoft.UI.Xaml.Controls.StyleSelector)Value;
		}

		private void set_43_NavigationView_MenuItemTemplate(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
		}

		private void set_44_NavigationView_MenuItemTemplateSelector(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
		}

		private void set_45_NavigationView_MenuItemsSource(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource = (object)Value;
		}

		private void set_46_NavigationView_OverflowLabelMode(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode)Value;
		}

		private void set_47_NavigationView_PaneCustomContent(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent = (global::Microsoft.UI.Xaml.UIElement)Value;
		}

		private void set_48_NavigationView_PaneFooter(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter = (global::Microsoft.UI.Xaml.UIElement)Value;
		}

		private void set_49_NavigationView_PaneTitle(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle = (string)Value;
		}

		private void set_50_NavigationView_PaneToggleButtonStyle(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
		}

		private void set_51_NavigationView_SelectedItem(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem = (object)Value;
		}

		private void set_52_NavigationView_SelectionFollowsFocus(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus = (global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus)Value;
		}

		private void set_54_NavigationView_ShoulderNavigationEnabled(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled = (global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled)Value;
		}

		private void set_56_NavigationViewItem_Icon(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).Icon = (global::Microsoft.UI.Xaml.Controls.IconElement)Value;
		}

		private void set_57_NavigationViewItem_InfoBadge(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).InfoBadge = (global::Microsoft.UI.Xaml.Controls.InfoBadge)Value;
		}

		private void set_59_NavigationViewItem_HasUnrealizedChildren(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).HasUnrealizedChildren = (bool)Value;
		}

		private void set_60_NavigationViewItem_IsChildSelected(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsChildSelected = (bool)Value;
		}

		private void set_61_NavigationViewItem_IsExpanded(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsExpanded = (bool)Value;
		}

		private void set_63_NavigationViewItem_MenuItemsSource(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).MenuItemsSource = (object)Value;
		}

		private void set_64_NavigationViewItem_SelectsOnInvoked(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).SelectsOnInvoked = (bool)Value;
		}

		private void set_65_NavigationViewItemBase_IsSelected(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase)instance).IsSelected = (bool)Value;
		}

		private void set_66_InfoBadge_IconSource(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBadge)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
		}

		private void set_68_InfoBadge_Value(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBadge)instance).Value = (int)Value;
		}

		private void set_69_ImageIcon_Source(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.ImageIcon)instance).Source = (global::Microsoft.UI.Xaml.Media.ImageSource)Value;
		}

		private void set_70_InfoBar_Content(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content = (object)Value;
		}

		private void set_71_InfoBar_Severity(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity = (global::Microsoft.UI.Xaml.Controls.InfoBarSeverity)Value;
		}

		private void set_72_InfoBar_IsOpen(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen = (bool)Value;
		}

		private void set_73_InfoBar_IsClosable(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable = (bool)Value;
		}

		private void set_74_InfoBar_ActionButton(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton = (global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)Value;
		}

		private void set_75_InfoBar_CloseButtonCommand(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand)Value;
		}

		private void set_76_InfoBar_CloseButtonCommandParameter(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter = (object)Value;
		}

		private void set_77_InfoBar_CloseButtonStyle(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
		}

		private void set_78_InfoBar_ContentTemplate(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
		}

		private void set_79_InfoBar_IconSource(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
		}

		private void set_80_InfoBar_IsIconVisible(object instance, object Value)
		{
			((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible = (bool)Value;
		}
	}
}

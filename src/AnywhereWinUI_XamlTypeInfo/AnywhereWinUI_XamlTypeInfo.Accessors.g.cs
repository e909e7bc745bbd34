namespace AnywhereWinUI.AnywhereWinUI_XamlTypeInfo
{
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Markup;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Controls.Primitives;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Input;
    using Microsoft.UI.Xaml.Media;
    using Microsoft.UI.Xaml.Media.Animation;
    using Microsoft.UI.Xaml.Navigation;
    using Microsoft.UI.Xaml.Shapes;
    using Microsoft.UI.Xaml.Media.Imaging;
    using Windows.UI.Text;
    using System;
    using System.Runtime.CompilerServices;
    using CommunityToolkit.WinUI.Controls;
    using CommunityToolkit.WinUI.Controls.Segmented.Data;
    using Microsoft.UI.Xaml.Interop;
    using AnywhereWinUI;
    using global::CommunityToolkit.WinUI.Controls;
    using global::CommunityToolkit.WinUI.Controls.Segmented.Data;
    using global::Microsoft.UI.Xaml.Controls;

    internal partial class XamlTypeInfoProvider
    {
        private void set_81_InfoBar_Message (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message = (global::System.String)Value;
        }
        private object get_82_InfoBar_TemplateSettings (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).TemplateSettings;
        }
        private object get_83_InfoBar_Title (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title;
        }
        private void set_83_InfoBar_Title (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title = (global::System.String)Value;
        }
        private object get_84_MainWindow_ViewModel (object instance) {
            return ((global::AnywhereWinUI.MainWindow)instance).ViewModel;
        }
        private object get_85_MainWindow_MinimizeOnClose (object instance) {
            return ((global::AnywhereWinUI.MainWindow)instance).MinimizeOnClose;
        }
        private void set_85_MainWindow_MinimizeOnClose (object instance, object Value) {
            ((global::AnywhereWinUI.MainWindow)instance).MinimizeOnClose = (global::System.Boolean)Value;
        }
        private object get_86_MainWindow_ActiveBackdrop (object instance) {
            return ((global::AnywhereWinUI.MainWindow)instance).ActiveBackdrop;
        }
        private object get_87_AddCustomRuleDialog_EditingRule (object instance) {
            return ((global::AnywhereWinUI.Views.AddCustomRuleDialog)instance).EditingRule;
        }
        private void set_87_AddCustomRuleDialog_EditingRule (object instance, object Value) {
            ((global::AnywhereWinUI.Views.AddCustomRuleDialog)instance).EditingRule = (global::AnywhereWinUI.Models.CustomRule)Value;
        }
        private object get_88_AddCustomRuleDialog_ResultRule (object instance) {
            return ((global::AnywhereWinUI.Views.AddCustomRuleDialog)instance).ResultRule;
        }
        private object get_89_ConnectionsPage_ViewModel (object instance) {
            return ((global::AnywhereWinUI.Views.ConnectionsPage)instance).ViewModel;
        }
        private object get_90_DashboardPage_ViewModel (object instance) {
            return ((global::AnywhereWinUI.Views.DashboardPage)instance).ViewModel;
        }
        private object get_91_LogsPage_ViewModel (object instance) {
            return ((global::AnywhereWinUI.Views.LogsPage)instance).ViewModel;
        }
        private object get_92_ProgressRing_IsActive (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive;
        }
        private void set_92_ProgressRing_IsActive (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive = (global::System.Boolean)Value;
        }
        private object get_93_ProgressRing_IsIndeterminate (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate;
        }
        private void set_93_ProgressRing_IsIndeterminate (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate = (global::System.Boolean)Value;
        }
        private object get_94_ProgressRing_Maximum (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum;
        }
        private void set_94_ProgressRing_Maximum (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum = (global::System.Double)Value;
        }
        private object get_95_ProgressRing_Minimum (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum;
        }
        private void set_95_ProgressRing_Minimum (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum = (global::System.Double)Value;
        }
        private object get_96_ProgressRing_TemplateSettings (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).TemplateSettings;
        }
        private object get_97_ProgressRing_Value (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value;
        }
        private void set_97_ProgressRing_Value (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value = (global::System.Double)Value;
        }
        private object get_98_RadialGradientBrush_GradientStops (object instance) {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).GradientStops;
        }
        private object get_99_RadialGradientBrush_Center (object instance) {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).Center;
        }
        private void set_99_RadialGradientBrush_Center (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).Center = (global::Windows.Foundation.Point)Value;
        }
        private object get_100_RadialGradientBrush_RadiusX (object instance) {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).RadiusX;
        }
        private void set_100_RadialGradientBrush_RadiusX (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).RadiusX = (global::System.Double)Value;
        }
        private object get_101_RadialGradientBrush_RadiusY (object instance) {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).RadiusY;
        }
        private void set_101_RadialGradientBrush_RadiusY (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).RadiusY = (global::System.Double)Value;
        }
        private object get_102_RadialGradientBrush_GradientOrigin (object instance) {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).GradientOrigin;
        }
        private void set_102_RadialGradientBrush_GradientOrigin (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).GradientOrigin = (global::Windows.Foundation.Point)Value;
        }
        private object get_103_RadialGradientBrush_InterpolationSpace (object instance) {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).InterpolationSpace;
        }
        private void set_103_RadialGradientBrush_InterpolationSpace (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).InterpolationSpace = (global::Microsoft.UI.Composition.CompositionColorSpace)Value;
        }
        private object get_104_RadialGradientBrush_MappingMode (object instance) {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).MappingMode;
        }
        private void set_104_RadialGradientBrush_MappingMode (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).MappingMode = (global::Microsoft.UI.Xaml.Media.BrushMappingMode)Value;
        }
        private object get_105_RadialGradientBrush_SpreadMethod (object instance) {
            return ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).SpreadMethod;
        }
        private void set_105_RadialGradientBrush_SpreadMethod (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Media.RadialGradientBrush)instance).SpreadMethod = (global::Microsoft.UI.Xaml.Media.GradientSpreadMethod)Value;
        }
        private object get_106_RoutingPage_ViewModel (object instance) {
            return ((global::AnywhereWinUI.Views.RoutingPage)instance).ViewModel;
        }
        private object get_107_RadioMenuFlyoutItem_GroupName (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).GroupName;
        }
        private void set_107_RadioMenuFlyoutItem_GroupName (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).GroupName = (global::System.String)Value;
        }
        private object get_108_RadioMenuFlyoutItem_IsChecked (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).IsChecked;
        }
        private void set_108_RadioMenuFlyoutItem_IsChecked (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).IsChecked = (global::System.Boolean)Value;
        }
        private object get_109_RadioMenuFlyoutItem_AreCheckStatesEnabled (object instance) {
            return global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.GetAreCheckStatesEnabled(((global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem)instance));
        }
        private void set_109_RadioMenuFlyoutItem_AreCheckStatesEnabled (object instance, object Value) {
            global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.SetAreCheckStatesEnabled (((global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem)instance), (global::System.Boolean)Value);
        }
        private object get_110_ServersPage_ViewModel (object instance) {
            return ((global::AnywhereWinUI.Views.ServersPage)instance).ViewModel;
        }
        private object get_111_TeachingTip_Target (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Target;
        }
        private void set_111_TeachingTip_Target (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Target = (global::Microsoft.UI.Xaml.FrameworkElement)Value;
        }
        private object get_112_TeachingTip_PreferredPlacement (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PreferredPlacement;
        }
        private void set_112_TeachingTip_PreferredPlacement (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PreferredPlacement = (global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode)Value;
        }
        private object get_113_TeachingTip_IsLightDismissEnabled (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsLightDismissEnabled;
        }
        private void set_113_TeachingTip_IsLightDismissEnabled (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsLightDismissEnabled = (global::System.Boolean)Value;
        }
        private object get_114_TeachingTip_IconSource (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IconSource;
        }
        private void set_114_TeachingTip_IconSource (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        private object get_115_TeachingTip_ActionButtonCommand (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommand;
        }
        private void set_115_TeachingTip_ActionButtonCommand (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_116_TeachingTip_ActionButtonCommandParameter (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommandParameter;
        }
        private void set_116_TeachingTip_ActionButtonCommandParameter (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommandParameter = (global::System.Object)Value;
        }
        private object get_117_TeachingTip_ActionButtonContent (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonContent;
        }
        private void set_117_TeachingTip_ActionButtonContent (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonContent = (global::System.Object)Value;
        }
        private object get_118_TeachingTip_ActionButtonStyle (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonStyle;
        }
        private void set_118_TeachingTip_ActionButtonStyle (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_119_TeachingTip_CloseButtonCommand (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommand;
        }
        private void set_119_TeachingTip_CloseButtonCommand (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_120_TeachingTip_CloseButtonCommandParameter (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommandParameter;
        }
        private void set_120_TeachingTip_CloseButtonCommandParameter (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommandParameter = (global::System.Object)Value;
        }
        private object get_121_TeachingTip_CloseButtonContent (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonContent;
        }
        private void set_121_TeachingTip_CloseButtonContent (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonContent = (global::System.Object)Value;
        }
        private object get_122_TeachingTip_CloseButtonStyle (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonStyle;
        }
        private void set_122_TeachingTip_CloseButtonStyle (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_123_TeachingTip_HeroContent (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContent;
        }
        private void set_123_TeachingTip_HeroContent (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContent = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_124_TeachingTip_HeroContentPlacement (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContentPlacement;
        }
        private void set_124_TeachingTip_HeroContentPlacement (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContentPlacement = (global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode)Value;
        }
        private object get_125_TeachingTip_IsOpen (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsOpen;
        }
        private void set_125_TeachingTip_IsOpen (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsOpen = (global::System.Boolean)Value;
        }
        private object get_126_TeachingTip_PlacementMargin (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PlacementMargin;
        }
        private void set_126_TeachingTip_PlacementMargin (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PlacementMargin = (global::Microsoft.UI.Xaml.Thickness)Value;
        }
        private object get_127_TeachingTip_ShouldConstrainToRootBounds (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ShouldConstrainToRootBounds;
        }
        private void set_127_TeachingTip_ShouldConstrainToRootBounds (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ShouldConstrainToRootBounds = (global::System.Boolean)Value;
        }
        private object get_128_TeachingTip_Subtitle (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Subtitle;
        }
        private void set_128_TeachingTip_Subtitle (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Subtitle = (global::System.String)Value;
        }
        private object get_129_TeachingTip_TailVisibility (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).TailVisibility;
        }
        private void set_129_TeachingTip_TailVisibility (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).TailVisibility = (global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility)Value;
        }
        private object get_130_TeachingTip_TemplateSettings (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).TemplateSettings;
        }
        private object get_131_TeachingTip_Title (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Title;
        }
        private void set_131_TeachingTip_Title (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Title = (global::System.String)Value;
        }
        private object get_132_NumberBox_Minimum (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Minimum;
        }
        private void set_132_NumberBox_Minimum (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Minimum = (global::System.Double)Value;
        }
        private object get_133_NumberBox_Maximum (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Maximum;
        }
        private void set_133_NumberBox_Maximum (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Maximum = (global::System.Double)Value;
        }
        private object get_134_NumberBox_SpinButtonPlacementMode (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SpinButtonPlacementMode;
        }
        private void set_134_NumberBox_SpinButtonPlacementMode (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SpinButtonPlacementMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode)Value;
        }
        private object get_135_NumberBox_SmallChange (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SmallChange;
        }
        private void set_135_NumberBox_SmallChange (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SmallChange = (global::System.Double)Value;
        }
        private object get_136_NumberBox_LargeChange (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).LargeChange;
        }
        private void set_136_NumberBox_LargeChange (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).LargeChange = (global::System.Double)Value;
        }
        private object get_137_NumberBox_PlaceholderText (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PlaceholderText;
        }
        private void set_137_NumberBox_PlaceholderText (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PlaceholderText = (global::System.String)Value;
        }
        private object get_138_NumberBox_Value (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Value;
        }
        private void set_138_NumberBox_Value (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Value = (global::System.Double)Value;
        }
        private object get_139_NumberBox_AcceptsExpression (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).AcceptsExpression;
        }
        private void set_139_NumberBox_AcceptsExpression (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).AcceptsExpression = (global::System.Boolean)Value;
        }
        private object get_140_NumberBox_Description (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Description;
        }
        private void set_140_NumberBox_Description (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Description = (global::System.Object)Value;
        }
        private object get_141_NumberBox_Header (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Header;
        }
        private void set_141_NumberBox_Header (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Header = (global::System.Object)Value;
        }
        private object get_142_NumberBox_HeaderTemplate (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).HeaderTemplate;
        }
        private void set_142_NumberBox_HeaderTemplate (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_143_NumberBox_IsWrapEnabled (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).IsWrapEnabled;
        }
        private void set_143_NumberBox_IsWrapEnabled (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).IsWrapEnabled = (global::System.Boolean)Value;
        }
        private object get_144_NumberBox_NumberFormatter (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).NumberFormatter;
        }
        private void set_144_NumberBox_NumberFormatter (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).NumberFormatter = (global::Windows.Globalization.NumberFormatting.INumberFormatter2)Value;
        }
        private object get_145_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PreventKeyboardDisplayOnProgrammaticFocus;
        }
        private void set_145_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PreventKeyboardDisplayOnProgrammaticFocus = (global::System.Boolean)Value;
        }
        private object get_146_NumberBox_SelectionFlyout (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionFlyout;
        }
        private void set_146_NumberBox_SelectionFlyout (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionFlyout = (global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase)Value;
        }
        private object get_147_NumberBox_SelectionHighlightColor (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionHighlightColor;
        }
        private void set_147_NumberBox_SelectionHighlightColor (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionHighlightColor = (global::Microsoft.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_148_NumberBox_Text (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Text;
        }
        private void set_148_NumberBox_Text (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Text = (global::System.String)Value;
        }
        private object get_149_NumberBox_TextReadingOrder (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).TextReadingOrder;
        }
        private void set_149_NumberBox_TextReadingOrder (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).TextReadingOrder = (global::Microsoft.UI.Xaml.TextReadingOrder)Value;
        }
        private object get_150_NumberBox_ValidationMode (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).ValidationMode;
        }
        private void set_150_NumberBox_ValidationMode (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).ValidationMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode)Value;
        }
        private object get_151_ColorPicker_Color (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).Color;
        }
        private void set_151_ColorPicker_Color (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).Color = (global::Windows.UI.Color)Value;
        }
        private object get_152_ColorPicker_IsAlphaEnabled (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsAlphaEnabled;
        }
        private void set_152_ColorPicker_IsAlphaEnabled (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsAlphaEnabled = (global::System.Boolean)Value;
        }
        private object get_153_ColorPicker_IsHexInputVisible (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsHexInputVisible;
        }
        private void set_153_ColorPicker_IsHexInputVisible (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsHexInputVisible = (global::System.Boolean)Value;
        }
        private object get_154_ColorPicker_IsAlphaTextInputVisible (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsAlphaTextInputVisible;
        }
        private void set_154_ColorPicker_IsAlphaTextInputVisible (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsAlphaTextInputVisible = (global::System.Boolean)Value;
        }
        private object get_155_ColorPicker_IsMoreButtonVisible (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsMoreButtonVisible;
        }
        private void set_155_ColorPicker_IsMoreButtonVisible (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsMoreButtonVisible = (global::System.Boolean)Value;
        }
        private object get_156_ColorPicker_ColorSpectrumComponents (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).ColorSpectrumComponents;
        }
        private void set_156_ColorPicker_ColorSpectrumComponents (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).ColorSpectrumComponents = (global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents)Value;
        }
        private object get_157_ColorPicker_ColorSpectrumShape (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).ColorSpectrumShape;
        }
        private void set_157_ColorPicker_ColorSpectrumShape (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).ColorSpectrumShape = (global::Microsoft.UI.Xaml.Controls.ColorSpectrumShape)Value;
        }
        private object get_158_ColorPicker_IsAlphaSliderVisible (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsAlphaSliderVisible;
        }
        private void set_158_ColorPicker_IsAlphaSliderVisible (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsAlphaSliderVisible = (global::System.Boolean)Value;
        }
        private object get_159_ColorPicker_IsColorChannelTextInputVisible (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsColorChannelTextInputVisible;
        }
        private void set_159_ColorPicker_IsColorChannelTextInputVisible (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsColorChannelTextInputVisible = (global::System.Boolean)Value;
        }
        private object get_160_ColorPicker_IsColorPreviewVisible (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsColorPreviewVisible;
        }
        private void set_160_ColorPicker_IsColorPreviewVisible (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsColorPreviewVisible = (global::System.Boolean)Value;
        }
        private object get_161_ColorPicker_IsColorSliderVisible (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsColorSliderVisible;
        }
        private void set_161_ColorPicker_IsColorSliderVisible (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsColorSliderVisible = (global::System.Boolean)Value;
        }
        private object get_162_ColorPicker_IsColorSpectrumVisible (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsColorSpectrumVisible;
        }
        private void set_162_ColorPicker_IsColorSpectrumVisible (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).IsColorSpectrumVisible = (global::System.Boolean)Value;
        }
        private object get_163_ColorPicker_MaxHue (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MaxHue;
        }
        private void set_163_ColorPicker_MaxHue (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MaxHue = (global::System.Int32)Value;
        }
        private object get_164_ColorPicker_MaxSaturation (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MaxSaturation;
        }
        private void set_164_ColorPicker_MaxSaturation (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MaxSaturation = (global::System.Int32)Value;
        }
        private object get_165_ColorPicker_MaxValue (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MaxValue;
        }
        private void set_165_ColorPicker_MaxValue (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MaxValue = (global::System.Int32)Value;
        }
        private object get_166_ColorPicker_MinHue (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MinHue;
        }
        private void set_166_ColorPicker_MinHue (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MinHue = (global::System.Int32)Value;
        }
        private object get_167_ColorPicker_MinSaturation (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MinSaturation;
        }
        private void set_167_ColorPicker_MinSaturation (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MinSaturation = (global::System.Int32)Value;
        }
        private object get_168_ColorPicker_MinValue (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MinValue;
        }
        private void set_168_ColorPicker_MinValue (object instance, object Value) {
            ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).MinValue = (global::System.Int32)Value;
        }
        private object get_169_ColorPicker_Orientation (object instance) {
            return ((global::Microsoft.UI.Xaml.Controls.ColorPicker)instance).Orientation;
        }
    }
}

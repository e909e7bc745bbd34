/*
 * Draws the usage heatmap as five Path elements, one per colour level, each built from path markup
 * for rounded squares on a 13-pixel grid where every seven consecutive cells form one column.
 * Navigation hooks subscribe to the view model's HeatmapUpdated event and theme changes, and
 * unhook them on leaving, also clearing the geometry and stopping x:Bind tracking. Pointer
 * handlers map the cursor back onto the same grid to show a dashed hover rectangle and a tooltip
 * card. The segmented control selects the view mode, and a guard flag stops programmatic syncing
 * from echoing back to the view model.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using AnywhereWinUI.Converters;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.ViewModels;
using System;
using System.Globalization;
using System.Text;
using Windows.Foundation;
using Windows.UI;

namespace AnywhereWinUI.Views;

/// <summary>
/// Traffic page: daily/weekly/cumulative vector heatmap plus summary cards.
/// </summary>
public sealed partial class TrafficPage : Page
{
    public TrafficViewModel? ViewModel { get; }

    /// <summary>
    /// True only while OnNavigatedTo writes SelectedIndex, so the SelectionChanged handler ignores
    /// that change instead of calling SetHeatmapMode again.
    /// </summary>
    private bool _isSyncingMode;
    /// <summary>
    /// Index into HeatmapCellList of the cell under the pointer, or -1 for none; lets PointerMoved
    /// skip updating and re-measuring the tooltip while the pointer stays in one cell.
    /// </summary>
    private int _hoveredCellIndex = -1;

    public TrafficPage()
    {
        NavigationCacheMode = NavigationCacheMode.Disabled;
        // The lookup can yield null, so every handler below checks ViewModel before use.
        ViewModel = ((App)Application.Current).Services.GetService(typeof(TrafficViewModel)) as TrafficViewModel;
        InitializeComponent();
    }

    private void OnActualThemeChanged(FrameworkElement sender, object args)
    {
        ApplyHeatmapPalette();
        RenderMonthLabels();
    }

    private void OnHeatmapUpdated(object? sender, EventArgs e) => RenderVectorHeatmap();

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        ActualThemeChanged += OnActualThemeChanged;

        if (ViewModel != null)
        {
            // Removing before adding means repeated navigations never attach the handler twice.
            ViewModel.HeatmapUpdated -= OnHeatmapUpdated;
            ViewModel.HeatmapUpdated += OnHeatmapUpdated;
            if (HeatmapModeSegmented != null)
            {
                _isSyncingMode = true;
                // The cast relies on HeatmapViewMode's numeric values matching the segment order
                // Daily, Weekly, Cumulative, the same order the SelectionChanged handler maps
                // back.
                HeatmapModeSegmented.SelectedIndex = (int)ViewModel.CurrentHeatmapMode;
                _isSyncingMode = false;
            }
            ViewModel.OnPageActivated();
            // Draws the current cells at once rather than waiting for the next HeatmapUpdated
            // event.
            RenderVectorHeatmap();
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        ActualThemeChanged -= OnActualThemeChanged;

        if (ViewModel != null)
        {
            ViewModel.HeatmapUpdated -= OnHeatmapUpdated;
            ViewModel.OnPageDeactivated();
        }
        ClearVectorHeatmap();
        Bindings.StopTracking();
    }

    private void HeatmapModeSegmented_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_isSyncingMode)
            return;

        if (sender is not CommunityToolkit.WinUI.Controls.Segmented segmented)
            return;

        // Any index other than 1 or 2, including -1 for no selection, falls back to Daily.
        var mode = segmented.SelectedIndex switch
        {
            1 => HeatmapViewMode.Weekly,
            2 => HeatmapViewMode.Cumulative,
            _ => HeatmapViewMode.Daily
        };
        ViewModel?.SetHeatmapMode(mode);
    }

    private void ApplyHeatmapPalette()
    {
        var dark = ContentDialogExtensions.IsDarkThemeActive();
        HeatmapPath0.Fill = HeatmapColorConverter.GetBrush(0, dark);
        HeatmapPath1.Fill = HeatmapColorConverter.GetBrush(1, dark);
        HeatmapPath2.Fill = HeatmapColorConverter.GetBrush(2, dark);
        HeatmapPath3.Fill = HeatmapColorConverter.GetBrush(3, dark);
        HeatmapPath4.Fill = HeatmapColorConverter.GetBrush(4, dark);
    }

    private void RenderVectorHeatmap()
    {
        if (ViewModel == null || HeatmapCanvas == null)
            return;

        var cells = ViewModel.HeatmapCellList;
        if (cells == null || cells.Count == 0)
        {
            ClearVectorHeatmap();
            return;
        }

        // Ceiling of count / 7; e.g. 30 cells give (30 + 6) / 7 = 5 columns and a width of 65,
        // which the month labels share so they stay aligned.
        int columns = (cells.Count + 7 - 1) / 7;
        double width = Math.Max(13, columns * 13);
        HeatmapCanvas.Width = width;
        MonthLabelsCanvas.Width = width;

        ApplyHeatmapPalette();

        // All cells of one level become figures of one path string, so five Paths draw the whole
        // grid.
        var builders = new StringBuilder[5];
        for (int i = 0; i < 5; i++)
            builders[i] = new StringBuilder(i == 0 ? 8192 : 2048);

        var invariant = CultureInfo.InvariantCulture;
        for (int i = 0; i < cells.Count; i++)
        {
            var cell = cells[i];
            // A placeholder still occupies its slot, keeping later cells in the right row and
            // column, but draws nothing.
            if (cell.IsPlaceholder)
                continue;

            // Cell i sits at column i / 7 and row i % 7; e.g. i = 9 gives column 1, row 2, and a
            // top-left corner at (14.5, 27.5).
            int col = i / 7;
            int row = i % 7;
            int level = Math.Clamp(cell.ColorLevel, 0, 4);
            double x = col * 13 + 1.5;
            double y = row * 13 + 1.5;
            var sb = builders[level];
            // Starting 2 px right of the corner, the figure traces a 10 by 10 square with radius-2
            // corners (6 px edges plus two 2 px arcs); invariant culture keeps '.' as the decimal
            // mark, since ',' separates coordinates.
            sb.Append("M ").Append((x + 2).ToString("0.#", invariant)).Append(',').Append(y.ToString("0.#", invariant))
                .Append(" h 6 a 2,2 0 0 1 2,2 v 6 a 2,2 0 0 1 -2,2 h -6 a 2,2 0 0 1 -2,-2 v -6 a 2,2 0 0 1 2,-2 Z ");
        }

        SetPathData(HeatmapPath0, builders[0]);
        SetPathData(HeatmapPath1, builders[1]);
        SetPathData(HeatmapPath2, builders[2]);
        SetPathData(HeatmapPath3, builders[3]);
        SetPathData(HeatmapPath4, builders[4]);

        RenderMonthLabels();
    }

    private static void SetPathData(Path target, StringBuilder sb)
    {
        // A level with no cells gets null Data instead of being parsed.
        if (sb.Length == 0)
        {
            target.Data = null;
            return;
        }
        // The XAML value converter parses the path markup string into a Geometry.
        target.Data = (Geometry)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(Geometry), sb.ToString());
    }

    private void RenderMonthLabels()
    {
        if (ViewModel == null || MonthLabelsCanvas == null)
            return;

        MonthLabelsCanvas.Children.Clear();

        var months = ViewModel.MonthLabelList;
        if (months == null || months.Count == 0)
            return;

        // Dark if the page itself is dark, or if it follows the default theme and the app-wide
        // check reports dark.
        var isDark = ActualTheme == ElementTheme.Dark ||
            (ActualTheme == ElementTheme.Default && ContentDialogExtensions.IsDarkThemeActive());
        var foreground = LookupThemedBrush("TextFillColorSecondaryBrush", isDark, Colors.Gray);

        // Entry n labels week column n; its left offset n * 13 + 1.5 matches that column's
        // squares, and empty entries leave the column unlabelled.
        for (int week = 0; week < months.Count; week++)
        {
            var text = months[week];
            if (string.IsNullOrEmpty(text))
                continue;

            var label = new TextBlock
            {
                Text = text,
                FontSize = 11,
                Foreground = foreground
            };
            label.IsHitTestVisible = false;

            Canvas.SetLeft(label, week * 13 + 1.5);
            Canvas.SetTop(label, 0);
            MonthLabelsCanvas.Children.Add(label);
        }
    }

    private void ClearVectorHeatmap()
    {
        // Resetting the index makes the next hover re-measure the tooltip even over the same cell.
        _hoveredCellIndex = -1;
        if (HeatmapPath0 != null) HeatmapPath0.Data = null;
        if (HeatmapPath1 != null) HeatmapPath1.Data = null;
        if (HeatmapPath2 != null) HeatmapPath2.Data = null;
        if (HeatmapPath3 != null) HeatmapPath3.Data = null;
        if (HeatmapPath4 != null) HeatmapPath4.Data = null;
        if (HeatmapHoverRect != null) HeatmapHoverRect.Visibility = Visibility.Collapsed;
        if (HeatmapTooltipCard != null) HeatmapTooltipCard.Visibility = Visibility.Collapsed;
        MonthLabelsCanvas?.Children.Clear();
    }

    private void HeatmapCanvas_PointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (ViewModel == null)
            return;

        var cells = ViewModel.HeatmapCellList;
        if (cells == null || cells.Count == 0)
            return;

        var point = e.GetCurrentPoint(HeatmapCanvas).Position;
        // Inverse of the drawing layout; e.g. point (30, 40) gives column 2, row 3, index 17; gaps
        // between squares count toward the cell above or to the left.
        int col = (int)(point.X / 13);
        int row = (int)(point.Y / 13);

        // Rows beyond 6 fall below the grid; columns past the data are caught by the index check.
        if (col < 0 || row < 0 || row >= 7)
        {
            HideHoverTooltip();
            return;
        }

        int idx = col * 7 + row;
        if (idx < 0 || idx >= cells.Count || cells[idx].IsPlaceholder)
        {
            HideHoverTooltip();
            return;
        }

        if (idx != _hoveredCellIndex)
        {
            _hoveredCellIndex = idx;
            // The 12 by 12 rectangle at +0.5 surrounds the 10 by 10 square drawn at +1.5 with a 1
            // px margin.
            Canvas.SetLeft(HeatmapHoverRect, col * 13 + 0.5);
            Canvas.SetTop(HeatmapHoverRect, row * 13 + 0.5);
            HeatmapHoverRect.Visibility = Visibility.Visible;
            HeatmapTooltipText.Text = cells[idx].Tooltip;
            HeatmapTooltipCard.Visibility = Visibility.Visible;
            // Measuring with unlimited space gives the card's natural size, since a Canvas places
            // children without constraining them.
            HeatmapTooltipCard.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
        }

        var cardW = HeatmapTooltipCard.DesiredSize.Width;
        var cardH = HeatmapTooltipCard.DesiredSize.Height;
        // Centres the card over the cell, then clamps it inside the canvas; e.g. an 80 px card
        // over column 0 gives 6.5 - 40 = -33.5, clamped to 0.
        double tooltipX = Math.Clamp(col * 13 + 6.5 - cardW / 2, 0, Math.Max(0, HeatmapCanvas.Width - cardW));
        // Places the card 6 px above the cell; if it would rise more than 18 px above the canvas
        // top, it flips to 4 px below the cell.
        double tooltipY = row * 13 - cardH - 6;
        if (tooltipY < -18)
            tooltipY = (row + 1) * 13 + 4;
        Canvas.SetLeft(HeatmapTooltipCard, tooltipX);
        Canvas.SetTop(HeatmapTooltipCard, tooltipY);
    }

    private void HeatmapCanvas_PointerExited(object sender, PointerRoutedEventArgs e) => HideHoverTooltip();

    private void HideHoverTooltip()
    {
        _hoveredCellIndex = -1;
        if (HeatmapHoverRect != null)
            HeatmapHoverRect.Visibility = Visibility.Collapsed;
        if (HeatmapTooltipCard != null)
            HeatmapTooltipCard.Visibility = Visibility.Collapsed;
    }

    private static Brush LookupThemedBrush(string key, bool wantDark, Color fallbackColor) =>
        ContentDialogExtensions.LookupThemeBrush(key, wantDark, fallbackColor);
}

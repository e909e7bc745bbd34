/*
 * Draws the topology graph of its view model (taken from the app's service provider): the device,
 * app and proxy-chain nodes in three columns, spread evenly down the control, and each link as a
 * curve whose opacity and thickness follow its traffic. It redraws when the view model updates and
 * when its size changes, and listens only while it is loaded.
 */
using AnywhereWinUI.Helpers;
using AnywhereWinUI.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.UI;

namespace AnywhereWinUI.Controls;

public sealed partial class TopologyGraphControl : UserControl
{
    private const double SideMargin = 60;

    public TopologyViewModel ViewModel { get; }

    public TopologyGraphControl()
    {
        ViewModel = App.Current.Services.GetRequiredService<TopologyViewModel>();
        InitializeComponent();
        // Loaded and Unloaded pair up the subscription, since the view model is an app-wide
        // singleton that outlives the control; Loaded also redraws once, so the graph reflects
        // state reached while it was away.
        Loaded += (_, _) =>
        {
            ViewModel.Updated += OnViewModelUpdated;
            Redraw();
        };
        Unloaded += (_, _) => ViewModel.Updated -= OnViewModelUpdated;
    }

    private void OnViewModelUpdated(object? sender, EventArgs e) => Redraw();

    private void GraphCanvas_SizeChanged(object sender, SizeChangedEventArgs e) => Redraw();

    private void Redraw()
    {
        // Every redraw rebuilds the canvas from scratch, so even an early return leaves it empty.
        GraphCanvas.Children.Clear();
        double width = GraphCanvas.ActualWidth, height = GraphCanvas.ActualHeight;
        // A canvas no wider than both margins, or with no height, leaves nothing to lay out.
        if (width <= 2 * SideMargin || height <= 0) return;

        var centres = new Dictionary<string, Point>();
        foreach (var column in ViewModel.Nodes.GroupBy(n => n.Column))
        {
            var nodes = column.ToList();
            for (var i = 0; i < nodes.Count; i++)
                centres[nodes[i].Id] = new Point(SideMargin + column.Key * (width - 2 * SideMargin) / 2, height * (i + 1) / (nodes.Count + 1));
        }

        var dark = ContentDialogExtensions.IsElementDark(this);
        var stroke = ContentDialogExtensions.LookupThemeBrush("AccentFillColorDefaultBrush", dark, Color.FromArgb(255, 0, 120, 215));
        foreach (var link in ViewModel.Links)
        {
            // A link whose source or target is not among the nodes is skipped.
            if (!centres.TryGetValue(link.SourceId, out var from) || !centres.TryGetValue(link.TargetId, out var to)) continue;
            var figure = new PathFigure { StartPoint = from };
            var middle = (from.X + to.X) / 2;
            // Both control points sit at the horizontal midpoint at each end's height, so the
            // curve leaves and enters level.
            figure.Segments.Add(new BezierSegment { Point1 = new Point(middle, from.Y), Point2 = new Point(middle, to.Y), Point3 = to });
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            link.PathGeometry = geometry;
            link.Color = stroke;
            // Thickness grows with opacity: an opacity of 0.5 gives 1 + 1.5 = 2.5.
            GraphCanvas.Children.Add(new Path { Data = geometry, Stroke = stroke, StrokeThickness = 1 + 3 * link.Opacity, Opacity = link.Opacity });
        }

        // Labels are added after the links, so they draw over the curves.
        var card = ContentDialogExtensions.LookupThemeBrush("CardBackgroundFillColorDefaultBrush", dark, Color.FromArgb(255, 240, 240, 240));
        foreach (var node in ViewModel.Nodes)
        {
            var label = new Border
            {
                Background = card,
                CornerRadius = new CornerRadius(4),
                Padding = new Thickness(6, 2, 6, 2),
                MaxWidth = 2 * SideMargin,
                Child = new TextBlock { Text = node.Label, FontSize = 12, TextTrimming = TextTrimming.CharacterEllipsis }
            };
            // Measuring with unbounded space fills DesiredSize before layout; MaxWidth caps it at
            // 120, and longer text is trimmed.
            label.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            var centre = centres[node.Id];
            // The clamp keeps a label at an outer column inside the canvas; Math.Max pins a label
            // wider than the canvas to the left edge.
            Canvas.SetLeft(label, Math.Clamp(centre.X - label.DesiredSize.Width / 2, 0, Math.Max(0, width - label.DesiredSize.Width)));
            Canvas.SetTop(label, centre.Y - label.DesiredSize.Height / 2);
            GraphCanvas.Children.Add(label);
        }
    }
}

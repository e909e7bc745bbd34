/*
 * Holds the observable state of one drawn link between two topology nodes. Each property raises
 * change notifications through its generated implementation, so bound views redraw when the
 * geometry, brush or opacity changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml.Media;
using System.Diagnostics.CodeAnalysis;

namespace AnywhereWinUI.Models;

/// <summary>
/// A single animated link between two topology nodes, carrying the geometry, brush and opacity
/// used to draw it.
/// </summary>
public partial class TopologyLink : ObservableObject
{
	[ObservableProperty]
	public partial string SourceId { get; set; } = string.Empty;

	[ObservableProperty]
	public partial string TargetId { get; set; } = string.Empty;

	[ObservableProperty]
	public partial double Value { get; set; }

	[ObservableProperty]
	public partial Microsoft.UI.Xaml.Media.Geometry? PathGeometry { get; set; }

	[ObservableProperty]
	public partial Microsoft.UI.Xaml.Media.Brush? Color { get; set; }

	/// <summary>
	/// Starts faint at 0.15 until something sets another value.
	/// </summary>
	[ObservableProperty]
	public partial double Opacity { get; set; } = 0.15;
}

/*
 * Works out whether the app is dark or light and turns resource keys into brushes for that theme.
 * ResolveAppTheme backs IsDarkThemeActive, IsElementDark and WithAppTheme. LookupThemeBrush
 * searches several sources in a fixed order and ends with the caller's fallback colour, so it
 * always returns a brush.
 */
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace AnywhereWinUI.Helpers;

public static class ContentDialogExtensions
{
	public static ElementTheme ResolveAppTheme()
	{
		// A missing window and a Default answer both fall through to the application's
		// RequestedTheme, so the result is always Dark or Light, never Default.
		var theme = MainWindow.Instance?.GetActiveTheme() ?? ElementTheme.Default;
		if (theme == ElementTheme.Default)
			theme = Microsoft.UI.Xaml.Application.Current.RequestedTheme == ApplicationTheme.Dark
				  ? ElementTheme.Dark : ElementTheme.Light;
		return theme;
	}

	public static bool IsDarkThemeActive() => ResolveAppTheme() == ElementTheme.Dark;

	/// <summary>Prefer the element's resolved theme; falls back to the app setting if unloaded.</summary>
	public static bool IsElementDark(FrameworkElement element)
	{
		// A null or unloaded element, or one whose ActualTheme is neither Dark nor Light, gets the
		// app-wide answer.
		if (element is not null && element.IsLoaded)
		{
			if (element.ActualTheme == ElementTheme.Dark) return true;
			if (element.ActualTheme == ElementTheme.Light) return false;
		}
		return IsDarkThemeActive();
	}

	/// <summary>
	/// The search runs through the root theme dictionaries, then each merged dictionary in order
	/// with the first hit winning, then plain app-level keys, then the built-in table. If no source
	/// has the key, a new SolidColorBrush of fallback is returned.
	/// </summary>
	public static Brush LookupThemeBrush(string key, bool wantDark, Color fallback)
	{
		var resources = Microsoft.UI.Xaml.Application.Current?.Resources;
		if (resources is not null)
		{
			// Check root ThemeDictionaries first, then each merged dict.
			if (resources.ThemeDictionaries is { } direct)
			{
				// The Default section is the dark theme: a dark lookup uses it when no Dark entry
				// exists, as the merged-dictionary search below does.
				if (TryReadBrushFromThemeDict(direct, wantDark ? "Dark" : "Light", key, out var brush) ||
					(wantDark && TryReadBrushFromThemeDict(direct, "Default", key, out brush)))
				{
					return brush;
				}
			}

			if (resources.MergedDictionaries is { } merged)
			{
				foreach (var dict in merged)
				{
					if (dict?.ThemeDictionaries is not { } themed)
						continue;
					if (wantDark)
					{
						// A dark miss moves on to the next merged dictionary instead of ending the
						// search.
						if (!TryReadBrushFromThemeDict(themed, "Dark", key, out var darkBrush) &&
							!TryReadBrushFromThemeDict(themed, "Default", key, out darkBrush))
							continue;
						return darkBrush;
					}
					if (TryReadBrushFromThemeDict(themed, "Light", key, out var lightBrush))
						return lightBrush;
				}
			}

			// App.Resources without ThemeDictionaries: app base colors match RequestedTheme only.
			if ((Microsoft.UI.Xaml.Application.Current.RequestedTheme == ApplicationTheme.Dark) == wantDark &&
				resources.TryGetValue(key, out var appLevel))
			{
				// This is reached only when the app's RequestedTheme matches wantDark. A value
				// that is neither a Brush nor a Color is ignored.
				if (TryCoerceBrush(appLevel, out var themed))
					return themed;
			}
		}

		// Fall back to built-in approximations of the standard Fluent brushes.
		if (TryGetStandardFluentBrush(key, wantDark, out var standard))
			return standard;

		return new SolidColorBrush(fallback);
	}

	private static bool TryReadBrushFromThemeDict(
		IDictionary<object, object> themeDicts,
		string themeKey,
		string brushKey,
		out Brush brush)
	{
		brush = null!;
		// Only a ResourceDictionary stored under the theme key is searched. Any other value there
		// counts as a miss.
		if (themeDicts.TryGetValue(themeKey, out object? themed) && themed is ResourceDictionary rd)
		{
			if (rd.TryGetValue(brushKey, out object value) && TryCoerceBrush(value, out brush))
				return true;
		}
		return false;
	}

	/// <summary>
	/// A stored Brush is returned as the same instance. A Color gets a new SolidColorBrush on every
	/// call.
	/// </summary>
	private static bool TryCoerceBrush(object value, out Brush brush)
	{
		switch (value)
		{
			case Brush b:
				brush = b;
				return true;
			case Color c:
				brush = new SolidColorBrush(c);
				return true;
			default:
				brush = null!;
				return false;
		}
	}

	/// <summary>
	/// Approximate WinUI 3 dark/light **TextFillColor*Brush** / divider and card strokes, Fluent system notify tones,
	/// and accent fill/text resources.
	/// </summary>
	private static bool TryGetStandardFluentBrush(string key, bool wantDark, out Brush brush)
	{
		// An unknown key maps to null, which sends LookupThemeBrush on to its fallback colour.
		Color? solid = key switch
		{
			"TextFillColorPrimaryBrush" => wantDark
				? Color.FromArgb(255, 255, 255, 255)
				: Color.FromArgb(228, 0, 0, 0),
			"TextFillColorSecondaryBrush" => wantDark
				? Color.FromArgb(197, 255, 255, 255)
				: Color.FromArgb(158, 0, 0, 0),
			"TextFillColorTertiaryBrush" => wantDark
				? Color.FromArgb(135, 255, 255, 255)
				: Color.FromArgb(114, 0, 0, 0),
			"TextFillColorDisabledBrush" => wantDark
				? Color.FromArgb(93, 255, 255, 255)
				: Color.FromArgb(92, 0, 0, 0),
			"DividerStrokeColorDefaultBrush" => wantDark
				? Color.FromArgb(21, 255, 255, 255)
				: Color.FromArgb(15, 0, 0, 0),
			"CardStrokeColorDefaultBrush" => wantDark
				? Color.FromArgb(25, 0, 0, 0)
				: Color.FromArgb(15, 0, 0, 0),
			"CardBackgroundFillColorDefaultBrush" => wantDark
				? Color.FromArgb(128, 32, 32, 32)
				: Color.FromArgb(179, 255, 255, 255),
			"SubtleFillColorSecondaryBrush" => wantDark
				? Color.FromArgb(15, 255, 255, 255)
				: Color.FromArgb(9, 0, 0, 0),
			"SystemFillColorSuccessBrush" => wantDark
				? Color.FromArgb(255, 108, 203, 95)
				: Color.FromArgb(255, 15, 123, 15),
			"SystemFillColorCautionBrush" => wantDark
				? Color.FromArgb(255, 252, 225, 0)
				: Color.FromArgb(255, 157, 93, 0),
			"SystemFillColorCriticalBrush" => wantDark
				? Color.FromArgb(255, 255, 153, 164)
				: Color.FromArgb(255, 196, 43, 28),
			"SystemFillColorNeutralBrush" => wantDark
				? Color.FromArgb(135, 255, 255, 255)
				: Color.FromArgb(114, 0, 0, 0),
			"SystemFillColorAttentionBackgroundBrush" => wantDark
				? Color.FromArgb(15, 255, 255, 255)
				: Color.FromArgb(128, 246, 246, 246),
			"AccentFillColorDefaultBrush" => wantDark
				? Color.FromArgb(255, 96, 205, 255)
				: Color.FromArgb(255, 0, 95, 184),
			"AccentTextFillColorPrimaryBrush" => wantDark
				? Color.FromArgb(255, 153, 235, 255)
				: Color.FromArgb(255, 0, 62, 146),
			_ => null,
		};

		if (solid is { } color)
		{
			brush = new SolidColorBrush(color);
			return true;
		}

		brush = null!;
		return false;
	}

	public static ContentDialog WithAppTheme(this ContentDialog dialog)
	{
		// Sets the resolved Dark or Light theme and returns the same dialog so that calls can be
		// chained.
		dialog.RequestedTheme = ResolveAppTheme();
		return dialog;
	}
}

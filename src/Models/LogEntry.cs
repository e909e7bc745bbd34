/*
 * One line of engine output as the Logs screen shows it: time, level and message. Parse takes the
 * timestamp and level word that the engines print before the message (with or without ANSI colour
 * codes, in either engine's layout); a line without them keeps its whole text as the message. The
 * level brushes are looked up for the active theme each time they are read, and RefreshTheme makes
 * the view read them again.
 */
using System.Text.RegularExpressions;
using AnywhereWinUI.Helpers;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace AnywhereWinUI.Models;

public partial class LogEntry : ObservableObject
{
    private static readonly Regex AnsiCodes = new(@"\x1B\[[0-9;]*[A-Za-z]", RegexOptions.Compiled);

    /// <summary>
    /// "+0800 2026-01-02 10:11:12 INFO message" (sing-box) and "[2026-01-02T10:11:12Z INFO  shoes]
    /// message" (shoes): an optional zone, the date, the time with optional fraction and zone, the
    /// level word, then an optional "target]" before the message.
    /// </summary>
    private static readonly Regex EngineLine = new(
        @"^\[?(?:[+-]\d{4}\s+)?\d{4}-\d{2}-\d{2}[ T](?<time>\d{2}:\d{2}:\d{2})(?:[.,]\d+)?(?:Z|[+-]\d{2}:?\d{2})?\s+" +
        @"(?<level>TRACE|DEBUG|INFO|WARN|WARNING|ERROR|FATAL|PANIC)\b\s*(?:[^\]\s]*\]\s*)?(?<message>.*)$",
        RegexOptions.Compiled | RegexOptions.IgnoreCase);

    public string Time { get; init; } = string.Empty;
    public string Level { get; init; } = "INFO";
    public string Message { get; init; } = string.Empty;

    public Visibility TimeVisibility => string.IsNullOrEmpty(Time) ? Visibility.Collapsed : Visibility.Visible;

    public Brush LevelBgBrush => ContentDialogExtensions.LookupThemeBrush(
        "SubtleFillColorSecondaryBrush", ContentDialogExtensions.IsDarkThemeActive(), Color.FromArgb(24, 128, 128, 128));

    public Brush LevelTextBrush => ContentDialogExtensions.LookupThemeBrush(
        Level switch
        {
            "ERROR" or "FATAL" or "PANIC" => "SystemFillColorCriticalBrush",
            "WARN" => "SystemFillColorCautionBrush",
            "DEBUG" or "TRACE" => "SystemFillColorNeutralBrush",
            _ => "SystemFillColorSuccessBrush"
        },
        ContentDialogExtensions.IsDarkThemeActive(),
        Color.FromArgb(255, 128, 128, 128));

    /// <summary>The line as copied: "Time [Level] Message", or "[Level] Message" without a time.</summary>
    public string CopyText => string.IsNullOrEmpty(Time) ? $"[{Level}] {Message}" : $"{Time} [{Level}] {Message}";

    public static LogEntry Parse(string line)
    {
        var text = AnsiCodes.Replace(line ?? string.Empty, string.Empty).TrimEnd();
        var match = EngineLine.Match(text);
        if (!match.Success) return new LogEntry { Message = text };

        var level = match.Groups["level"].Value.ToUpperInvariant();
        return new LogEntry
        {
            Time = match.Groups["time"].Value,
            Level = level == "WARNING" ? "WARN" : level,
            Message = match.Groups["message"].Value
        };
    }

    public void RefreshTheme()
    {
        OnPropertyChanged(nameof(LevelBgBrush));
        OnPropertyChanged(nameof(LevelTextBrush));
    }
}

/*
 * Shows the live log from a view model taken from the app's service provider. While the page is
 * shown it listens for flushes, scrolls to the newest entry when auto-scroll is on, and tells the
 * view model it is active. On leaving it removes its handlers and stops x:Bind tracking. Theme
 * changes recolour every entry, and the context menu copies one line to the clipboard.
 */
using AnywhereWinUI.Models;
using AnywhereWinUI.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace AnywhereWinUI.Views;

public sealed partial class LogsPage : Page
{
    public LogsViewModel? ViewModel { get; }

    public LogsPage()
    {
        // Caching is off, so each navigation builds a new page that subscribes to theme changes in
        // its constructor.
        NavigationCacheMode = NavigationCacheMode.Disabled;
        ViewModel = ((App)Application.Current).Services.GetService(typeof(LogsViewModel)) as LogsViewModel;
        InitializeComponent();

        ActualThemeChanged += OnActualThemeChanged;
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        if (ViewModel != null)
        {
            // Removing first keeps exactly one subscription if the page is navigated to more than
            // once.
            ViewModel.LogFlushed -= OnLogFlushed;
            ViewModel.LogFlushed += OnLogFlushed;
            ViewModel.SetPageActive(true);
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        ActualThemeChanged -= OnActualThemeChanged;
        if (ViewModel != null)
        {
            ViewModel.LogFlushed -= OnLogFlushed;
            ViewModel.SetPageActive(false);
        }

        // Stops x:Bind from updating this page after it has left.
        Bindings.StopTracking();
    }

    private void OnActualThemeChanged(FrameworkElement sender, object args)
    {
        if (ViewModel == null) return;
        // 主题切换后让所有日志项重新挑选符合当前主题的颜色
        foreach (var entry in ViewModel.LogEntries)
            entry.RefreshTheme();
    }

    private void OnLogFlushed(object? sender, (int newStart, int newCount, int trimmed) args)
    {
        if (ViewModel == null || !ViewModel.AutoScroll || ViewModel.LogEntries.Count == 0)
            return;

        // 日志按时间顺序追加在最后，直接聚焦底部项即可
        var lastItem = ViewModel.LogEntries[^1];
        LogListView.ScrollIntoView(lastItem);
    }

    private void CopySingleLogLine_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement fe)
            return;

        // The menu item inherits the row's LogEntry as its DataContext from the item template.
        if (fe.DataContext is not LogEntry logEntry)
            return;

        var dp = new Windows.ApplicationModel.DataTransfer.DataPackage();
        // An entry with no time copies as "[Level] Message", and one with a time copies as "Time
        // [Level] Message".
        string formattedText = string.IsNullOrEmpty(logEntry.Time)
            ? $"[{logEntry.Level}] {logEntry.Message}"
            : $"{logEntry.Time} [{logEntry.Level}] {logEntry.Message}";
            
        dp.SetText(formattedText);
        Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(dp);
    }
}

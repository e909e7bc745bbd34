/*
 * The app: holds the service provider the pages take their view models from (singletons, so a
 * screen's state outlives its page, which is not cached), opens the main window with the three
 * screens, starts the engine for the selected node and stops it when the window closes.
 */
using AnywhereWinUI.Services;
using AnywhereWinUI.ViewModels;
using AnywhereWinUI.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;

namespace AnywhereWinUI;

public partial class App : Application
{
    private MainWindow? _window;

    public App()
    {
        InitializeComponent();
        Services = new ServiceCollection()
            .AddSingleton<LogsViewModel>()
            .AddSingleton<TrafficViewModel>()
            .AddSingleton<TopologyViewModel>()
            .AddSingleton<ConnectionsViewModel>()
            .BuildServiceProvider();
    }

    public static new App Current => (App)Application.Current;

    public IServiceProvider Services { get; }

    protected override async void OnLaunched(LaunchActivatedEventArgs args)
    {
        // Created before the engine starts, so that the Logs screen has its lines from the first.
        Services.GetRequiredService<LogsViewModel>();

        _window = new MainWindow();
        _window.AddPage("Connections", "\uE774", typeof(ConnectionsPage));
        _window.AddPage("Traffic", "\uE9D2", typeof(TrafficPage));
        _window.AddPage("Logs", "\uE8A5", typeof(LogsPage));
        _window.Closed += (_, _) => CoreManager.Instance.StopAsync().Wait(TimeSpan.FromSeconds(5));
        _window.ShowPage(0);
        _window.Activate();

        // A failed start is reported in the log lines; the window stays open either way.
        await CoreManager.Instance.StartSelectedNodeAsync();
    }
}

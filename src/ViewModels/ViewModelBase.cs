/*
 * Base of the screens' view models. Engine events and API replies arrive on background threads;
 * PostToUi runs the update on the SynchronizationContext the view model was created on (the UI
 * thread in the app), or at once where there is none, as in the tests. EngineStatusFill is the
 * status dot both engine-status screens show.
 */
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace AnywhereWinUI.ViewModels;

public abstract class ViewModelBase : ObservableObject
{
    private readonly SynchronizationContext? _ui = SynchronizationContext.Current;

    protected void PostToUi(Action action)
    {
        if (_ui == null) action();
        else _ui.Post(_ => action(), null);
    }

    /// <summary>The engine status dot: green while the engine runs, grey otherwise, for the active theme.</summary>
    protected static Brush EngineStatusFill() => ContentDialogExtensions.LookupThemeBrush(
        CoreManager.Instance.IsRunning ? "SystemFillColorSuccessBrush" : "SystemFillColorNeutralBrush",
        ContentDialogExtensions.IsDarkThemeActive(),
        Color.FromArgb(255, 128, 128, 128));
}

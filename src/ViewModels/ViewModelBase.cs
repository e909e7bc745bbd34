/*
 * Base of the screens' view models. Engine events and API replies arrive on background threads;
 * PostToUi runs the update on the SynchronizationContext the view model was created on (the UI
 * thread in the app), or at once where there is none, as in the tests.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace AnywhereWinUI.ViewModels;

public abstract class ViewModelBase : ObservableObject
{
    private readonly SynchronizationContext? _ui = SynchronizationContext.Current;

    protected void PostToUi(Action action)
    {
        if (_ui == null) action();
        else _ui.Post(_ => action(), null);
    }
}

/*
 * The app's window, built in code rather than XAML: a NavigationView whose items navigate a Frame
 * to the pages the app hands in, a button in the pane that switches the window between light and
 * dark, and the pane's morph animation. It names no page type, so it compiles wherever the helpers
 * that ask it for the active theme do.
 */
using AnywhereWinUI.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace AnywhereWinUI;

public sealed class MainWindow : Window
{
    public static MainWindow? Instance { get; private set; }

    private readonly Grid _root = new();
    private readonly NavigationView _nav;
    private readonly Frame _frame = new();
    private readonly Button _themeButton = new() { HorizontalAlignment = HorizontalAlignment.Stretch, Margin = new Thickness(4) };
    /// <summary>Kept with the window; it hooks the NavigationView's load and pane events.</summary>
    private readonly PaneMorphAnimator _paneAnimator;
    /// <summary>The theme the switch set on the root; Default until it is first used.</summary>
    private ElementTheme _activeTheme = ElementTheme.Default;

    public MainWindow()
    {
        Instance = this;
        _nav = new NavigationView
        {
            Content = _frame,
            IsSettingsVisible = false,
            IsBackButtonVisible = NavigationViewBackButtonVisible.Collapsed,
            PaneFooter = _themeButton
        };
        _nav.SelectionChanged += OnNavigationSelectionChanged;
        _themeButton.Click += (_, _) => ToggleTheme();
        UpdateThemeButton();

        _root.Children.Add(_nav);
        Content = _root;
        _paneAnimator = new PaneMorphAnimator(_nav, themeToggleButton: _themeButton);
        Closed += (_, _) => { if (Instance == this) Instance = null; };
    }

    public ElementTheme GetActiveTheme() => _activeTheme;

    /// <summary>Adds a navigation item that shows a page of the given type.</summary>
    public void AddPage(string title, string glyph, Type pageType)
        => _nav.MenuItems.Add(new NavigationViewItem { Content = title, Icon = new FontIcon { Glyph = glyph }, Tag = pageType });

    /// <summary>Selects the index-th added page, which navigates the frame to it.</summary>
    public void ShowPage(int index) => _nav.SelectedItem = _nav.MenuItems[index];

    private void OnNavigationSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (args.SelectedItem is NavigationViewItem { Tag: Type pageType } && _frame.CurrentSourcePageType != pageType)
            _frame.Navigate(pageType);
    }

    private void ToggleTheme()
    {
        _activeTheme = ContentDialogExtensions.IsDarkThemeActive() ? ElementTheme.Light : ElementTheme.Dark;
        _root.RequestedTheme = _activeTheme;
        UpdateThemeButton();
    }

    /// <summary>The label names the switch a click would make.</summary>
    private void UpdateThemeButton()
        => _themeButton.Content = ContentDialogExtensions.IsDarkThemeActive() ? L.MainWindow_SwitchToLight : L.MainWindow_SwitchToDark;
}

/*
 * Turns a NavigationView's pane into a card that morphs out of the toggle button. At load it moves
 * the template's PaneRoot into a new host grid that also holds a card surface and a clip host,
 * and, when ContentRoot is found, it adds a ThemeShadow caster and receiver. It then strips the
 * template transitions that slide the pane in. Two progress values, px and py, live in one
 * composition property set and drive every visual through expression animations. Each IsPaneOpen
 * change starts a per-frame loop on CompositionTarget.Rendering that writes px/py from a damped
 * spring when opening or a bezier ease when closing, and rebuilds a Win2D cutout path for the page
 * content each frame.
 */
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using System.Globalization;
using System.Numerics;
using Windows.UI;
using Windows.Foundation;

namespace AnywhereWinUI.Helpers
{
    /// <summary>
    /// All state is touched on the UI thread: layout events, the IsPaneOpen callback and
    /// CompositionTarget.Rendering all run there, so the fields are used without locking.
    /// </summary>
    public sealed class PaneMorphAnimator
    {
        private readonly NavigationView _nav;
        private readonly FrameworkElement? _miniButton;
        private readonly FrameworkElement? _themeButton;
        private readonly FrameworkElement? _logoPanel;
        private SplitView? _splitView;
        /// <summary>
        /// New Grid that takes PaneRoot's old slot in the presenter; its visual receives the
        /// overshoot scale around _anchor, so the card, the clip host and the menu all pop
        /// together.
        /// </summary>
        private Grid? _morphHost;
        /// <summary>
        /// Rounded background drawn behind the menu; UpdateTargetSize sizes it to the card, and
        /// expressions move and scale it from the button rectangle to cardPos/cardSize.
        /// </summary>
        private Border? _cardSurface;
        /// <summary>
        /// Holds PaneRoot; its visual gets a rounded-rectangle clip that follows the same
        /// interpolated rectangle as _cardSurface, so the menu is only visible inside the growing
        /// card.
        /// </summary>
        private Grid? _contentClipHost;
        private FrameworkElement? _paneRoot;
        /// <summary>
        /// First visual child of PaneRoot; it fades and scales in around contentAnchor once py
        /// passes 0.35.
        /// </summary>
        private FrameworkElement? _paneContent;

        // 页面内容卡片（ContentRoot 的首个子元素）；卡片展开时在其上抠出与卡片同形的洞。
        private FrameworkElement? _pageContentBorder;
        /// <summary>
        /// Transparent full-size grid that receives the card's ThemeShadow; it gets the same cutout
        /// clip as the page content, so the shadow shows only outside the card.
        /// </summary>
        private Grid? _shadowReceiver;
        private Visual? _pageContentVisual;
        private Visual? _shadowReceiverVisual;
        /// <summary>
        /// One path geometry shared by _cutoutClip and _shadowCutoutClip, so a single Path
        /// assignment in UpdatePageCutout reshapes both holes.
        /// </summary>
        private CompositionPathGeometry? _cutoutPathGeometry;
        private CompositionGeometricClip? _cutoutClip;
        private CompositionGeometricClip? _shadowCutoutClip;
        private ScrollViewer? _menuScrollViewer;

        // NavigationView 模板自带的阴影投射器；在 ConfigureCompactCardLayout 中停用。
        private Grid? _shadowCaster;
        // 与菜单卡片尺寸匹配的 ThemeShadow 投射面，放在 presenter 中 _morphHost 之前，
        // 这样菜单卡片会盖在上面，只有边缘露出阴影。
        private Grid? _cardShadowCaster;
        /// <summary>
        /// TogglePaneButton from the NavigationView template; its bounds give the start rectangle,
        /// and the defaults below are used when it is missing or unmeasured.
        /// </summary>
        private FrameworkElement? _toggleButton;

        private Compositor? _compositor;
        /// <summary>
        /// Holds the keys px, py, startOffset, startSize, cardPos, cardSize, anchor and
        /// contentAnchor. Every expression references this set as p, so writing a key here moves
        /// all bound visuals on the next composition frame.
        /// </summary>
        private CompositionPropertySet? _props;
        private bool _initialized;
        /// <summary>
        /// True while OnRendering is subscribed; it guards against a double subscription and tells
        /// AnimateOpen and UpdateTargetSize that an animation is still running.
        /// </summary>
        private bool _renderingHooked;
        /// <summary>
        /// Selects the math OnRendering runs: a spring toward 1 when true, a bezier ease toward 0
        /// when false. It stays true after an open settles, until a close clears it.
        /// </summary>
        private bool _animOpening;
        private int _closeVersion;

        // 弹簧状态；0 = 按钮形状 / 收起状态，1 = 卡片 / 展开状态。
        private float _curPx, _curPy;
        /// <summary>
        /// Velocities in progress units per second; only the spring produces non-zero values,
        /// because the close path zeroes them every frame.
        /// </summary>
        private float _velPx, _velPy;
        /// <summary>
        /// Position and velocity captured when an animation starts; both the spring and the close
        /// ease are evaluated from these, with time measured by _animClock since that moment.
        /// </summary>
        private float _startPx, _startPy;
        private float _startVelX, _startVelY;

        // 初始化完成后，由本类在打开/关闭动画中处理窗格头部元素。
        public bool HandlesHeaderElements => _initialized;

        // 动画时钟。
        private readonly System.Diagnostics.Stopwatch _animClock = new();

        // 切换按钮在 _morphHost 坐标中的位置和大小。
        // 默认值（4,4，40x36）在每次动画开始前由 UpdateStartRect 重新测量。
        private Vector2 _btnOffset = new Vector2(4f, 4f);
        private Vector2 _btnSize = new Vector2(40f, 36f);
        /// <summary>
        /// Centre of the toggle rectangle, used as the pop-scale pivot: with the defaults it is 4 +
        /// 40/2 = 24 and 4 + 36/2 = 22.
        /// </summary>
        private Vector3 _anchor = new Vector3(24f, 22f, 0f);

        /// <summary>
        /// Target card size in _morphHost units; UpdateTargetSize replaces it with PaneRoot's
        /// measured size or an estimate, and UpdatePageCutout reads it.
        /// </summary>
        private float _cardW = 196f;
        private float _cardH = 260f;

        // 将 _morphHost 的坐标空间映射到页面内容卡片坐标空间的偏移量。
        private Vector2 _pageDelta = Vector2.Zero;

        /// <summary>
        /// Only stores references; each optional header element is faded and scaled only when
        /// supplied, and a null one is skipped everywhere.
        /// </summary>
        public PaneMorphAnimator(
            NavigationView nav,
            FrameworkElement? miniModeButton = null,
            FrameworkElement? themeToggleButton = null,
            FrameworkElement? logoStackPanel = null)
        {
            _nav = nav;
            _miniButton = miniModeButton;
            _themeButton = themeToggleButton;
            _logoPanel = logoStackPanel;

            // 延迟初始化，直到 NavigationView 已应用模板。
            _nav.Loaded += (_, _) => TryInitialize();
        }

        /// <summary>
        /// Can run several times: each early return leaves _initialized false, and Loaded may fire
        /// again. Once every step succeeds, the guard turns later calls into no-ops. An exception
        /// also leaves _initialized false, so HandlesHeaderElements stays false.
        /// </summary>
        private void TryInitialize()
        {
            if (_initialized) return;
            try
            {
                // Template parts are looked up by a depth-first search; a missing SplitView or
                // PaneRoot ends initialization before any change is made to the tree.
                _splitView = FindByName<SplitView>(_nav, "RootSplitView");
                if (_splitView is null) return;
                _paneRoot = FindByName<FrameworkElement>(_splitView, "PaneRoot");
                _toggleButton = FindByName<FrameworkElement>(_nav, "TogglePaneButton");
                _shadowCaster = FindByName<Grid>(_nav, "ShadowCaster");
                if (_paneRoot is null) return;
                if (VisualTreeHelper.GetChildrenCount(_paneRoot) > 0)
                    _paneContent = VisualTreeHelper.GetChild(_paneRoot, 0) as FrameworkElement;

                // The order matters: the brushes need _cardSurface, and SetupComposition
                // dereferences _morphHost and _contentClipHost, all of which the wrapping step
                // creates.
                if (!WrapPaneRootInMorphHost()) return;

                ConfigureCompactCardLayout();
                ApplyCardThemeBrushes();
                PatchTransitions();
                SetupComposition();
                _nav.ActualThemeChanged += (_, _) => ApplyCardThemeBrushes();

                // From here on, the pane's open state drives the animation, and the size callbacks
                // keep the scroll cap and the card target in step with layout.
                _splitView.RegisterPropertyChangedCallback(SplitView.IsPaneOpenProperty, OnIsPaneOpenChanged);
                _splitView.SizeChanged += (_, _) => { UpdateScrollMaxHeight(); UpdateTargetSize(); };
                _paneRoot.SizeChanged += (_, _) => UpdateTargetSize();
                // While the pane is open, every layout pass re-reads the pane size, so the card
                // tracks menu items that are added or hidden; UpdateTargetSize returns early when
                // the size moved by less than half a unit.
                _paneRoot.LayoutUpdated += (_, _) => { if (_splitView.IsPaneOpen) UpdateTargetSize(); };
                _initialized = true;
            }
            catch (Exception)
            {
                // 视觉树形状未知时优雅降级：窗格保持原生行为。
            }
        }

        /// <summary>
        /// Requires PaneRoot to be a direct child of the SplitView's first child Grid; otherwise it
        /// returns false before anything in the tree has changed.
        /// </summary>
        private bool WrapPaneRootInMorphHost()
        {
            if (_splitView is null || _paneRoot is null) return false;
            if (VisualTreeHelper.GetChildrenCount(_splitView) == 0) return false;
            if (VisualTreeHelper.GetChild(_splitView, 0) is not Grid presenter) return false;
            var idx = presenter.Children.IndexOf(_paneRoot);
            if (idx < 0) return false;

            _morphHost = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            // Spans both presenter columns, so the host covers the pane area and the content area
            // alike.
            Grid.SetColumnSpan(_morphHost, 2);
            // 确保在 presenter Grid 中 MorphHost 绘制在页面内容之上。
            Canvas.SetZIndex(_morphHost, 1);

            // 卡片表面位于 _contentClipHost 的后面；弹簧动画通过
            // _contentClipHost 对菜单进行剪裁。
            _cardSurface = new Border
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Width = _nav.OpenPaneLength,
                CornerRadius = new CornerRadius(8),
                BorderThickness = new Thickness(1),
                IsHitTestVisible = false,
                Visibility = Visibility.Collapsed,
            };

            _contentClipHost = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };

            // PaneRoot must leave the presenter before it can be added to another panel, because a
            // UIElement can have only one parent.
            presenter.Children.RemoveAt(idx);
            _contentClipHost.Children.Add(_paneRoot);
            _morphHost.Children.Add(_cardSurface);
            _morphHost.Children.Add(_contentClipHost);

            // 将阴影接收器和卡片阴影投射器插入 presenter Grid 中 _morphHost 之前。
            var contentRoot = FindByName<FrameworkElement>(presenter, "ContentRoot");
            // Without ContentRoot there is no page card to cut and no shadow pair; only the host
            // is inserted, and the later cutout steps skip on null.
            if (contentRoot is not null)
            {
                // 取 ContentRoot 的首个子元素作为页面内容卡片。
                if (VisualTreeHelper.GetChildrenCount(contentRoot) > 0)
                    _pageContentBorder = VisualTreeHelper.GetChild(contentRoot, 0) as FrameworkElement;
                _shadowReceiver = new Grid
                {
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Stretch,
                    IsHitTestVisible = false,
                };
                Grid.SetColumnSpan(_shadowReceiver, 2);
                Canvas.SetZIndex(_shadowReceiver, 1);

                // A Translation Z of 32 lifts the caster so that ThemeShadow casts onto
                // _shadowReceiver; its 4,4 margin matches cardPos and PaneRoot's margin, so the
                // shadow sits under the card.
                _cardShadowCaster = new Grid
                {
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(4, 4, 0, 0),
                    Width = _nav.OpenPaneLength,
                    CornerRadius = new CornerRadius(8),
                    IsHitTestVisible = false,
                    Visibility = Visibility.Collapsed,
                    Translation = new Vector3(0f, 0f, 32f),
                };
                Grid.SetColumnSpan(_cardShadowCaster, 2);
                // 固定 ZIndex = 1，按插入顺序位于 ShadowReceiver 之后、MorphHost 之前。
                Canvas.SetZIndex(_cardShadowCaster, 1);
                var cardShadow = new Microsoft.UI.Xaml.Media.ThemeShadow();
                cardShadow.Receivers.Add(_shadowReceiver);
                _cardShadowCaster.Shadow = cardShadow;

                // All three share ZIndex 1, so their draw order comes from these consecutive
                // indexes: the receiver first, then the shadow caster, then the host on top.
                presenter.Children.Insert(idx, _shadowReceiver);
                presenter.Children.Insert(idx + 1, _cardShadowCaster);
                presenter.Children.Insert(idx + 2, _morphHost);
            }
            else
            {
                presenter.Children.Insert(idx, _morphHost);
            }

            // 移除原生窗格背景，使只有卡片表面可见。
            if (_paneRoot is Grid paneRootGrid)
            {
                // 清除 PaneRoot 的背景、背景过渡和边框。
                paneRootGrid.BackgroundTransition = null;
                // Transparent rather than null, so the grid still takes part in hit testing over
                // its empty area.
                paneRootGrid.Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent);
                paneRootGrid.BorderBrush = null;
                paneRootGrid.BorderThickness = new Thickness(0);
                paneRootGrid.CornerRadius = new CornerRadius(8);
            }
            return true;
        }

        /// <summary>
        /// Called at init and on every ActualThemeChanged; a Default theme falls back to
        /// Application.RequestedTheme, and new brushes replace the old ones each time.
        /// </summary>
        private void ApplyCardThemeBrushes()
        {
            if (_cardSurface is null) return;

            var dark = _nav.ActualTheme == ElementTheme.Dark ||
                      (_nav.ActualTheme == ElementTheme.Default &&
                       Application.Current.RequestedTheme == ApplicationTheme.Dark);

            _cardSurface.Background = new SolidColorBrush(
                dark
                    ? Color.FromArgb(0x18, 0xFF, 0xFF, 0xFF)
                    : Color.FromArgb(0x94, 0xFF, 0xFF, 0xFF));
            _cardSurface.BorderBrush = new SolidColorBrush(
                dark
                    ? Color.FromArgb(0x2C, 0xFF, 0xFF, 0xFF)
                    : Color.FromArgb(0x18, 0x00, 0x00, 0x00));
        }

        // 将窗格改为紧凑卡片布局：PaneRoot 对齐到左上角，高度只占内容所需。
        private void ConfigureCompactCardLayout()
        {
            // PaneRoot is pinned top-left with a 4,4 margin so it lines up with cardPos, and the
            // rows below switch to Auto so the pane is only as tall as its items.
            if (_paneRoot is null || _splitView is null) return;

            _splitView.CornerRadius = new CornerRadius(8);
            _paneRoot.VerticalAlignment = VerticalAlignment.Top;
            _paneRoot.Margin = new Thickness(4, 4, 0, 0);

            var paneGrid = FindByName<Grid>(_paneRoot, "PaneContentGrid");
            if (paneGrid is not null)
            {
                paneGrid.Margin = new Thickness(0, 0, 0, 2);
                paneGrid.VerticalAlignment = VerticalAlignment.Top;

                // Row 6 is set only when the grid has at least seven rows; with fewer, the row
                // heights stay as the template defines them.
                if (paneGrid.RowDefinitions.Count > 6)
                    paneGrid.RowDefinitions[6].Height = GridLength.Auto;
            }

            var itemsGrid = FindByName<Grid>(_paneRoot, "ItemsContainerGrid");
            if (itemsGrid is not null && itemsGrid.RowDefinitions.Count > 0)
            {
                itemsGrid.VerticalAlignment = VerticalAlignment.Top;
                itemsGrid.RowDefinitions[0].Height = GridLength.Auto;
            }

            _menuScrollViewer = FindByName<ScrollViewer>(_paneRoot, "MenuItemsScrollViewer");
            UpdateScrollMaxHeight();

            // 隐藏 HCPaneBorder。
            var hcBorder = FindByName<FrameworkElement>(_paneRoot, "HCPaneBorder");
            if (hcBorder is not null)
            {
                hcBorder.MaxWidth = 0;
                hcBorder.Opacity = 0;
            }

            // The template caster stays in the tree but loses its shadow and is shrunk to nothing;
            // the card uses its own caster instead.
            if (_shadowCaster is not null)
            {
                _shadowCaster.Shadow = null;
                _shadowCaster.Width = 0;
                _shadowCaster.Height = 0;
                _shadowCaster.Opacity = 0;
                _shadowCaster.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Example: with the SplitView 600 high the menu may grow to 536; at 100 high the cap is
        /// Math.Max(80, 36) = 80; at 80 or less the previous cap is left unchanged.
        /// </summary>
        private void UpdateScrollMaxHeight()
        {
            if (_menuScrollViewer is null || _splitView is null) return;
            // 将菜单滚动区域限制在 SplitView 的可用高度内。
            var available = _splitView.ActualHeight;
            if (available > 80)
                _menuScrollViewer.MaxHeight = Math.Max(80, available - 64);
        }

        /// <summary>
        /// Runs once at init against the template's visual state groups and edits the transitions
        /// in place, so the changes hold for every later state change.
        /// </summary>
        private void PatchTransitions()
        {
            if (_splitView is not null && VisualTreeHelper.GetChildrenCount(_splitView) > 0 &&
                VisualTreeHelper.GetChild(_splitView, 0) is FrameworkElement splitViewRoot)
            {
                foreach (var group in VisualStateManager.GetVisualStateGroups(splitViewRoot))
                {
                    var victims = new System.Collections.Generic.List<VisualTransition>();
                    foreach (var vt in group.Transitions)
                    {
                        // A null From or To matches any state; turning it into an empty string
                        // lets Contains and == run without null checks.
                        var from = vt.From ?? string.Empty;
                        var to = vt.To ?? string.Empty;

                        // 进入 OverlayLeft 的过渡：PaneRoot 从左侧滑入，整段删除。
                        if (to.Contains("OverlayLeft", StringComparison.Ordinal))
                        {
                            victims.Add(vt);
                        }
                        // OverlayLeft → Closed：删除 storyboard 中的窗格平移/裁剪动画，
                        // 并延长遮罩层动画的最后一帧。
                        else if (from.Contains("OverlayLeft", StringComparison.Ordinal) &&
                                 to == "Closed" &&
                                 vt.Storyboard is not null)
                        {
                            // Walks the storyboard backwards so that RemoveAt does not shift the
                            // children still to be visited.
                            for (int i = vt.Storyboard.Children.Count - 1; i >= 0; i--)
                            {
                                var child = vt.Storyboard.Children[i];
                                var targetName = Storyboard.GetTargetName(child);
                                if (targetName == "PaneTransform" || targetName == "PaneClipRectangleTransform")
                                {
                                    vt.Storyboard.Children.RemoveAt(i);
                                }
                                else if (targetName == "LightDismissLayer" &&
                                         child is DoubleAnimationUsingKeyFrames lightDismissAnimation &&
                                         lightDismissAnimation.KeyFrames.Count > 0)
                                {
                                    // 让遮罩层动画持续到 CloseHold。
                                    lightDismissAnimation.KeyFrames[^1].KeyTime =
                                        KeyTime.FromTimeSpan(CloseHold);
                                }
                            }
                        }
                    }
                    // 收集后删除，避免在迭代中修改 VisualTransitionCollection。
                    foreach (var vt in victims)
                        group.Transitions.Remove(vt);
                }
            }

            // 清除 NavigationView 根级别 PaneOverlayGroup 的过渡。
            if (VisualTreeHelper.GetChildrenCount(_nav) > 0 &&
                VisualTreeHelper.GetChild(_nav, 0) is FrameworkElement navRoot)
            {
                // navRoot is the NavigationView's own template root, separate from the SplitView
                // root handled above.
                foreach (var group in VisualStateManager.GetVisualStateGroups(navRoot))
                {
                    if (group.Name == "PaneOverlayGroup")
                        group.Transitions.Clear();
                }
            }
        }

        /// <summary>
        /// Binds each participating visual to the property set once; after that, animating only
        /// means writing px/py and the measured rectangles. Each block runs only when its element
        /// was found or supplied.
        /// </summary>
        private void SetupComposition()
        {
            var morphVisual = ElementCompositionPreview.GetElementVisual(_morphHost!);
            var clipVisual = ElementCompositionPreview.GetElementVisual(_contentClipHost!);
            _compositor = morphVisual.Compositor;

            // Starts as an empty path that gets a shape only in UpdatePageCutout; the clips that
            // use it are attached to visuals only from an open until a finished close.
            _cutoutPathGeometry = _compositor.CreatePathGeometry();

            if (_pageContentBorder is not null)
            {
                _pageContentVisual = ElementCompositionPreview.GetElementVisual(_pageContentBorder);
                _cutoutClip = _compositor.CreateGeometricClip(_cutoutPathGeometry);
            }
            if (_shadowReceiver is not null)
            {
                _shadowReceiverVisual = ElementCompositionPreview.GetElementVisual(_shadowReceiver);
                _shadowCutoutClip = _compositor.CreateGeometricClip(_cutoutPathGeometry);
            }

            // Height starts at 260 and changes once UpdateTargetSize reads a different measured or
            // estimated height.
            _cardW = (float)_nav.OpenPaneLength;
            _cardH = 260f;

            // Seeded with the default button rectangle and card size, so the expressions evaluate
            // at px = py = 0 (button shape) before the first animation. contentAnchor is anchor
            // shifted by -4 on both axes, as UpdateStartRect also computes: 24 - 4 = 20 and 22 - 4
            // = 18.
            _props = _compositor.CreatePropertySet();
            _props.InsertScalar("px", 0f);
            _props.InsertScalar("py", 0f);
            _props.InsertVector2("startOffset", _btnOffset);
            _props.InsertVector2("startSize", _btnSize);
            _props.InsertVector2("cardPos", new Vector2(4f, 4f));
            _props.InsertVector2("cardSize", new Vector2(_cardW, _cardH));
            _props.InsertVector3("anchor", _anchor);
            _props.InsertVector3("contentAnchor", new Vector3(20f, 18f, 0f));

            // 弹簧过冲时的放大系数：(px + py) / 2 超过 1 的部分乘以 0.6。
            var popScaleExpr = "(1 + Max((p.px + p.py) / 2 - 1, 0) * " +
                               (0.6f).ToString(CultureInfo.InvariantCulture) + ")";

            // These two values are the start and end corner radius of the content clip below, 4 at
            // py = 0 and 8 at py = 1, the same radius UpdatePageCutout uses.
            var clipRadiusStartExpr = (4f).ToString(CultureInfo.InvariantCulture);
            var clipRadiusEndExpr = (8f).ToString(CultureInfo.InvariantCulture);

            // ——— 卡片表面：从按钮矩形插值到卡片（偏移 + 缩放）———
            if (_cardSurface is not null)
            {
                var surfaceVisual = ElementCompositionPreview.GetElementVisual(_cardSurface);
                // A zero CenterPoint makes the scale shrink toward the top-left corner, so Offset
                // alone places the rectangle; Clamp keeps spring overshoot from pushing it past
                // the card.
                surfaceVisual.CenterPoint = Vector3.Zero;
                StartExpr(surfaceVisual, "Offset",
                    "Vector3(Lerp(p.startOffset.X, p.cardPos.X, Clamp(p.px, 0, 1)), " +
                    "Lerp(p.startOffset.Y, p.cardPos.Y, Clamp(p.py, 0, 1)), 0)");
                // Scale is start size over card size at 0 and 1 at 1: with a 40x36 button and a
                // 196x260 card it starts at about 0.204 by 0.138. Max(..., 1) avoids dividing by a
                // zero card size.
                StartExpr(surfaceVisual, "Scale",
                    "Vector3(" +
                    "Lerp(p.startSize.X / Max(p.cardSize.X, 1), 1, Clamp(p.px, 0, 1)), " +
                    "Lerp(p.startSize.Y / Max(p.cardSize.Y, 1), 1, Clamp(p.py, 0, 1)), 1)");
                // Reaches full opacity once py is about 0.17 (6 × 0.167 ≈ 1), so the surface
                // appears almost at once.
                StartExpr(surfaceVisual, "Opacity", "Clamp(p.py * 6, 0, 1)");
            }

            // ——— 内容裁剪：圆角矩形跟随卡片边界 ———
            var contentClipGeometry = _compositor.CreateRoundedRectangleGeometry();
            // The clip uses the same interpolation as the surface, but in absolute size, so the
            // menu is cropped to exactly the visible card.
            clipVisual.Clip = _compositor.CreateGeometricClip(contentClipGeometry);
            StartExpr(contentClipGeometry, "Offset",
                "Vector2(Lerp(p.startOffset.X, p.cardPos.X, Clamp(p.px, 0, 1)), " +
                "Lerp(p.startOffset.Y, p.cardPos.Y, Clamp(p.py, 0, 1)))");
            StartExpr(contentClipGeometry, "Size",
                "Vector2(Lerp(p.startSize.X, p.cardSize.X, Clamp(p.px, 0, 1)), " +
                "Lerp(p.startSize.Y, p.cardSize.Y, Clamp(p.py, 0, 1)))");
            // Both corner axes follow py only, so the rounding tracks vertical progress.
            StartExpr(contentClipGeometry, "CornerRadius",
                $"Vector2(Lerp({clipRadiusStartExpr}, {clipRadiusEndExpr}, Clamp(p.py, 0, 1)), " +
                $"Lerp({clipRadiusStartExpr}, {clipRadiusEndExpr}, Clamp(p.py, 0, 1)))");

            // ——— MorphHost 整体的过冲缩放，以按钮中心为锚点 ———
            StartExpr(morphVisual, "CenterPoint", "p.anchor");
            // Example: with px = py = 1.1 the average is 1.1, and the excess 0.1 times 0.6 gives a
            // scale of 1.06; at an average of 1 or below, the scale is exactly 1.
            StartExpr(morphVisual, "Scale",
                $"Vector3({popScaleExpr}, {popScaleExpr}, 1)");

            // ——— 卡片阴影投射器：随卡片缩放并淡入 ———
            if (_cardShadowCaster is not null)
            {
                var cardShadowVisual = ElementCompositionPreview.GetElementVisual(_cardShadowCaster);
                // The caster's origin sits at 4,4 in the presenter because of its margin, so the
                // anchor is shifted by 4 to keep the pivot on the toggle centre.
                StartExpr(cardShadowVisual, "CenterPoint",
                    $"Vector3(p.anchor.X - {(4f).ToString(CultureInfo.InvariantCulture)}, " +
                    $"p.anchor.Y - {(4f).ToString(CultureInfo.InvariantCulture)}, 0)");
                // Starts at 0.18 by 0.14 of the card rather than at the button ratio, and
                // multiplies in the pop scale itself because the caster lies outside _morphHost
                // and does not inherit its scale.
                StartExpr(cardShadowVisual, "Scale",
                    $"Vector3(Lerp(0.18, 1, Clamp(p.px, 0, 1)) * {popScaleExpr}, " +
                    $"Lerp(0.14, 1, Clamp(p.py, 0, 1)) * {popScaleExpr}, 1)");
                // Stays hidden until py passes 0.25 and is fully visible from about 0.96 (0.71 ×
                // 1.4 ≈ 1).
                StartExpr(cardShadowVisual, "Opacity", "Clamp((p.py - 0.25) * 1.4, 0, 1)");
            }

            // ——— 菜单项（PaneContentGrid）：从按钮处放大并淡入 ———
            if (_paneContent is not null)
            {
                var contentVisual = ElementCompositionPreview.GetElementVisual(_paneContent);
                StartExpr(contentVisual, "CenterPoint", "p.contentAnchor");
                // Invisible until py reaches 0.35 and opaque from 0.75; the scale runs from 0.6 to
                // 1 in step with py.
                StartExpr(contentVisual, "Opacity", "Clamp((p.py - 0.35) * 2.5, 0, 1)");
                StartExpr(contentVisual, "Scale",
                    "Vector3(Lerp(0.6, 1, Clamp(p.py, 0, 1)), Lerp(0.6, 1, Clamp(p.py, 0, 1)), 1)");
            }

            // ——— 迷你模式按钮：随卡片淡入，并跟随过冲缩放 ———
            if (_miniButton is not null)
            {
                var miniVisual = ElementCompositionPreview.GetElementVisual(_miniButton);
                // Both factors must be positive, so the button shows only once px > 0.35 and py >
                // 0.25, and is fully opaque from px ≥ 0.75 and py ≥ 0.65. The pop scale pivots on
                // the CenterPoint set by UpdateButtonPivot.
                StartExpr(miniVisual, "Opacity",
                    "Clamp((p.px - 0.35) * 2.5, 0, 1) * Clamp((p.py - 0.25) * 2.5, 0, 1)");
                StartExpr(miniVisual, "Scale",
                    $"Vector3({popScaleExpr}, {popScaleExpr}, 1)");
            }

            if (_themeButton is not null)
            {
                var themeVisual = ElementCompositionPreview.GetElementVisual(_themeButton);
                // Appears later than the mini button: px must pass 0.72, and that factor reaches 1
                // only near 0.98 (0.263 × 3.8 ≈ 1).
                StartExpr(themeVisual, "Opacity",
                    "Clamp((p.px - 0.72) * 3.8, 0, 1) * Clamp((p.py - 0.35) * 2.5, 0, 1)");
                StartExpr(themeVisual, "Scale",
                    $"Vector3({popScaleExpr}, {popScaleExpr}, 1)");
            }

            // ——— 徽标面板：随 px 增大而淡出 ———
            if (_logoPanel is not null)
            {
                var logoVisual = ElementCompositionPreview.GetElementVisual(_logoPanel);
                // Already gone when px reaches 0.3125 (0.3125 × 3.2 = 1), and it returns as px
                // falls back below that on close.
                StartExpr(logoVisual, "Opacity", "Clamp(1 - p.px * 3.2, 0, 1)");
            }
        }

        /// <summary>
        /// Creates a new ExpressionAnimation per property, all naming the single property set as p;
        /// StartAnimation replaces any earlier animation on the same property.
        /// </summary>
        private void StartExpr(CompositionObject target, string property, string expression)
        {
            var expr = _compositor!.CreateExpressionAnimation(expression);
            expr.SetReferenceParameter("p", _props!);
            target.StartAnimation(property, expr);
        }

        // ───────────────────────────── 响应 ─────────────────────────────

        private void OnIsPaneOpenChanged(DependencyObject sender, DependencyProperty dp)
        {
            // Fires on every IsPaneOpen change; each call restarts the clock from the current
            // progress, so quick toggles reverse from where the card is.
            if (!_initialized || _splitView is null) return;
            if (_splitView.IsPaneOpen) AnimateOpen();
            else AnimateClose();
        }

        // ———————————————— 打开 — 每帧阻尼弹簧 ————————————————
        //
        // 在 UI 线程上每帧求解阻尼弹簧，并写入 p.px / p.py。
        private void AnimateOpen()
        {
            // Elements collapsed by a finished close are shown again before the first frame, so
            // the expressions have something to draw as px/py rise.
            if (_compositor is null || _props is null) return;
            _closeVersion++;

            // 显示卡片及相关元素。
            if (_cardSurface is not null) _cardSurface.Visibility = Visibility.Visible;
            if (_cardShadowCaster is not null) _cardShadowCaster.Visibility = Visibility.Visible;
            if (_miniButton is not null) _miniButton.Visibility = Visibility.Visible;
            if (_themeButton is not null) _themeButton.Visibility = Visibility.Visible;
            if (_logoPanel is not null) _logoPanel.Visibility = Visibility.Visible;

            // 窗格尚未测量时先强制布局一次，以便 UpdateTargetSize() 读取真实的宽度/高度。
            if (_paneRoot is not null && _paneRoot.ActualHeight <= 0)
            {
                try { _paneRoot.UpdateLayout(); }
                catch { /* 尽力而为 */ }
            }
            UpdateStartRect();
            UpdateTargetSize();

            // Carry continuous rendering-driven start state across clicks.
            if (!_renderingHooked && !_animOpening)
            {
                // Only an open from rest starts at the button shape. If a close is still running
                // (hook still on), the spring continues from the close's current progress with
                // zero velocity, since the close path zeroes velocity every frame.
                _curPx = 0f; _curPy = 0f;
                _velPx = 0f; _velPy = 0f;
            }
            // The analytic spring is evaluated from these values with time counted from the clock
            // restart below, so both must describe the same instant.
            _startPx = _curPx; _startPy = _curPy;
            _startVelX = _velPx; _startVelY = _velPy;
            _animOpening = true;

            // 启用页面内容裁剪（卡片打开时抠出卡片形状的洞）。
            if (_pageContentVisual is not null && _cutoutClip is not null)
                _pageContentVisual.Clip = _cutoutClip;
            // Clips are attached only while the card is open or animating; the close completion in
            // OnRendering detaches them so the page is drawn whole when the pane is shut.
            if (_shadowReceiverVisual is not null && _shadowCutoutClip is not null)
                _shadowReceiverVisual.Clip = _shadowCutoutClip;

            _animClock.Restart();
            // Writes the starting frame immediately, so the visuals and the cutout match the
            // captured state before the first Rendering tick.
            ApplyFrame(_curPx, _curPy);
            EnsureRenderingHooked();
        }

        /// <summary>
        /// 关闭：从当前进度按缓动曲线收回到按钮形状。
        /// </summary>
        private void AnimateClose()
        {
            // Reuses the same Rendering loop: only _animOpening and the start values change, and
            // the start rectangle is re-measured so the card shrinks onto the button's current
            // position.
            if (_compositor is null || _props is null) return;
            _closeVersion++;
            UpdateStartRect();
            _startPx = _curPx;
            _startPy = _curPy;
            // The start velocity is dropped because the close is a timed ease; a spring overshoot
            // above 1 is simply scaled down toward 0.
            _startVelX = 0f;
            _startVelY = 0f;
            _animOpening = false;
            _animClock.Restart();
            EnsureRenderingHooked();
        }

        private void EnsureRenderingHooked()
        {
            // The flag keeps exactly one subscription, however often animations restart.
            if (_renderingHooked) return;
            CompositionTarget.Rendering += OnRendering;
            _renderingHooked = true;
        }

        private void UnhookRendering()
        {
            if (!_renderingHooked) return;
            CompositionTarget.Rendering -= OnRendering;
            _renderingHooked = false;
        }

        /// <summary>
        /// Runs once per rendered frame while hooked; time comes from _animClock rather than from a
        /// frame count, so the motion's duration does not depend on frame rate.
        /// </summary>
        private void OnRendering(object sender, object e)
        {
            if (_props is null)
            {
                UnhookRendering();
                return;
            }

            var elapsed = _animClock.Elapsed.TotalSeconds;

            if (_animOpening)
            {
                // X uses a 0.28 s damped period and Y 0.38 s, so the card widens faster than it
                // grows tall; the out parameters replace the current position and velocity each
                // frame.
                EvaluateSpring(elapsed, 0.28, _startPx, _startVelX, out _curPx, out _velPx);
                EvaluateSpring(elapsed, 0.38, _startPy, _startVelY, out _curPy, out _velPy);

                // For an open from rest, the X envelope e^(-20.8t) is about 0.00008 at 0.45 s,
                // while Y's e^(-15.3t) is still about 0.001, so Y is the axis that must still
                // settle around then. Once every tolerance holds, the values snap to exactly 1 and
                // the loop stops.
                var done = elapsed > 0.45
                          && Math.Abs(_curPx - 1f) < 0.001f
                          && Math.Abs(_curPy - 1f) < 0.001f
                          && Math.Abs(_velPx) < 0.01f
                          && Math.Abs(_velPy) < 0.01f;
                if (done)
                {
                    _curPx = 1f;
                    _curPy = 1f;
                    _velPx = 0f;
                    _velPy = 0f;
                    ApplyFrame(1f, 1f);
                    UnhookRendering();
                }
                else
                {
                    ApplyFrame(_curPx, _curPy);
                }
                return;
            }

            // 关闭：X/Y 两轴使用不同时长的缓动曲线。
            const double closeDurationX = 0.24;
            const double closeDurationY = 0.19;
            var progressX = EvaluateCloseBezier(elapsed, closeDurationX);
            var progressY = EvaluateCloseBezier(elapsed, closeDurationY);
            // Progress scales down from the captured start, not from 1: if the close begins at px
            // = 0.6, px is 0.3 at half progress and 0 at progress 1.
            _curPx = _startPx * (1f - progressX);
            _curPy = _startPy * (1f - progressY);
            _velPx = 0f;
            _velPy = 0f;
            // Y finishes at 0.19 s but X runs to 0.24 s, so the card collapses vertically first
            // and the loop ends at 0.24 s.
            var closeComplete = elapsed >= Math.Max(closeDurationX, closeDurationY);

            if (closeComplete)
            {
                _curPx = 0f;
                _curPy = 0f;
                ApplyFrame(0f, 0f);
                UnhookRendering();

                // Cleanup runs only when a close completes: the cutout clips are detached and the
                // card pieces collapsed. The logo panel is not collapsed, because its opacity is
                // back to 1 at px = 0.
                if (_pageContentVisual is not null) _pageContentVisual.Clip = null;
                if (_shadowReceiverVisual is not null) _shadowReceiverVisual.Clip = null;
                if (_cardSurface is not null) _cardSurface.Visibility = Visibility.Collapsed;
                if (_cardShadowCaster is not null) _cardShadowCaster.Visibility = Visibility.Collapsed;
                if (_miniButton is not null) _miniButton.Visibility = Visibility.Collapsed;
                if (_themeButton is not null) _themeButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                ApplyFrame(_curPx, _curPy);
            }
        }

        /// <summary>
        /// The only writer of px/py: the composition expressions pick up the new values, and the
        /// cutout path is rebuilt in the same call so the hole and the card stay aligned.
        /// </summary>
        private void ApplyFrame(float px, float py)
        {
            if (_props is null) return;
            _props.InsertScalar("px", px);
            _props.InsertScalar("py", py);
            UpdatePageCutout(px, py);
        }

        // ———— 几何：页面内容裁剪 + 阴影接收器 ————
        // 用一个大矩形减去当前卡片的圆角矩形（换算到页面内容卡片坐标），作为裁剪路径。
        private void UpdatePageCutout(float px, float py)
        {
            // Repeats the composition formulas on the CPU because the path has to be built with
            // Win2D; any formula change in SetupComposition must be made here too.
            if (_cutoutPathGeometry is null || _pageContentVisual is null) return;
            try
            {
                var pxC = Math.Clamp(px, 0f, 1f);
                var pyC = Math.Clamp(py, 0f, 1f);
                // Below 0.005 on either axis, the previous path is kept as it is; at a finished
                // close the clip is detached anyway.
                if (pyC <= 0.005f || pxC <= 0.005f) return;

                // Same lerp as the card's Offset/Size expressions: at px = 0.5, with a button at x
                // = 4 and 40 wide and a 196 card, bx = 4 and bw = 40 + 156 × 0.5 = 118.
                var bx = _btnOffset.X + (4f - _btnOffset.X) * pxC;
                var by = _btnOffset.Y + (4f - _btnOffset.Y) * pyC;
                var bw = _btnSize.X + (_cardW - _btnSize.X) * pxC;
                var bh = _btnSize.Y + (_cardH - _btnSize.Y) * pyC;
                var rad = 4f + (8f - 4f) * pyC; // 与内容裁剪的圆角一致

                // Scaling around _anchor reproduces the _morphHost Scale/CenterPoint pair, and
                // _pageDelta then moves the result into page-card coordinates.
                var popScale = 1f + Math.Max((px + py) / 2f - 1f, 0f) * 0.6f;
                var scaledX = _anchor.X + (bx - _anchor.X) * popScale + _pageDelta.X;
                var scaledY = _anchor.Y + (by - _anchor.Y) * popScale + _pageDelta.Y;
                var scaledBw = bw * popScale;
                var scaledBh = bh * popScale;
                var scaledRad = rad * popScale;

                // The clip keeps only what lies inside the outer rectangle (-200 to 5800 on both
                // axes) and outside the rounded card.
                using var outerGeo = CanvasGeometry.CreateRectangle(null, -200f, -200f, 6000f, 6000f);
                using var innerGeo = CanvasGeometry.CreateRoundedRectangle(
                    null, scaledX, scaledY, scaledBw, scaledBh, scaledRad, scaledRad);
                using var combined = outerGeo.CombineWith(innerGeo, Matrix3x2.Identity,
                    CanvasGeometryCombine.Exclude);
                _cutoutPathGeometry.Path = new CompositionPath(combined);
            }
            catch (Exception) { /* 尽力而为 */ }
        }

        // ———— 连续动画数学 ————

        /// <summary>
        /// 计算关闭缓动 cubic-bezier(0.4, 0.0, 0.2, 1.0) 在时间 t 处的进度。
        /// </summary>
        private static float EvaluateCloseBezier(double t, double duration)
        {
            // Times outside the duration return exactly 0 or 1, so the loop can read progress past
            // the end without going beyond the target.
            if (t <= 0) return 0f;
            if (t >= duration) return 1f;
            var x = t / duration;

            // 用牛顿法求出使曲线 X 分量等于 x 的参数 u。
            double u = x;
            // Six Newton steps on the X polynomial, starting from u = x; the slope check stops at
            // a near-flat point, and the clamp keeps u within 0 to 1.
            for (int i = 0; i < 6; i++)
            {
                var oneMinus = 1d - u;
                var fx = 3d * oneMinus * oneMinus * u * 0.4
                       + 3d * oneMinus * u * u * 0.2
                       + u * u * u - x;
                var dfx = 3d * oneMinus * oneMinus * 0.4
                        + 6d * oneMinus * u * (0.2 - 0.4)
                        + 3d * u * u * (1d - 0.2);
                if (Math.Abs(dfx) < 1e-6) break;
                u = Math.Clamp(u - fx / dfx, 0d, 1d);
            }
            var oneMinusU = 1d - u;
            // The Y control values are 0.0 and 1.0, so progress reduces to 3(1-u)u² + u³.
            return (float)(3d * oneMinusU * oneMinusU * u * 0.0
                         + 3d * oneMinusU * u * u * 1.0
                         + u * u * u);
        }

        /// <summary>
        /// 弹簧公式 —— 朝目标 1 收敛的欠阻尼谐振子的解析解。
        /// 输入：
        ///   dampedPeriod = 阻尼振荡周期 (秒)
        ///   startP = 起始位置
        ///   startVel = 起始速度（单位/秒）
        /// 输出：时间 t 处的位置和速度。
        /// </summary>
        private static void EvaluateSpring(
            double t, double dampedPeriod, float startP, float startVel,
            out float p, out float vel)
        {
            // Example with a period of 0.28: omega = 2π / 0.28 ≈ 22.4, omega0 ≈ 22.4 / √(1 -
            // 0.68²) ≈ 30.6, and decay ≈ 0.68 × 30.6 ≈ 20.8 per second.
            const double dampingRatio = 0.68f;
            var omega = 2.0 * Math.PI / dampedPeriod;        // 阻尼角频率
            var omega0 = omega / Math.Sqrt(1.0 - dampingRatio * dampingRatio); // 固有角频率
            var decay = dampingRatio * omega0;
            var A = startP - 1.0;
            // A and B fit the initial conditions: at t = 0 the position is 1 + A = startP and the
            // velocity is B·omega - decay·A = startVel. From rest at 0, A = -1 and B ≈ -0.93, so
            // the first frame is 0 with zero velocity.
            var B = (startVel + decay * A) / omega;

            var env = Math.Exp(-decay * t);
            var cos = Math.Cos(omega * t);
            var sin = Math.Sin(omega * t);
            p = (float)(1.0 + env * (A * cos + B * sin));
            // Velocity is the time derivative of p; it is stored in _velPx/_velPy and checked by
            // the done test in OnRendering.
            vel = (float)(env * ((B * omega - decay * A) * cos - (decay * B + A * omega) * sin));
        }

        // ———————————————— 几何计算 ————————————————

        // 起始框架：切换按钮的矩形，从 _toggleButton 转换到 _morphHost 坐标空间。
        // 每次动画开始前重新读取。
        private void UpdateStartRect()
        {
            // The defaults 4,4 and 40x36 are used when the toggle button is missing or unmeasured,
            // or when its transform throws. Results go to fields for the CPU cutout and to the
            // property set for the expressions.
            if (_props is null || _morphHost is null) return;
            var o = new Vector2(4f, 4f);
            var s = new Vector2(40f, 36f);

            if (_toggleButton is not null && _toggleButton.ActualWidth > 0)
            {
                try
                {
                    var pt = _toggleButton.TransformToVisual(_morphHost)
                                          .TransformPoint(new Windows.Foundation.Point(0, 0));
                    o = new Vector2((float)pt.X, (float)pt.Y);
                    s = new Vector2((float)_toggleButton.ActualWidth, (float)_toggleButton.ActualHeight);
                }
                catch { }
            }

            // ———— 计算 _morphHost 坐标 → 页面内容卡片坐标的偏移 ————
            if (_pageContentBorder is not null)
            {
                try
                {
                    // Origin of _morphHost as seen from the page card, added to the cutout
                    // position in UpdatePageCutout; when _pageContentBorder is null, the earlier
                    // delta stays.
                    var hostOrigin = _morphHost.TransformToVisual(_pageContentBorder)
                                               .TransformPoint(new Windows.Foundation.Point(0, 0));
                    _pageDelta = new Vector2((float)hostOrigin.X, (float)hostOrigin.Y);
                }
                catch { _pageDelta = Vector2.Zero; }
            }

            _btnOffset = o;
            _btnSize = s;

            // Centre of the button rectangle: a button at 4,4 sized 40x36 gives 24,22.
            _anchor = new Vector3(o.X + s.X / 2f, o.Y + s.Y / 2f, 0f);
            _props.InsertVector2("startOffset", o);
            _props.InsertVector2("startSize", s);
            _props.InsertVector3("anchor", _anchor);
            _props.InsertVector3("contentAnchor",
                new Vector3(_anchor.X - 4f, _anchor.Y - 4f, 0f));

            // 将锚点换算到迷你/主题按钮自身的坐标，作为它们的缩放中心。
            UpdateButtonPivot(_miniButton, _anchor);
            // CenterPoint is expressed in each button's own coordinates, so the anchor is
            // transformed into them; a failed transform leaves the previous pivot.
            UpdateButtonPivot(_themeButton, _anchor);
        }

        private void UpdateButtonPivot(FrameworkElement? button, Vector3 anchorInMorphHost)
        {
            if (button is null || _morphHost is null) return;
            try
            {
                var pt = _morphHost.TransformToVisual(button)
                                   .TransformPoint(new Windows.Foundation.Point(
                                       anchorInMorphHost.X, anchorInMorphHost.Y));
                var visual = ElementCompositionPreview.GetElementVisual(button);
                visual.CenterPoint = new Vector3((float)pt.X, (float)pt.Y, 0f);
            }
            catch { }
        }

        /// <summary>
        /// Width falls back to OpenPaneLength while PaneRoot is unmeasured.
        /// </summary>
        private void UpdateTargetSize()
        {
            if (_props is null || _paneRoot is null) return;

            var w = _paneRoot.ActualWidth > 0
                ? (float)_paneRoot.ActualWidth
                : (float)_nav.OpenPaneLength;

            // 卡片高度优先使用 PaneRoot.ActualHeight；尚未测量时按可见菜单项数估算。
            var h = (float)_paneRoot.ActualHeight;
            if (h <= 0)
            {
                // Example estimate: five visible UIElement menu items give 48 + 5 × 40 + 8 = 256;
                // with none, Math.Max keeps one row, giving 96. Menu items that are not UIElements
                // are not counted.
                int visible = 0;
                foreach (var item in _nav.MenuItems)
                {
                    if (item is UIElement ui && ui.Visibility == Visibility.Visible) visible++;
                }
                // 估算：顶部 48 + 每项 40 + 底部余量 8。
                h = 48f + Math.Max(1, visible) * 40f + 8f;
            }

            // Changes of less than half a unit are ignored, which also keeps LayoutUpdated from
            // writing the same size on every pass.
            if (Math.Abs(w - _cardW) < 0.5f && Math.Abs(h - _cardH) < 0.5f) return;
            _cardW = w;
            _cardH = h;
            if (_cardSurface is not null)
            {
                _cardSurface.Width = w;
                _cardSurface.Height = h;
            }
            // 卡片阴影投射器同样更新尺寸。
            if (_cardShadowCaster is not null)
            {
                _cardShadowCaster.Width = w;
                _cardShadowCaster.Height = h;
            }
            // Writing cardSize retargets the expressions at once, even mid-animation; when the
            // pane is open and idle, the cutout is redrawn at full progress below.
            _props.InsertVector2("cardPos", new Vector2(4f, 4f));
            _props.InsertVector2("cardSize", new Vector2(w, h));

            // 窗格已打开且没有动画在运行时，立即按新尺寸重画抠洞。
            if (_splitView is not null && _splitView.IsPaneOpen && !_renderingHooked)
                UpdatePageCutout(1f, 1f);
        }

        // ———————————————— 辅助工具 ————————————————

        private static T? FindByName<T>(DependencyObject root, string name) where T : FrameworkElement
        {
            // Searches depth-first, checking a child before its descendants, and returns the first
            // element of type T with a matching Name, or null when there is none. It walks the
            // live visual tree, so it finds template parts only after the template is applied.
            var count = VisualTreeHelper.GetChildrenCount(root);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(root, i);
                if (child is T fe && fe.Name == name) return fe;
                var nested = FindByName<T>(child, name);
                if (nested is not null) return nested;
            }
            return null;
        }

        /// <summary>
        /// 260 ms, longer than the 0.24 s close of the X axis, is the KeyTime that PatchTransitions
        /// gives the light-dismiss layer's last keyframe.
        /// </summary>
        private static readonly TimeSpan CloseHold = TimeSpan.FromMilliseconds(260);
    }
}

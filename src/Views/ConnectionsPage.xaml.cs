#pragma warning disable 1591

namespace AnywhereWinUI.Views
{
    public sealed partial class ConnectionsPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public global::AnywhereWinUI.ViewModels.ConnectionsViewModel ViewModel { get; }

        public ConnectionsPage()
        {
            this.NavigationCacheMode = global::Microsoft.UI.Xaml.Navigation.NavigationCacheMode.Disabled;
            this.InitializeComponent();
            ViewModel = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::AnywhereWinUI.ViewModels.ConnectionsViewModel>(App.Current.Services);
        }

        /// <summary>
        /// Boolean to Visibility Converter
        /// </summary>
        public global::Microsoft.UI.Xaml.Visibility BoolToVisibility(bool value)
        {
            return value ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed;        
        }
        
        /// <summary>
        /// Invert Boolean to Visibility Converter (with negation)
        /// </summary>
        public global::Microsoft.UI.Xaml.Visibility InvertBoolToVisibility(bool value)
        {
            return value ? global::Microsoft.UI.Xaml.Visibility.Collapsed : global::Microsoft.UI.Xaml.Visibility.Visible;        
        }

        private void OnActualThemeChanged(global::Microsoft.UI.Xaml.FrameworkElement sender, object args)
        {
            foreach (var conn in ViewModel.Connections)
            {
                conn.RefreshThemeColors();
            }
        }

        protected override async void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            this.ActualThemeChanged += OnActualThemeChanged;
            await ViewModel.OnNavigatedToAsync();
        }

        protected override async void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            this.ActualThemeChanged -= OnActualThemeChanged;
            await ViewModel.OnNavigatedFromAsync();
        }

        private void AutoSuggestBox_TextChanged(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox sender, global::Microsoft.UI.Xaml.Controls.AutoSuggestBoxTextChangedEventArgs args)
        {
            if (args.Reason == global::Microsoft.UI.Xaml.Controls.AutoSuggestionBoxTextChangeReason.UserInput)
            {
                ViewModel.SearchText = sender.Text;
            }
        }

        private void ToggleTopologyButton_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            bool isVisible = TopologyGraphHost.Visibility == global::Microsoft.UI.Xaml.Visibility.Visible;
            TopologyGraphHost.Visibility = isVisible ? global::Microsoft.UI.Xaml.Visibility.Collapsed : global::Microsoft.UI.Xaml.Visibility.Visible;
            TopologyChevronIcon.Glyph = isVisible ? "\uE70D" : "\uE70E";
        }

        private void ToggleAppRankButton_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            bool isVisible = AppRankContentPanel.Visibility == global::Microsoft.UI.Xaml.Visibility.Visible;
            AppRankContentPanel.Visibility = isVisible ? global::Microsoft.UI.Xaml.Visibility.Collapsed : global::Microsoft.UI.Xaml.Visibility.Visible;
            AppRankChevronIcon.Glyph = isVisible ? "\uE70D" : "\uE70E";
        }

        private void AppRankingsListView_ItemClick(object sender, global::Microsoft.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            if (e.ClickedItem is global::AnywhereWinUI.Models.AppTrafficItem appItem)
            {
                ViewModel.ToggleAppFilter(appItem.AppName);
            }
        }

        private void ProcessCellButton_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (sender is global::Microsoft.UI.Xaml.Controls.Button btn && btn.Tag is global::AnywhereWinUI.Models.ConnectionItem conn)
            {
                ViewModel.ToggleAppFilter(conn.ProcessName);
            }
        }

        private void AppQuickRouteButton_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (sender is not global::Microsoft.UI.Xaml.FrameworkElement { Tag: global::AnywhereWinUI.Models.AppTrafficItem appItem } element) return;

            var flyout = BuildAppQuickRouteFlyout(appItem);
            flyout.ShowAt(element, new global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutShowOptions
            {
                Placement = global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.BottomEdgeAlignedRight
            });
        }

        private void ConnQuickRouteButton_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (sender is not global::Microsoft.UI.Xaml.FrameworkElement { Tag: global::AnywhereWinUI.Models.ConnectionItem conn } element) return;
            
            var flyout = BuildConnectionQuickRouteFlyout(conn);
            flyout.ShowAt(element, new global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutShowOptions
            {
                Placement = global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.BottomEdgeAlignedRight
            });
        }

        private void ConnectionsListView_RightTapped(object sender, global::Microsoft.UI.Xaml.Input.RightTappedRoutedEventArgs e)
        {
            if (e.OriginalSource is global::Microsoft.UI.Xaml.FrameworkElement source && source.DataContext is global::AnywhereWinUI.Models.ConnectionItem conn)
            {
                var flyout = BuildConnectionQuickRouteFlyout(conn);
                flyout.ShowAt(source, new global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutShowOptions
                {
                    Position = e.GetPosition(source)
                });
                e.Handled = true;
            }
        }

        private async void ConnCloseButton_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (sender is global::Microsoft.UI.Xaml.Controls.Button btn && btn.Tag is global::AnywhereWinUI.Models.ConnectionItem conn)
            {
                await ViewModel.CloseSingleConnectionAsync(conn);
            }
        }

        private global::Microsoft.UI.Xaml.Controls.MenuFlyout BuildAppQuickRouteFlyout(global::AnywhereWinUI.Models.AppTrafficItem appItem)
        {
            var flyout = new global::Microsoft.UI.Xaml.Controls.MenuFlyout();

            flyout.Items.Add(new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem 
            { 
                Text = string.Format(AnywhereWinUI.Helpers.L.Conn_QuickRuleProcHeaderFmt, appItem.AppName), 
                IsEnabled = false 
            });
            AddRouteTargetsToItems(flyout.Items, "process", appItem.AppName, appItem.AppName);

            flyout.Items.Add(new global::Microsoft.UI.Xaml.Controls.MenuFlyoutSeparator());

            var toggleFilterItem = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem
            {
                Text = appItem.IsSelectedFilter ? AnywhereWinUI.Helpers.L.Conn_ClearAppFilterMenu : string.Format(AnywhereWinUI.Helpers.L.Conn_FilterThisAppFmt, appItem.AppName),
                Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE71C" }
            };
            toggleFilterItem.Click += (_, _) => ViewModel.ToggleAppFilter(appItem.AppName);
            flyout.Items.Add(toggleFilterItem);

            var copyProcItem = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem
            {
                Text = string.Format(AnywhereWinUI.Helpers.L.Conn_CopyProcMenuFmt, appItem.AppName),
                Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE8C8" }
            };
            copyProcItem.Click += (_, _) => CopyTextToClipboard(appItem.AppName);
            flyout.Items.Add(copyProcItem);

            return flyout;
        }

        private global::Microsoft.UI.Xaml.Controls.MenuFlyout BuildConnectionQuickRouteFlyout(global::AnywhereWinUI.Models.ConnectionItem conn)
        {
            var flyout = new global::Microsoft.UI.Xaml.Controls.MenuFlyout();

            if (!string.IsNullOrWhiteSpace(conn.SiteDomain))
            {
                flyout.Items.Add(new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem 
                { 
                    Text = string.Format(AnywhereWinUI.Helpers.L.Conn_QuickRuleSiteHeaderFmt, conn.SiteDomain), 
                    IsEnabled = false 
                });
                AddRouteTargetsToItems(flyout.Items, "domain", "domain_suffix:" + conn.SiteDomain, "*." + conn.SiteDomain);

                if (conn.HasDistinctSubdomain)
                {
                    flyout.Items.Add(new global::Microsoft.UI.Xaml.Controls.MenuFlyoutSeparator());

                    var exactSubmenu = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem
                    {
                        Text = string.Format(AnywhereWinUI.Helpers.L.Conn_QuickRuleExactSubmenuFmt, conn.RawHost),
                        Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE774" }
                    };
                    AddRouteTargetsToItems(exactSubmenu.Items, "domain", "domain:" + conn.RawHost.ToLowerInvariant(), conn.RawHost.ToLowerInvariant());
                    flyout.Items.Add(exactSubmenu);
                }
            }
            else if (!string.IsNullOrWhiteSpace(conn.RawIp))
            {
                string cidr = conn.RawIp.Contains(':') ? conn.RawIp + "/128" : conn.RawIp + "/32";
                flyout.Items.Add(new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem 
                { 
                    Text = string.Format(AnywhereWinUI.Helpers.L.Conn_QuickRuleIpHeaderFmt, conn.RawIp), 
                    IsEnabled = false 
                });
                AddRouteTargetsToItems(flyout.Items, "ip", "ip_cidr:" + cidr, conn.RawIp);
            }

            if (conn.HasProcess)
            {
                flyout.Items.Add(new global::Microsoft.UI.Xaml.Controls.MenuFlyoutSeparator());

                var procSubmenu = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem
                {
                    Text = string.Format(AnywhereWinUI.Helpers.L.Conn_QuickRuleProcSubmenuFmt, conn.ProcessName),
                    Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uECAA" }
                };
                AddRouteTargetsToItems(procSubmenu.Items, "process", conn.ProcessName, conn.ProcessName);
                flyout.Items.Add(procSubmenu);
            }

            flyout.Items.Add(new global::Microsoft.UI.Xaml.Controls.MenuFlyoutSeparator());

            if (conn.HasProcess)
            {
                bool isSelected = ViewModel.HasAppFilter && string.Equals(ViewModel.SelectedAppFilter, conn.ProcessName, global::System.StringComparison.OrdinalIgnoreCase);
                var toggleFilterItem = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem
                {
                    Text = isSelected ? AnywhereWinUI.Helpers.L.Conn_ClearAppFilterMenu : string.Format(AnywhereWinUI.Helpers.L.Conn_FilterThisAppFmt, conn.ProcessName),
                    Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE71C" }
                };
                toggleFilterItem.Click += (_, _) => ViewModel.ToggleAppFilter(conn.ProcessName);
                flyout.Items.Add(toggleFilterItem);
            }

            var copyTarget = !string.IsNullOrWhiteSpace(conn.RawHost) ? conn.RawHost : 
                             (!string.IsNullOrWhiteSpace(conn.RawIp) ? conn.RawIp : conn.Host);
            
            if (!string.IsNullOrWhiteSpace(copyTarget))
            {
                var copyTargetItem = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem
                {
                    Text = string.Format(AnywhereWinUI.Helpers.L.Conn_CopyHostMenuFmt, copyTarget),
                    Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE8C8" }
                };
                copyTargetItem.Click += (_, _) => CopyTextToClipboard(copyTarget);
                flyout.Items.Add(copyTargetItem);
            }

            if (conn.HasProcess)
            {
                var copyProcItem = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem
                {
                    Text = string.Format(AnywhereWinUI.Helpers.L.Conn_CopyProcMenuFmt, conn.ProcessName),
                    Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE8C8" }
                };
                copyProcItem.Click += (_, _) => CopyTextToClipboard(conn.ProcessName);
                flyout.Items.Add(copyProcItem);
            }

            var closeItem = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem
            {
                Text = AnywhereWinUI.Helpers.L.Conn_CloseConnTooltip,
                Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE711" }
            };
            closeItem.Click += async (_, _) => await ViewModel.CloseSingleConnectionAsync(conn);
            flyout.Items.Add(closeItem);

            return flyout;
        }

        private void AddRouteTargetsToItems(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase> items, string type, string match, string displayName)
        {
            var proxyItem = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem
            {
                Text = AnywhereWinUI.Helpers.L.Routing_ActionProxy,
                Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE724" }
            };
            proxyItem.Click += async (_, _) => await ViewModel.ApplyQuickRuleAsync(type, match, displayName, "proxy");
            items.Add(proxyItem);

            var directItem = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem
            {
                Text = AnywhereWinUI.Helpers.L.Routing_ActionDirect,
                Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE945" }
            };
            directItem.Click += async (_, _) => await ViewModel.ApplyQuickRuleAsync(type, match, displayName, "direct");
            items.Add(directItem);

            var blockItem = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem
            {
                Text = AnywhereWinUI.Helpers.L.Routing_ActionBlock,
                Icon = new global::Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE733" }
            };
            blockItem.Click += async (_, _) => await ViewModel.ApplyQuickRuleAsync(type, match, displayName, "block");
            items.Add(blockItem);
        }

        private void CopyTextToClipboard(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return;
            try
            {
                var dataPackage = new Windows.ApplicationModel.DataTransfer.DataPackage();
                dataPackage.SetText(text);
                Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(dataPackage);
                
                ViewModel.ShowToast(string.Format(AnywhereWinUI.Helpers.L.Conn_CopiedToastFmt, text));
            }
            catch { }
        }
    }
}

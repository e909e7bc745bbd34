/*
 * Turns fixed resource keys into interface text by giving each key its own static property on one
 * class. Every property is a get-only, expression-bodied member that passes a string literal to
 * Loc.GetString and returns the result unchanged. The literal always matches the property's own
 * name, so `L.Tray_Exit` looks up "Tray_Exit". Nothing is cached or stored here, so each read
 * makes a fresh call, and callers always get whatever Loc.GetString returns at that moment.
 * Properties do not depend on each other and need no set-up call or call order.
 */
using Microsoft.UI.Xaml;
using Windows.ApplicationModel.Resources.Core;

namespace AnywhereWinUI.Helpers;

/// <summary>
/// Static, with no fields or constructor, so it cannot be instantiated and holds no state. Every
/// member is read as `L.Name`. Because the class keeps nothing between reads, two reads of the same
/// property in a row make two separate lookups. Removing a member only breaks callers that read it.
/// Adding one means writing another line of the same shape, with the property name and the key
/// literal spelled the same.
/// </summary>
public static class L
{
    /// <summary>
    /// Reading `L.Dialog_OK` runs `Loc.GetString("Dialog_OK")` and returns that string. The
    /// property name and the literal are two separate spellings: renaming only the property leaves
    /// the lookup key unchanged, and editing only the literal changes which entry is read while
    /// callers keep the old name.
    /// </summary>
    public static string Dialog_OK => Loc.GetString("Dialog_OK");
    public static string Dialog_Cancel => Loc.GetString("Dialog_Cancel");
    /// <summary>
    /// Connected and Disconnected are two independent lookups. No flag is passed in and no text is
    /// built here, so a caller shows a state by reading one property or the other.
    /// </summary>
    public static string Common_Connected => Loc.GetString("Common_Connected");
    public static string Common_Disconnected => Loc.GetString("Common_Disconnected");
    /// <summary>
    /// These two are plain pass-through lookups with no fallback logic in this class. Whatever text
    /// is returned for the key is what the caller shows.
    /// </summary>
    public static string Common_NoNodeSelected => Loc.GetString("Common_NoNodeSelected");
    public static string Common_UnknownNode => Loc.GetString("Common_UnknownNode");
    /// <summary>
    /// Five proxy-mode keys follow. This class has no mapping from a mode value to text, so code
    /// that turns a mode into a label must pick the matching property itself. A new mode therefore
    /// needs a new property here before any caller can read its text.
    /// </summary>
    public static string ProxyMode_System => Loc.GetString("ProxyMode_System");
    public static string ProxyMode_Tun => Loc.GetString("ProxyMode_Tun");
    public static string ProxyMode_Manual => Loc.GetString("ProxyMode_Manual");
    public static string ProxyMode_Local => Loc.GetString("ProxyMode_Local");
    public static string ProxyMode_TunSystem => Loc.GetString("ProxyMode_TunSystem");
    /// <summary>
    /// RouteMode_Global and RouteMode_GlobalProxy are distinct keys, as are RouteMode_Direct and
    /// RouteMode_DirectAll. Each pair makes two separate lookups that can return different texts,
    /// so neither member can stand in for the other without changing what is displayed.
    /// </summary>
    public static string RouteMode_Smart => Loc.GetString("RouteMode_Smart");
    public static string RouteMode_Global => Loc.GetString("RouteMode_Global");
    public static string RouteMode_Direct => Loc.GetString("RouteMode_Direct");
    public static string RouteMode_GlobalProxy => Loc.GetString("RouteMode_GlobalProxy");
    public static string RouteMode_DirectAll => Loc.GetString("RouteMode_DirectAll");
    /// <summary>
    /// The light and dark labels are separate keys. A caller switching themes reads whichever one
    /// applies; this class does not track the current theme.
    /// </summary>
    public static string MainWindow_SwitchToLight => Loc.GetString("MainWindow_SwitchToLight");
    public static string MainWindow_SwitchToDark => Loc.GetString("MainWindow_SwitchToDark");
    /// <summary>
    /// Tray_ keys cover the connected and disconnected tooltips and the menu entries. Each read is
    /// a new lookup, so reading these when a menu is built gets the text current at that time.
    /// </summary>
    public static string Tray_ConnectedTooltip => Loc.GetString("Tray_ConnectedTooltip");
    public static string Tray_DisconnectedTooltip => Loc.GetString("Tray_DisconnectedTooltip");
    public static string Tray_ShowMainWindow => Loc.GetString("Tray_ShowMainWindow");
    public static string Tray_UnlockWindow => Loc.GetString("Tray_UnlockWindow");
    public static string Tray_LockAndHide => Loc.GetString("Tray_LockAndHide");
    public static string Tray_Exit => Loc.GetString("Tray_Exit");
    /// <summary>
    /// The three Privacy_ keys cover the title, header and placeholder of one prompt. They are
    /// looked up one at a time, so a prompt that uses all three makes three calls.
    /// </summary>
    public static string Privacy_SetPwdTitle => Loc.GetString("Privacy_SetPwdTitle");
    public static string Privacy_SetPwdHeader => Loc.GetString("Privacy_SetPwdHeader");
    public static string Privacy_SetPwdPlaceholder => Loc.GetString("Privacy_SetPwdPlaceholder");
    /// <summary>
    /// Tun_ keys for the admin-required prompt: title, message and confirm-button text, each
    /// fetched on its own.
    /// </summary>
    public static string Tun_AdminRequiredTitle => Loc.GetString("Tun_AdminRequiredTitle");
    public static string Tun_AdminRequiredMsg => Loc.GetString("Tun_AdminRequiredMsg");
    public static string Tun_AdminConfirmBtn => Loc.GetString("Tun_AdminConfirmBtn");
    /// <summary>
    /// Core_ keys appear here and again further down. Prefixes are only part of each key string, so
    /// where a property sits in the file has no effect on what it returns.
    /// </summary>
    public static string Core_StartFailedTitle => Loc.GetString("Core_StartFailedTitle");
    public static string Core_StartFailedDashboard => Loc.GetString("Core_StartFailedDashboard");
    public static string Core_StartFailedWithError => Loc.GetString("Core_StartFailedWithError");
    public static string Core_ConfigBuildFailedTitle => Loc.GetString("Core_ConfigBuildFailedTitle");
    /// <summary>
    /// Dashboard_ keys are also split across the file. These two are read independently of the
    /// proxy-related Dashboard_ entries lower down.
    /// </summary>
    public static string Dashboard_InfoStoppedTitle => Loc.GetString("Dashboard_InfoStoppedTitle");
    public static string Dashboard_InfoStoppedMsg => Loc.GetString("Dashboard_InfoStoppedMsg");
    /// <summary>
    /// Ping-state texts for untested, testing, timeout and failed are four separate keys. A caller
    /// chooses among them by state; no numeric latency is formatted here.
    /// </summary>
    public static string Servers_PingUntested => Loc.GetString("Servers_PingUntested");
    public static string Servers_PingTesting => Loc.GetString("Servers_PingTesting");
    public static string Servers_PingTimeout => Loc.GetString("Servers_PingTimeout");
    public static string Servers_PingFailed => Loc.GetString("Servers_PingFailed");
    /// <summary>
    /// The filter labels for all, favorites and manual are fixed strings with no count or argument
    /// attached by this class.
    /// </summary>
    public static string Servers_FilterAll => Loc.GetString("Servers_FilterAll");
    public static string Servers_FilterFavorites => Loc.GetString("Servers_FilterFavorites");
    public static string Servers_FilterManual => Loc.GetString("Servers_FilterManual");
    /// <summary>
    /// Servers_UnnamedSub and Servers_AutoSubPrefix are returned as is. Joining a prefix with other
    /// text, or substituting a fallback name, happens in the caller.
    /// </summary>
    public static string Servers_UnnamedSub => Loc.GetString("Servers_UnnamedSub");
    public static string Servers_AutoSubPrefix => Loc.GetString("Servers_AutoSubPrefix");
    /// <summary>
    /// The four sort labels follow. Their order in the file does not set the order in which they
    /// appear anywhere; that depends on how callers arrange them.
    /// </summary>
    public static string Servers_SortDefault => Loc.GetString("Servers_SortDefault");
    public static string Servers_SortActive => Loc.GetString("Servers_SortActive");
    public static string Servers_SortProtocol => Loc.GetString("Servers_SortProtocol");
    public static string Servers_SortLatency => Loc.GetString("Servers_SortLatency");
    /// <summary>
    /// Servers_CopyShareLink and Servers_Copied are separate keys, so a caller changing a label
    /// after a copy reads the second property; no timer or state lives here.
    /// </summary>
    public static string Servers_CopyShareLink => Loc.GetString("Servers_CopyShareLink");
    public static string Servers_Copied => Loc.GetString("Servers_Copied");
    /// <summary>
    /// The context-menu labels follow. Add and remove favorite are two keys, so the caller picks
    /// one based on the node's current state.
    /// </summary>
    public static string Servers_MenuEdit => Loc.GetString("Servers_MenuEdit");
    public static string Servers_MenuDelete => Loc.GetString("Servers_MenuDelete");
    public static string Servers_MenuShare => Loc.GetString("Servers_MenuShare");
    public static string Servers_MenuAddFav => Loc.GetString("Servers_MenuAddFav");
    public static string Servers_MenuRemoveFav => Loc.GetString("Servers_MenuRemoveFav");
    /// <summary>
    /// The add and edit dialog titles are distinct lookups. Servers_ChainDirect and
    /// Servers_HeaderUsername are also plain keys with no parameters.
    /// </summary>
    public static string Servers_AddManualTitle => Loc.GetString("Servers_AddManualTitle");
    public static string Servers_EditNodeTitle => Loc.GetString("Servers_EditNodeTitle");
    public static string Servers_ChainDirect => Loc.GetString("Servers_ChainDirect");
    public static string Servers_HeaderUsername => Loc.GetString("Servers_HeaderUsername");
    /// <summary>
    /// The import flow's texts run through hint, placeholder, success, failure and error. Each is a
    /// separate lookup, so showing a success and a failure title never involves one shared string.
    /// </summary>
    public static string Servers_ImportDialogTitle => Loc.GetString("Servers_ImportDialogTitle");
    public static string Servers_ImportDialogHint => Loc.GetString("Servers_ImportDialogHint");
    public static string Servers_ImportPlaceholder => Loc.GetString("Servers_ImportPlaceholder");
    public static string Servers_ImportSuccessTitle => Loc.GetString("Servers_ImportSuccessTitle");
    public static string Servers_ImportFailTitle => Loc.GetString("Servers_ImportFailTitle");
    public static string Servers_ImportFailMsg => Loc.GetString("Servers_ImportFailMsg");
    public static string Servers_ImportErrorTitle => Loc.GetString("Servers_ImportErrorTitle");
    /// <summary>
    /// The IP-related labels are read one by one. Servers_ShowFullIp and Servers_HideExitIp are two
    /// keys, so toggling between them means reading a different property.
    /// </summary>
    public static string Servers_IpDatacenterTag => Loc.GetString("Servers_IpDatacenterTag");
    public static string Servers_IpFetchFailed => Loc.GetString("Servers_IpFetchFailed");
    public static string Servers_ShowFullIp => Loc.GetString("Servers_ShowFullIp");
    public static string Servers_HideExitIp => Loc.GetString("Servers_HideExitIp");
    /// <summary>
    /// The share dialog's title, tooltip and failure texts are all separate lookups.
    /// </summary>
    public static string Servers_ShareDialogTitle => Loc.GetString("Servers_ShareDialogTitle");
    public static string Servers_CopyLinkTooltip => Loc.GetString("Servers_CopyLinkTooltip");
    public static string Servers_ShareFailTitle => Loc.GetString("Servers_ShareFailTitle");
    public static string Servers_ShareFailMsg => Loc.GetString("Servers_ShareFailMsg");
    public static string Servers_DeleteConfirmTitle => Loc.GetString("Servers_DeleteConfirmTitle");
    /// <summary>
    /// Servers_SubSyncingBtn and Servers_SubImportSyncBtn give the two button texts. The caller
    /// swaps them while a sync runs; this class keeps no busy flag.
    /// </summary>
    public static string Servers_SubSyncingBtn => Loc.GetString("Servers_SubSyncingBtn");
    public static string Servers_SubImportSyncBtn => Loc.GetString("Servers_SubImportSyncBtn");
    /// <summary>
    /// SubDialog_ keys cover the subscription dialog's titles, buttons, failures, delete
    /// confirmation and auto-refresh labels. Each property stands alone, so reading a title does
    /// not also fetch its buttons.
    /// </summary>
    public static string SubDialog_AddTitle => Loc.GetString("SubDialog_AddTitle");
    public static string SubDialog_ManageTitle => Loc.GetString("SubDialog_ManageTitle");
    public static string SubDialog_AddBtn => Loc.GetString("SubDialog_AddBtn");
    public static string SubDialog_DoneBtn => Loc.GetString("SubDialog_DoneBtn");
    public static string SubDialog_AddFailTitle => Loc.GetString("SubDialog_AddFailTitle");
    public static string SubDialog_UpdateFailTitle => Loc.GetString("SubDialog_UpdateFailTitle");
    public static string SubDialog_RefreshTooltip => Loc.GetString("SubDialog_RefreshTooltip");
    public static string SubDialog_DelConfirmTitle => Loc.GetString("SubDialog_DelConfirmTitle");
    public static string SubDialog_DelConfirmDesc => Loc.GetString("SubDialog_DelConfirmDesc");
    public static string SubDialog_DelTooltip => Loc.GetString("SubDialog_DelTooltip");
    /// <summary>
    /// The auto-refresh off and pending labels are fixed texts with no interval or time inserted by
    /// this class.
    /// </summary>
    public static string SubDialog_AutoRefreshOff => Loc.GetString("SubDialog_AutoRefreshOff");
    public static string SubDialog_AutoRefreshPending => Loc.GetString("SubDialog_AutoRefreshPending");
    /// <summary>
    /// The settings categories come in Title and Sub pairs, each half its own key. Eight categories
    /// give sixteen properties and sixteen separate lookups when all are read.
    /// </summary>
    public static string Settings_CatAppearanceTitle => Loc.GetString("Settings_CatAppearanceTitle");
    public static string Settings_CatAppearanceSub => Loc.GetString("Settings_CatAppearanceSub");
    public static string Settings_CatColorsTitle => Loc.GetString("Settings_CatColorsTitle");
    public static string Settings_CatColorsSub => Loc.GetString("Settings_CatColorsSub");
    public static string Settings_CatRoutingTitle => Loc.GetString("Settings_CatRoutingTitle");
    public static string Settings_CatRoutingSub => Loc.GetString("Settings_CatRoutingSub");
    public static string Settings_CatDnsTitle => Loc.GetString("Settings_CatDnsTitle");
    public static string Settings_CatDnsSub => Loc.GetString("Settings_CatDnsSub");
    public static string Settings_CatTailscaleTitle => Loc.GetString("Settings_CatTailscaleTitle");
    public static string Settings_CatTailscaleSub => Loc.GetString("Settings_CatTailscaleSub");
    public static string Settings_CatBackupTitle => Loc.GetString("Settings_CatBackupTitle");
    public static string Settings_CatBackupSub => Loc.GetString("Settings_CatBackupSub");
    public static string Settings_CatAutostartTitle => Loc.GetString("Settings_CatAutostartTitle");
    public static string Settings_CatAutostartSub => Loc.GetString("Settings_CatAutostartSub");
    public static string Settings_CatAboutTitle => Loc.GetString("Settings_CatAboutTitle");
    public static string Settings_CatAboutSub => Loc.GetString("Settings_CatAboutSub");
    /// <summary>
    /// The four tip texts for title, subtitle, action and close are independent lookups.
    /// </summary>
    public static string Settings_GitHubStarTipTitle => Loc.GetString("Settings_GitHubStarTipTitle");
    public static string Settings_GitHubStarTipSubtitle => Loc.GetString("Settings_GitHubStarTipSubtitle");
    public static string Settings_GitHubStarTipAction => Loc.GetString("Settings_GitHubStarTipAction");
    public static string Settings_GitHubStarTipClose => Loc.GetString("Settings_GitHubStarTipClose");
    /// <summary>
    /// The digits in Settings_CoreVer115Fmt and Settings_TunStackDesc115 are part of the key
    /// literal. This class attaches no meaning to them and does not choose between the 115 and
    /// non-115 texts; callers read whichever property applies.
    /// </summary>
    public static string Settings_CoreVer115Fmt => Loc.GetString("Settings_CoreVer115Fmt");
    public static string Settings_CoreVerFmt => Loc.GetString("Settings_CoreVerFmt");
    public static string Settings_TunStackDesc115 => Loc.GetString("Settings_TunStackDesc115");
    public static string Settings_TunStackDescDefault => Loc.GetString("Settings_TunStackDescDefault");
    /// <summary>
    /// Keys ending in Fmt are returned unformatted. Any placeholders in the text are filled by
    /// whoever formats it, so the number of placeholders in the text and the number of arguments
    /// supplied must agree there, not here.
    /// </summary>
    public static string Settings_VmCoreVerFmt => Loc.GetString("Settings_VmCoreVerFmt");
    public static string Settings_VmAppVerFmt => Loc.GetString("Settings_VmAppVerFmt");
    public static string Settings_LanIpFallback => Loc.GetString("Settings_LanIpFallback");
    /// <summary>
    /// Exporting and export button texts are two keys, so a busy state means the caller reads
    /// Settings_ExportingBtn, then Settings_ExportBtnText again afterwards.
    /// </summary>
    public static string Settings_ExportingBtn => Loc.GetString("Settings_ExportingBtn");
    public static string Settings_ExportBtnText => Loc.GetString("Settings_ExportBtnText");
    public static string Settings_ExportSuccessTitle => Loc.GetString("Settings_ExportSuccessTitle");
    public static string Settings_ExportSuccessFmt => Loc.GetString("Settings_ExportSuccessFmt");
    public static string Settings_ExportFailTitle => Loc.GetString("Settings_ExportFailTitle");
    /// <summary>
    /// The import confirmation's title, message and primary-button text are fetched separately, as
    /// are the backup file-filter name and picker title.
    /// </summary>
    public static string Settings_ImportConfirmTitle => Loc.GetString("Settings_ImportConfirmTitle");
    public static string Settings_ImportConfirmMsg => Loc.GetString("Settings_ImportConfirmMsg");
    public static string Settings_ImportConfirmPrimary => Loc.GetString("Settings_ImportConfirmPrimary");
    public static string Settings_BackupFilterName => Loc.GetString("Settings_BackupFilterName");
    public static string Settings_SelectBackupTitle => Loc.GetString("Settings_SelectBackupTitle");
    /// <summary>
    /// The importing and import button texts mirror the export pair above, with success and failure
    /// titles as further independent keys.
    /// </summary>
    public static string Settings_ImportingBtn => Loc.GetString("Settings_ImportingBtn");
    public static string Settings_ImportBtnText => Loc.GetString("Settings_ImportBtnText");
    public static string Settings_ImportSuccessTitle => Loc.GetString("Settings_ImportSuccessTitle");
    public static string Settings_ImportSuccessMsg => Loc.GetString("Settings_ImportSuccessMsg");
    public static string Settings_ImportFailTitle => Loc.GetString("Settings_ImportFailTitle");
    /// <summary>
    /// Settings_CheckingBtn and Settings_CheckUpdateBtnText are the busy and idle labels of one
    /// button, each with its own key.
    /// </summary>
    public static string Settings_CheckingBtn => Loc.GetString("Settings_CheckingBtn");
    public static string Settings_CheckUpdateBtnText => Loc.GetString("Settings_CheckUpdateBtnText");
    /// <summary>
    /// Settings_ keys for the core update flow cover checking, up to date, a stop warning,
    /// confirmation, preparing, updating, a reconnect note and done. Each step's text is its own
    /// property, so a flow that shows each step reads them in turn.
    /// </summary>
    public static string Settings_CoreCheckTitle => Loc.GetString("Settings_CoreCheckTitle");
    public static string Settings_CoreUpToDateFmt => Loc.GetString("Settings_CoreUpToDateFmt");
    public static string Settings_CoreStopWarning => Loc.GetString("Settings_CoreStopWarning");
    public static string Settings_NewVerTitle => Loc.GetString("Settings_NewVerTitle");
    public static string Settings_CoreConfirmUpdateFmt => Loc.GetString("Settings_CoreConfirmUpdateFmt");
    public static string Settings_ConfirmUpdateBtn => Loc.GetString("Settings_ConfirmUpdateBtn");
    public static string Settings_PreparingDownload => Loc.GetString("Settings_PreparingDownload");
    public static string Settings_UpdatingCoreTitle => Loc.GetString("Settings_UpdatingCoreTitle");
    public static string Settings_CoreReconnectNote => Loc.GetString("Settings_CoreReconnectNote");
    public static string Settings_UpdateDoneTitle => Loc.GetString("Settings_UpdateDoneTitle");
    public static string Settings_UpdateDoneFmt => Loc.GetString("Settings_UpdateDoneFmt");
    /// <summary>
    /// The update-failed and check-failed titles are separate keys. Settings_CheckFailFmt is
    /// returned with any placeholders still in it.
    /// </summary>
    public static string Settings_UpdateFailTitle => Loc.GetString("Settings_UpdateFailTitle");
    public static string Settings_CheckFailTitle => Loc.GetString("Settings_CheckFailTitle");
    public static string Settings_CheckFailFmt => Loc.GetString("Settings_CheckFailFmt");
    /// <summary>
    /// The app update texts parallel the core ones but use different keys, so changing a core text
    /// leaves the app text as it is.
    /// </summary>
    public static string Settings_AppCheckTitle => Loc.GetString("Settings_AppCheckTitle");
    public static string Settings_AppUpToDateMsg => Loc.GetString("Settings_AppUpToDateMsg");
    public static string Settings_AppConfirmUpdateFmt => Loc.GetString("Settings_AppConfirmUpdateFmt");
    public static string Settings_AppReadyTitle => Loc.GetString("Settings_AppReadyTitle");
    public static string Settings_AppReadyFmt => Loc.GetString("Settings_AppReadyFmt");
    public static string Settings_RestartNowBtn => Loc.GetString("Settings_RestartNowBtn");
    /// <summary>
    /// The executable filter name and select-core title for a file picker are plain lookups.
    /// </summary>
    public static string Settings_ExeFilterName => Loc.GetString("Settings_ExeFilterName");
    public static string Settings_SelectCoreTitle => Loc.GetString("Settings_SelectCoreTitle");
    /// <summary>
    /// The invalid-core texts and the replace results for OK and fail follow. The Fmt variants pass
    /// through unformatted.
    /// </summary>
    public static string Settings_InvalidCoreTitle => Loc.GetString("Settings_InvalidCoreTitle");
    public static string Settings_InvalidCoreFmt => Loc.GetString("Settings_InvalidCoreFmt");
    public static string Settings_CoreReplace115Note => Loc.GetString("Settings_CoreReplace115Note");
    public static string Settings_CoreReplaceOkTitle => Loc.GetString("Settings_CoreReplaceOkTitle");
    public static string Settings_CoreReplaceOkFmt => Loc.GetString("Settings_CoreReplaceOkFmt");
    public static string Settings_CoreReplaceFailTitle => Loc.GetString("Settings_CoreReplaceFailTitle");
    public static string Settings_CoreReplaceFailFmt => Loc.GetString("Settings_CoreReplaceFailFmt");
    /// <summary>
    /// Restore texts: Settings_CoreRestoredFmt and Settings_CoreRestoredReconnect are separate
    /// keys, so a caller wanting both reads two properties and joins them itself.
    /// </summary>
    public static string Settings_CoreRestoredTitle => Loc.GetString("Settings_CoreRestoredTitle");
    public static string Settings_CoreRestoredFmt => Loc.GetString("Settings_CoreRestoredFmt");
    public static string Settings_CoreRestoredReconnect => Loc.GetString("Settings_CoreRestoredReconnect");
    public static string Settings_CoreRestoreFailTitle => Loc.GetString("Settings_CoreRestoreFailTitle");
    /// <summary>
    /// The onboarding reset confirmation and a generic error title come from three more independent
    /// keys.
    /// </summary>
    public static string Settings_ResetOnboardOkTitle => Loc.GetString("Settings_ResetOnboardOkTitle");
    public static string Settings_ResetOnboardOkMsg => Loc.GetString("Settings_ResetOnboardOkMsg");
    public static string Settings_ErrorTitle => Loc.GetString("Settings_ErrorTitle");
    /// <summary>
    /// Geo_ keys cover success, failure and a failure prefix, plus the no-proxy and with-proxy
    /// texts. Settings_GeoFailPrefix comes back as is; any joining with details happens in the
    /// caller.
    /// </summary>
    public static string Settings_GeoOkTitle => Loc.GetString("Settings_GeoOkTitle");
    public static string Settings_GeoOkMsg => Loc.GetString("Settings_GeoOkMsg");
    public static string Settings_GeoFailTitle => Loc.GetString("Settings_GeoFailTitle");
    public static string Settings_GeoFailPrefix => Loc.GetString("Settings_GeoFailPrefix");
    public static string Settings_GeoNoProxy => Loc.GetString("Settings_GeoNoProxy");
    public static string Settings_GeoWithProxyFmt => Loc.GetString("Settings_GeoWithProxyFmt");
    public static string Settings_GeoDownloadErrFmt => Loc.GetString("Settings_GeoDownloadErrFmt");
    /// <summary>
    /// Update_ keys name the stages from banner to restart. This class does not order them; a
    /// caller shows them in whatever order its steps run.
    /// </summary>
    public static string Update_BannerFmt => Loc.GetString("Update_BannerFmt");
    public static string Update_FetchingChecksum => Loc.GetString("Update_FetchingChecksum");
    public static string Update_InvalidChecksumFmt => Loc.GetString("Update_InvalidChecksumFmt");
    public static string Update_DownloadChecksumErr => Loc.GetString("Update_DownloadChecksumErr");
    public static string Update_HashMismatch => Loc.GetString("Update_HashMismatch");
    public static string Update_Extracting => Loc.GetString("Update_Extracting");
    public static string Update_ExtractErr => Loc.GetString("Update_ExtractErr");
    public static string Update_Verifying => Loc.GetString("Update_Verifying");
    public static string Update_MissingFiles => Loc.GetString("Update_MissingFiles");
    public static string Update_MissingUpdater => Loc.GetString("Update_MissingUpdater");
    public static string Update_PreparingRestart => Loc.GetString("Update_PreparingRestart");
    /// <summary>
    /// There are two download-progress texts, one for when a total size is known and one for when
    /// it is not. The caller picks between them; no sizes are computed here.
    /// </summary>
    public static string Update_DownloadingWithTotalFmt => Loc.GetString("Update_DownloadingWithTotalFmt");
    public static string Update_DownloadingNoTotalFmt => Loc.GetString("Update_DownloadingNoTotalFmt");
    /// <summary>
    /// The second Core_ group covers install progress and binary checks. Core_NotInstalled,
    /// Core_CannotExec, Core_InvalidBinary and Core_InstalledUnknownVer are distinct results, each
    /// with its own key.
    /// </summary>
    public static string Core_NoChecksumSkip => Loc.GetString("Core_NoChecksumSkip");
    public static string Core_PreparingEnv => Loc.GetString("Core_PreparingEnv");
    public static string Core_InstallingFmt => Loc.GetString("Core_InstallingFmt");
    public static string Core_MissingTargetFmt => Loc.GetString("Core_MissingTargetFmt");
    public static string Core_UpdatedStatusFmt => Loc.GetString("Core_UpdatedStatusFmt");
    public static string Core_NotInstalled => Loc.GetString("Core_NotInstalled");
    public static string Core_CannotExec => Loc.GetString("Core_CannotExec");
    public static string Core_InvalidBinary => Loc.GetString("Core_InvalidBinary");
    public static string Core_InstalledUnknownVer => Loc.GetString("Core_InstalledUnknownVer");
    /// <summary>
    /// FilePicker_AllFiles is one lookup that any file picker can read.
    /// </summary>
    public static string FilePicker_AllFiles => Loc.GetString("FilePicker_AllFiles");
    /// <summary>
    /// Routing_RuleCountFmt returns the raw text; a count is inserted elsewhere. The edit and
    /// delete tooltips follow, and then the reset confirmation's title, message and button.
    /// </summary>
    public static string Routing_RuleCountFmt => Loc.GetString("Routing_RuleCountFmt");
    public static string Routing_EditRuleTooltip => Loc.GetString("Routing_EditRuleTooltip");
    public static string Routing_DelRuleTooltip => Loc.GetString("Routing_DelRuleTooltip");
    public static string Routing_ResetTitle => Loc.GetString("Routing_ResetTitle");
    public static string Routing_ResetMsg => Loc.GetString("Routing_ResetMsg");
    public static string Routing_ResetConfirmBtn => Loc.GetString("Routing_ResetConfirmBtn");
    /// <summary>
    /// Action labels and badge labels are separate keys, so Routing_ActionProxy and
    /// Routing_BadgeProxy can read differently even though both concern the same action.
    /// </summary>
    public static string Routing_ActionProxy => Loc.GetString("Routing_ActionProxy");
    public static string Routing_ActionDirect => Loc.GetString("Routing_ActionDirect");
    public static string Routing_ActionBlock => Loc.GetString("Routing_ActionBlock");
    public static string Routing_ActionAuto => Loc.GetString("Routing_ActionAuto");
    public static string Routing_BadgeProxy => Loc.GetString("Routing_BadgeProxy");
    public static string Routing_BadgeAuto => Loc.GetString("Routing_BadgeAuto");
    /// <summary>
    /// The rule-type labels for process, mixed and domain are fixed texts chosen by the caller.
    /// </summary>
    public static string Routing_TypeProcess => Loc.GetString("Routing_TypeProcess");
    public static string Routing_TypeMixed => Loc.GetString("Routing_TypeMixed");
    public static string Routing_TypeDomain => Loc.GetString("Routing_TypeDomain");
    /// <summary>
    /// Four built-in entries have both a Name and a Desc property. The next three have only a Desc
    /// property here, so their names are not read through this class.
    /// </summary>
    public static string Routing_BuiltInYoutubeName => Loc.GetString("Routing_BuiltInYoutubeName");
    public static string Routing_BuiltInYoutubeDesc => Loc.GetString("Routing_BuiltInYoutubeDesc");
    public static string Routing_BuiltInGoogleName => Loc.GetString("Routing_BuiltInGoogleName");
    public static string Routing_BuiltInGoogleDesc => Loc.GetString("Routing_BuiltInGoogleDesc");
    public static string Routing_BuiltInTelegramName => Loc.GetString("Routing_BuiltInTelegramName");
    public static string Routing_BuiltInTelegramDesc => Loc.GetString("Routing_BuiltInTelegramDesc");
    public static string Routing_BuiltInNetflixName => Loc.GetString("Routing_BuiltInNetflixName");
    public static string Routing_BuiltInNetflixDesc => Loc.GetString("Routing_BuiltInNetflixDesc");
    public static string Routing_BuiltInTiktokDesc => Loc.GetString("Routing_BuiltInTiktokDesc");
    public static string Routing_BuiltInChatgptDesc => Loc.GetString("Routing_BuiltInChatgptDesc");
    public static string Routing_BuiltInClaudeDesc => Loc.GetString("Routing_BuiltInClaudeDesc");
    /// <summary>
    /// CustomRules_ keys cover defaults, an unnamed fallback, mode warnings, node text and counts.
    /// The Count pair has separate plain and filtered formats, so showing a filtered count means
    /// reading the other property.
    /// </summary>
    public static string CustomRules_DefaultName => Loc.GetString("CustomRules_DefaultName");
    public static string CustomRules_DefaultDesc => Loc.GetString("CustomRules_DefaultDesc");
    public static string CustomRules_Unnamed => Loc.GetString("CustomRules_Unnamed");
    public static string CustomRules_GlobalWarn => Loc.GetString("CustomRules_GlobalWarn");
    public static string CustomRules_DirectWarn => Loc.GetString("CustomRules_DirectWarn");
    /// <summary>
    /// CustomRules_NodePrefixFmt and CustomRules_NodeFallback are separate keys. Choosing the
    /// fallback when no node applies is up to the caller.
    /// </summary>
    public static string CustomRules_NodePrefixFmt => Loc.GetString("CustomRules_NodePrefixFmt");
    public static string CustomRules_NodeFallback => Loc.GetString("CustomRules_NodeFallback");
    public static string CustomRules_CountFmt => Loc.GetString("CustomRules_CountFmt");
    public static string CustomRules_CountFilteredFmt => Loc.GetString("CustomRules_CountFilteredFmt");
    /// <summary>
    /// The edit and delete tooltips, the dialog titles and the save-button text are all single
    /// lookups.
    /// </summary>
    public static string CustomRules_EditTooltip => Loc.GetString("CustomRules_EditTooltip");
    public static string CustomRules_DelTooltip => Loc.GetString("CustomRules_DelTooltip");
    public static string CustomRules_EditTitle => Loc.GetString("CustomRules_EditTitle");
    public static string CustomRules_AddTitle => Loc.GetString("CustomRules_AddTitle");
    public static string CustomRules_SaveBtn => Loc.GetString("CustomRules_SaveBtn");
    /// <summary>
    /// The validation error texts come back unchanged. The IP, CIDR, IPv4 and IPv6 mask variants
    /// end in Fmt, so each is formatted by whoever reports the error; no checking of addresses
    /// happens in this class.
    /// </summary>
    public static string CustomRules_SelectTplErr => Loc.GetString("CustomRules_SelectTplErr");
    public static string CustomRules_DupTplErr => Loc.GetString("CustomRules_DupTplErr");
    public static string CustomRules_EmptyMatchErr => Loc.GetString("CustomRules_EmptyMatchErr");
    public static string CustomRules_InvalidIpFmt => Loc.GetString("CustomRules_InvalidIpFmt");
    public static string CustomRules_InvalidCidrFmt => Loc.GetString("CustomRules_InvalidCidrFmt");
    public static string CustomRules_Ipv4MaskErrFmt => Loc.GetString("CustomRules_Ipv4MaskErrFmt");
    public static string CustomRules_Ipv6MaskErrFmt => Loc.GetString("CustomRules_Ipv6MaskErrFmt");
    /// <summary>
    /// Placeholder (Ph) and hint texts come in pairs per rule type. Mixed has a hint key but no
    /// placeholder key here.
    /// </summary>
    public static string CustomRules_PhDomain => Loc.GetString("CustomRules_PhDomain");
    public static string CustomRules_HintDomain => Loc.GetString("CustomRules_HintDomain");
    public static string CustomRules_PhIp => Loc.GetString("CustomRules_PhIp");
    public static string CustomRules_HintIp => Loc.GetString("CustomRules_HintIp");
    public static string CustomRules_PhProcess => Loc.GetString("CustomRules_PhProcess");
    public static string CustomRules_HintProcess => Loc.GetString("CustomRules_HintProcess");
    public static string CustomRules_HintMixed => Loc.GetString("CustomRules_HintMixed");
    /// <summary>
    /// The template descriptions follow, then a name and description pair for one template. Each
    /// template's text is a separate property.
    /// </summary>
    public static string CustomRules_TplMsDesc => Loc.GetString("CustomRules_TplMsDesc");
    public static string CustomRules_TplAppleDesc => Loc.GetString("CustomRules_TplAppleDesc");
    public static string CustomRules_TplGithubDesc => Loc.GetString("CustomRules_TplGithubDesc");
    public static string CustomRules_TplSteamDesc => Loc.GetString("CustomRules_TplSteamDesc");
    public static string CustomRules_TplDiscordDesc => Loc.GetString("CustomRules_TplDiscordDesc");
    public static string CustomRules_TplSpotifyDesc => Loc.GetString("CustomRules_TplSpotifyDesc");
    public static string CustomRules_TplBiliDesc => Loc.GetString("CustomRules_TplBiliDesc");
    public static string CustomRules_TplLanName => Loc.GetString("CustomRules_TplLanName");
    public static string CustomRules_TplLanDesc => Loc.GetString("CustomRules_TplLanDesc");
    /// <summary>
    /// The traffic status texts and the up and down tooltip formats are returned unformatted; byte
    /// values and day counts are supplied by the caller.
    /// </summary>
    public static string Traffic_StatusActive => Loc.GetString("Traffic_StatusActive");
    public static string Traffic_StatusInactive => Loc.GetString("Traffic_StatusInactive");
    public static string Traffic_UpTooltipFmt => Loc.GetString("Traffic_UpTooltipFmt");
    public static string Traffic_DownTooltipFmt => Loc.GetString("Traffic_DownTooltipFmt");
    public static string Traffic_NoTrafficTipFmt => Loc.GetString("Traffic_NoTrafficTipFmt");
    public static string Traffic_DaysFmt => Loc.GetString("Traffic_DaysFmt");
    /// <summary>
    /// Both topology labels are fixed texts.
    /// </summary>
    public static string Topology_LocalDevice => Loc.GetString("Topology_LocalDevice");
    public static string Topology_Others => Loc.GetString("Topology_Others");
    /// <summary>
    /// The capture button's start and stop labels are two keys. The caller reads the one matching
    /// its capture state.
    /// </summary>
    public static string Conn_StopCapture => Loc.GetString("Conn_StopCapture");
    public static string Conn_StartCapture => Loc.GetString("Conn_StartCapture");
    /// <summary>
    /// Connection-view texts: the count formats for apps and connections and the filter pill come
    /// back raw with any placeholders intact.
    /// </summary>
    public static string Conn_StatusActive => Loc.GetString("Conn_StatusActive");
    public static string Conn_UnknownApp => Loc.GetString("Conn_UnknownApp");
    public static string Conn_AppCountFmt => Loc.GetString("Conn_AppCountFmt");
    public static string Conn_AppConnCountFmt => Loc.GetString("Conn_AppConnCountFmt");
    public static string Conn_AppFilterPillFmt => Loc.GetString("Conn_AppFilterPillFmt");
    public static string Conn_CloseConnTooltip => Loc.GetString("Conn_CloseConnTooltip");
    /// <summary>
    /// The quick-rule header and submenu texts are separate Fmt keys for site, IP, exact match and
    /// process. Each is looked up on its own with no argument passed to Loc.GetString.
    /// </summary>
    public static string Conn_QuickRuleSiteHeaderFmt => Loc.GetString("Conn_QuickRuleSiteHeaderFmt");
    public static string Conn_QuickRuleIpHeaderFmt => Loc.GetString("Conn_QuickRuleIpHeaderFmt");
    public static string Conn_QuickRuleExactSubmenuFmt => Loc.GetString("Conn_QuickRuleExactSubmenuFmt");
    public static string Conn_QuickRuleProcHeaderFmt => Loc.GetString("Conn_QuickRuleProcHeaderFmt");
    public static string Conn_QuickRuleProcSubmenuFmt => Loc.GetString("Conn_QuickRuleProcSubmenuFmt");
    /// <summary>
    /// The filter, clear-filter, copy and toast labels finish the connection menu. The Fmt ones
    /// expect their values from the caller.
    /// </summary>
    public static string Conn_FilterThisAppFmt => Loc.GetString("Conn_FilterThisAppFmt");
    public static string Conn_ClearAppFilterMenu => Loc.GetString("Conn_ClearAppFilterMenu");
    public static string Conn_CopyHostMenuFmt => Loc.GetString("Conn_CopyHostMenuFmt");
    public static string Conn_CopyProcMenuFmt => Loc.GetString("Conn_CopyProcMenuFmt");
    public static string Conn_CopiedToastFmt => Loc.GetString("Conn_CopiedToastFmt");
    public static string Conn_QuickRuleAppliedFmt => Loc.GetString("Conn_QuickRuleAppliedFmt");
    /// <summary>
    /// The log line-count format and the running and stopped labels follow.
    /// </summary>
    public static string Logs_LineCountFmt => Loc.GetString("Logs_LineCountFmt");
    public static string Logs_StatusRunning => Loc.GetString("Logs_StatusRunning");
    public static string Logs_StatusStopped => Loc.GetString("Logs_StatusStopped");
    /// <summary>
    /// Plugin texts: the network and local type labels, tooltips, the add dialog's radio options,
    /// the continue button, and results for added, downloading, install, run and delete. Each
    /// message is a separate lookup.
    /// </summary>
    public static string Plugins_TypeNetwork => Loc.GetString("Plugins_TypeNetwork");
    public static string Plugins_TypeLocal => Loc.GetString("Plugins_TypeLocal");
    public static string Plugins_RunManualTip => Loc.GetString("Plugins_RunManualTip");
    public static string Plugins_DelTip => Loc.GetString("Plugins_DelTip");
    public static string Plugins_ImportLocalRadio => Loc.GetString("Plugins_ImportLocalRadio");
    public static string Plugins_InstallUrlRadio => Loc.GetString("Plugins_InstallUrlRadio");
    public static string Plugins_AddDialogTitle => Loc.GetString("Plugins_AddDialogTitle");
    public static string Plugins_ContinueBtn => Loc.GetString("Plugins_ContinueBtn");
    public static string Plugins_AddedTitle => Loc.GetString("Plugins_AddedTitle");
    public static string Plugins_AddedFmt => Loc.GetString("Plugins_AddedFmt");
    public static string Plugins_DownloadingTitle => Loc.GetString("Plugins_DownloadingTitle");
    public static string Plugins_InstallOkTitle => Loc.GetString("Plugins_InstallOkTitle");
    public static string Plugins_InstallOkFmt => Loc.GetString("Plugins_InstallOkFmt");
    public static string Plugins_InstallFailTitle => Loc.GetString("Plugins_InstallFailTitle");
    public static string Plugins_ExecOkTitle => Loc.GetString("Plugins_ExecOkTitle");
    public static string Plugins_ExecOkMsg => Loc.GetString("Plugins_ExecOkMsg");
    public static string Plugins_ExecFailTitle => Loc.GetString("Plugins_ExecFailTitle");
    public static string Plugins_DelTitle => Loc.GetString("Plugins_DelTitle");
    /// <summary>
    /// Plugins_DelConfirmFmt is returned raw; inserting a plugin name is the caller's job. Confirm
    /// and deleted texts are further keys.
    /// </summary>
    public static string Plugins_DelConfirmFmt => Loc.GetString("Plugins_DelConfirmFmt");
    public static string Plugins_DelConfirmBtn => Loc.GetString("Plugins_DelConfirmBtn");
    public static string Plugins_DeletedTitle => Loc.GetString("Plugins_DeletedTitle");
    /// <summary>
    /// The onboarding region texts cover detecting, two outcomes and a fallback, each its own key,
    /// so the caller picks the outcome.
    /// </summary>
    public static string Onboard_DetectingRegion => Loc.GetString("Onboard_DetectingRegion");
    public static string Onboard_RegionCn => Loc.GetString("Onboard_RegionCn");
    public static string Onboard_RegionOverseas => Loc.GetString("Onboard_RegionOverseas");
    public static string Onboard_RegionFallback => Loc.GetString("Onboard_RegionFallback");
    /// <summary>
    /// The start and next button texts, then importing progress with Fmt results for success and
    /// failure.
    /// </summary>
    public static string Onboard_StartBtn => Loc.GetString("Onboard_StartBtn");
    public static string Onboard_NextBtnText => Loc.GetString("Onboard_NextBtnText");
    public static string Onboard_ImportingSub => Loc.GetString("Onboard_ImportingSub");
    public static string Onboard_ImportOkFmt => Loc.GetString("Onboard_ImportOkFmt");
    public static string Onboard_ImportFailFmt => Loc.GetString("Onboard_ImportFailFmt");
    /// <summary>
    /// ClipToast_NodeInfoFmt is a single format text handed back unfilled.
    /// </summary>
    public static string ClipToast_NodeInfoFmt => Loc.GetString("ClipToast_NodeInfoFmt");
    /// <summary>
    /// These Servers_ detail labels sit far from the other Servers_ entries. Position does not
    /// matter, since each property carries its own full key.
    /// </summary>
    public static string Servers_DetailAddrLabelText => Loc.GetString("Servers_DetailAddrLabelText");
    public static string Servers_DetailPortLabelText => Loc.GetString("Servers_DetailPortLabelText");
    public static string Servers_DetailTransportLabelText => Loc.GetString("Servers_DetailTransportLabelText");
    public static string Servers_DetailLatencyLabelText => Loc.GetString("Servers_DetailLatencyLabelText");
    /// <summary>
    /// CustomCfg_ keys cover the list badge, detail labels, bridge and route-mode values, dialog
    /// titles, a default name and the file-picker title. Each is looked up on its own.
    /// </summary>
    public static string CustomCfg_ListBadge => Loc.GetString("CustomCfg_ListBadge");
    public static string CustomCfg_DetailSubtitle => Loc.GetString("CustomCfg_DetailSubtitle");
    public static string CustomCfg_DetailFileLabel => Loc.GetString("CustomCfg_DetailFileLabel");
    public static string CustomCfg_DetailSummaryLabel => Loc.GetString("CustomCfg_DetailSummaryLabel");
    public static string CustomCfg_DetailBridgeLabel => Loc.GetString("CustomCfg_DetailBridgeLabel");
    public static string CustomCfg_DetailModeLabel => Loc.GetString("CustomCfg_DetailModeLabel");
    public static string CustomCfg_BridgeEnabled => Loc.GetString("CustomCfg_BridgeEnabled");
    public static string CustomCfg_BridgeRawOnly => Loc.GetString("CustomCfg_BridgeRawOnly");
    public static string CustomCfg_RouteSelfManaged => Loc.GetString("CustomCfg_RouteSelfManaged");
    public static string CustomCfg_AddTitle => Loc.GetString("CustomCfg_AddTitle");
    public static string CustomCfg_EditTitle => Loc.GetString("CustomCfg_EditTitle");
    public static string CustomCfg_DefaultName => Loc.GetString("CustomCfg_DefaultName");
    public static string CustomCfg_PickFileTitle => Loc.GetString("CustomCfg_PickFileTitle");
    /// <summary>
    /// The imported and imported-with-warning titles are separate keys, so the caller decides which
    /// one to show.
    /// </summary>
    public static string CustomCfg_ImportedTitle => Loc.GetString("CustomCfg_ImportedTitle");
    public static string CustomCfg_ImportedWithWarnTitle => Loc.GetString("CustomCfg_ImportedWithWarnTitle");
    /// <summary>
    /// The overwrite-template prompt and the results of insert, format, validate, open, reload and
    /// blocked save are all plain title or message lookups.
    /// </summary>
    public static string CustomCfg_OverwriteTemplateTitle => Loc.GetString("CustomCfg_OverwriteTemplateTitle");
    public static string CustomCfg_OverwriteTemplateMsg => Loc.GetString("CustomCfg_OverwriteTemplateMsg");
    public static string CustomCfg_TemplateInsertedTitle => Loc.GetString("CustomCfg_TemplateInsertedTitle");
    public static string CustomCfg_FormattedOkTitle => Loc.GetString("CustomCfg_FormattedOkTitle");
    public static string CustomCfg_FormatFailTitle => Loc.GetString("CustomCfg_FormatFailTitle");
    public static string CustomCfg_ValidateOkTitle => Loc.GetString("CustomCfg_ValidateOkTitle");
    public static string CustomCfg_ValidateFailTitle => Loc.GetString("CustomCfg_ValidateFailTitle");
    public static string CustomCfg_OpenExtFailTitle => Loc.GetString("CustomCfg_OpenExtFailTitle");
    public static string CustomCfg_ReloadedTitle => Loc.GetString("CustomCfg_ReloadedTitle");
    public static string CustomCfg_SaveBlockedInvalidTitle => Loc.GetString("CustomCfg_SaveBlockedInvalidTitle");
    public static string CustomCfg_CopiedJsonTitle => Loc.GetString("CustomCfg_CopiedJsonTitle");
    public static string CustomCfg_CopiedJsonMsg => Loc.GetString("CustomCfg_CopiedJsonMsg");
    /// <summary>
    /// The JSON error texts for empty, non-object root, invalid, and missing or empty file are four
    /// keys. This class does no parsing; callers map each failure to the matching property.
    /// </summary>
    public static string CustomCfg_ErrEmptyJson => Loc.GetString("CustomCfg_ErrEmptyJson");
    public static string CustomCfg_ErrRootNotObject => Loc.GetString("CustomCfg_ErrRootNotObject");
    public static string CustomCfg_ErrInvalidJson => Loc.GetString("CustomCfg_ErrInvalidJson");
    public static string CustomCfg_ErrFileMissingOrEmpty => Loc.GetString("CustomCfg_ErrFileMissingOrEmpty");
    /// <summary>
    /// The core-missing and check-timeout texts end the CustomCfg_ group.
    /// </summary>
    public static string CustomCfg_CoreMissingError => Loc.GetString("CustomCfg_CoreMissingError");
    public static string CustomCfg_CheckTimeout => Loc.GetString("CustomCfg_CheckTimeout");
    /// <summary>
    /// Shoes_Reason keys hold one text per reason. The Transport and Protocol ones end in Fmt and
    /// are returned with placeholders unfilled. Another reason key, Shoes_ReasonAutoSelect, sits
    /// further down and is read the same way.
    /// </summary>
    public static string Shoes_ReasonNotInstalled => Loc.GetString("Shoes_ReasonNotInstalled");
    public static string Shoes_ReasonTunMode => Loc.GetString("Shoes_ReasonTunMode");
    public static string Shoes_ReasonTailscale => Loc.GetString("Shoes_ReasonTailscale");
    public static string Shoes_ReasonUnsupportedNode => Loc.GetString("Shoes_ReasonUnsupportedNode");
    public static string Shoes_ReasonCustomConfig => Loc.GetString("Shoes_ReasonCustomConfig");
    public static string Shoes_ReasonShadowTls => Loc.GetString("Shoes_ReasonShadowTls");
    public static string Shoes_ReasonProxyChain => Loc.GetString("Shoes_ReasonProxyChain");
    public static string Shoes_ReasonMultiNodeRule => Loc.GetString("Shoes_ReasonMultiNodeRule");
    public static string Shoes_ReasonTransportFmt => Loc.GetString("Shoes_ReasonTransportFmt");
    public static string Shoes_ReasonProtocolFmt => Loc.GetString("Shoes_ReasonProtocolFmt");
    public static string Shoes_ReasonPrecheckFallback => Loc.GetString("Shoes_ReasonPrecheckFallback");
    /// <summary>
    /// The fallback log, dashboard suffix and engine-switched texts are Fmt keys, so values are
    /// substituted by the caller.
    /// </summary>
    public static string Shoes_FallbackLogFmt => Loc.GetString("Shoes_FallbackLogFmt");
    public static string Shoes_DashboardFallbackSuffixFmt => Loc.GetString("Shoes_DashboardFallbackSuffixFmt");
    public static string Shoes_EngineSwitchedRestartFmt => Loc.GetString("Shoes_EngineSwitchedRestartFmt");
    /// <summary>
    /// Settings texts for the second core: titles, version format, replace tooltips, download
    /// prompt, up-to-date, release-not-found and update confirmation. Each is its own lookup,
    /// separate from the similar keys above.
    /// </summary>
    public static string Settings_CoreTitleText => Loc.GetString("Settings_CoreTitleText");
    public static string Settings_ShoesCoreTitle => Loc.GetString("Settings_ShoesCoreTitle");
    public static string Settings_ShoesCoreVerFmt => Loc.GetString("Settings_ShoesCoreVerFmt");
    public static string Settings_ReplaceSingboxTooltip => Loc.GetString("Settings_ReplaceSingboxTooltip");
    public static string Settings_ReplaceShoesTooltip => Loc.GetString("Settings_ReplaceShoesTooltip");
    public static string Settings_DownloadShoesBtnText => Loc.GetString("Settings_DownloadShoesBtnText");
    public static string Settings_ShoesDownloadPromptTitle => Loc.GetString("Settings_ShoesDownloadPromptTitle");
    public static string Settings_ShoesDownloadPromptMsg => Loc.GetString("Settings_ShoesDownloadPromptMsg");
    public static string Settings_ShoesDownloadNowBtn => Loc.GetString("Settings_ShoesDownloadNowBtn");
    public static string Settings_ShoesPickLocalBtn => Loc.GetString("Settings_ShoesPickLocalBtn");
    public static string Settings_ShoesUpToDateFmt => Loc.GetString("Settings_ShoesUpToDateFmt");
    public static string Settings_ShoesReleaseNotFoundMsg => Loc.GetString("Settings_ShoesReleaseNotFoundMsg");
    public static string Settings_ShoesConfirmUpdateFmt => Loc.GetString("Settings_ShoesConfirmUpdateFmt");
    /// <summary>
    /// The updating, done, select, invalid and replace-OK texts mirror the earlier core keys but
    /// read different entries.
    /// </summary>
    public static string Settings_UpdatingShoesTitle => Loc.GetString("Settings_UpdatingShoesTitle");
    public static string Settings_ShoesUpdateDoneFmt => Loc.GetString("Settings_ShoesUpdateDoneFmt");
    public static string Settings_SelectShoesTitle => Loc.GetString("Settings_SelectShoesTitle");
    public static string Settings_InvalidShoesTitle => Loc.GetString("Settings_InvalidShoesTitle");
    public static string Settings_InvalidShoesFmt => Loc.GetString("Settings_InvalidShoesFmt");
    public static string Settings_ShoesReplaceOkFmt => Loc.GetString("Settings_ShoesReplaceOkFmt");
    /// <summary>
    /// The running-apps texts cover label, loading, empty and no-match. The no-match one ends in
    /// Fmt, so any filter text is inserted by the caller.
    /// </summary>
    public static string AddRule_RunningAppsLabel => Loc.GetString("AddRule_RunningAppsLabel");
    public static string AddRule_RunningAppsLoading => Loc.GetString("AddRule_RunningAppsLoading");
    public static string AddRule_RunningAppsEmpty => Loc.GetString("AddRule_RunningAppsEmpty");
    public static string AddRule_RunningAppsNoMatchFmt => Loc.GetString("AddRule_RunningAppsNoMatchFmt");
    /// <summary>
    /// The excluded-count format and the restore button are separate Servers_ keys.
    /// </summary>
    public static string Servers_SubExcludedCountFmt => Loc.GetString("Servers_SubExcludedCountFmt");
    public static string Servers_SubRestoreExcludedBtn => Loc.GetString("Servers_SubRestoreExcludedBtn");
    /// <summary>
    /// Dashboard proxy texts: the disabled and changed messages are distinct keys, and the changed
    /// message is a format text.
    /// </summary>
    public static string Dashboard_ProxyTamperedTitle => Loc.GetString("Dashboard_ProxyTamperedTitle");
    public static string Dashboard_ProxyDisabledMsg => Loc.GetString("Dashboard_ProxyDisabledMsg");
    public static string Dashboard_ProxyChangedMsgFmt => Loc.GetString("Dashboard_ProxyChangedMsgFmt");
    public static string Dashboard_ProxyRetakeBtn => Loc.GetString("Dashboard_ProxyRetakeBtn");
    /// <summary>
    /// The main-window update-ready title (Fmt) and message are fetched separately.
    /// </summary>
    public static string MainWindow_UpdateReadyTitleFmt => Loc.GetString("MainWindow_UpdateReadyTitleFmt");
    public static string MainWindow_UpdateReadyMsg => Loc.GetString("MainWindow_UpdateReadyMsg");
    /// <summary>
    /// The downloading button format is a single raw text.
    /// </summary>
    public static string Settings_AppDownloadingBtnFmt => Loc.GetString("Settings_AppDownloadingBtnFmt");
    /// <summary>
    /// Declared apart from the other Shoes_Reason keys yet read the same way. Grouping in the file
    /// has no effect on lookup.
    /// </summary>
    public static string Shoes_ReasonAutoSelect => Loc.GetString("Shoes_ReasonAutoSelect");
    /// <summary>
    /// The tray-panel status texts for normal, stopped, starting and switching are four keys, plus
    /// a short tampered label.
    /// </summary>
    public static string TrayPanel_StatusNormal => Loc.GetString("TrayPanel_StatusNormal");
    public static string TrayPanel_StatusStopped => Loc.GetString("TrayPanel_StatusStopped");
    public static string TrayPanel_StatusStarting => Loc.GetString("TrayPanel_StatusStarting");
    public static string TrayPanel_StatusSwitching => Loc.GetString("TrayPanel_StatusSwitching");
    public static string TrayPanel_ProxyTamperedShort => Loc.GetString("TrayPanel_ProxyTamperedShort");
    /// <summary>
    /// The update texts walk through ready, available, downloading, installing, restarting and
    /// failed, plus buttons and tips. The caller chooses which state's property to read; no state
    /// is tracked here.
    /// </summary>
    public static string TrayPanel_UpdateReadyFmt => Loc.GetString("TrayPanel_UpdateReadyFmt");
    public static string TrayPanel_UpdateAvailFmt => Loc.GetString("TrayPanel_UpdateAvailFmt");
    public static string TrayPanel_UpdateStartBtn => Loc.GetString("TrayPanel_UpdateStartBtn");
    public static string TrayPanel_UpdateDownloadingFmt => Loc.GetString("TrayPanel_UpdateDownloadingFmt");
    public static string TrayPanel_UpdateInstalling => Loc.GetString("TrayPanel_UpdateInstalling");
    public static string TrayPanel_UpdateRestarting => Loc.GetString("TrayPanel_UpdateRestarting");
    public static string TrayPanel_UpdateFailed => Loc.GetString("TrayPanel_UpdateFailed");
    public static string TrayPanel_UpdateRetryBtn => Loc.GetString("TrayPanel_UpdateRetryBtn");
    public static string TrayPanel_UpdateInstallTip => Loc.GetString("TrayPanel_UpdateInstallTip");
    public static string TrayPanel_UpdateRestartTip => Loc.GetString("TrayPanel_UpdateRestartTip");
    public static string TrayPanel_UpdateNotesTip => Loc.GetString("TrayPanel_UpdateNotesTip");
    /// <summary>
    /// The today format, node header and ping labels: TrayPanel_PingBtn and TrayPanel_Pinging are
    /// the idle and busy texts of one control.
    /// </summary>
    public static string TrayPanel_TodayFmt => Loc.GetString("TrayPanel_TodayFmt");
    public static string TrayPanel_NodesHeader => Loc.GetString("TrayPanel_NodesHeader");
    public static string TrayPanel_PingBtn => Loc.GetString("TrayPanel_PingBtn");
    public static string TrayPanel_Pinging => Loc.GetString("TrayPanel_Pinging");
    /// <summary>
    /// The auto entry's title and subtitle, the current badge, the all-nodes label, the node-count
    /// format and the empty text follow.
    /// </summary>
    public static string TrayPanel_AutoTitle => Loc.GetString("TrayPanel_AutoTitle");
    public static string TrayPanel_AutoSubtitle => Loc.GetString("TrayPanel_AutoSubtitle");
    public static string TrayPanel_CurrentBadge => Loc.GetString("TrayPanel_CurrentBadge");
    public static string TrayPanel_AllNodes => Loc.GetString("TrayPanel_AllNodes");
    public static string TrayPanel_NodeCountFmt => Loc.GetString("TrayPanel_NodeCountFmt");
    public static string TrayPanel_EmptyNodes => Loc.GetString("TrayPanel_EmptyNodes");
    /// <summary>
    /// The mode label and the short names for rule, global and direct modes are separate from the
    /// RouteMode_ texts above, so each set can be worded differently.
    /// </summary>
    public static string TrayPanel_ModeLabel => Loc.GetString("TrayPanel_ModeLabel");
    public static string TrayPanel_ModeRuleShort => Loc.GetString("TrayPanel_ModeRuleShort");
    public static string TrayPanel_ModeGlobalShort => Loc.GetString("TrayPanel_ModeGlobalShort");
    public static string TrayPanel_ModeDirectShort => Loc.GetString("TrayPanel_ModeDirectShort");
    /// <summary>
    /// RouteSim_ keys cover the header, the input placeholder, and the matched-rule and DNS
    /// formats.
    /// </summary>
    public static string RouteSim_HeaderTitle => Loc.GetString("RouteSim_HeaderTitle");
    public static string RouteSim_InputPlaceholder => Loc.GetString("RouteSim_InputPlaceholder");
    public static string RouteSim_MatchedRuleFmt => Loc.GetString("RouteSim_MatchedRuleFmt");
    public static string RouteSim_DnsFmt => Loc.GetString("RouteSim_DnsFmt");
    /// <summary>
    /// Each simulated rule outcome has its own key. This class evaluates no rule; it only returns
    /// the text for whichever outcome the caller names.
    /// </summary>
    public static string RouteSim_RuleGlobalMode => Loc.GetString("RouteSim_RuleGlobalMode");
    public static string RouteSim_RuleDirectMode => Loc.GetString("RouteSim_RuleDirectMode");
    public static string RouteSim_RulePrivateIp => Loc.GetString("RouteSim_RulePrivateIp");
    public static string RouteSim_RuleTailscale => Loc.GetString("RouteSim_RuleTailscale");
    public static string RouteSim_RuleIntranet => Loc.GetString("RouteSim_RuleIntranet");
    public static string RouteSim_RuleAdBlock => Loc.GetString("RouteSim_RuleAdBlock");
    public static string RouteSim_RuleGoogleCn => Loc.GetString("RouteSim_RuleGoogleCn");
    public static string RouteSim_RuleChinaDirect => Loc.GetString("RouteSim_RuleChinaDirect");
    public static string RouteSim_RuleFinalProxy => Loc.GetString("RouteSim_RuleFinalProxy");
    /// <summary>
    /// The DNS outcome texts cover local and remote formats, blocked, and skipped for direct. The
    /// caller decides which applies.
    /// </summary>
    public static string RouteSim_DnsLocalFmt => Loc.GetString("RouteSim_DnsLocalFmt");
    public static string RouteSim_DnsRemoteFmt => Loc.GetString("RouteSim_DnsRemoteFmt");
    public static string RouteSim_DnsBlocked => Loc.GetString("RouteSim_DnsBlocked");
    public static string RouteSim_DnsDirectSkipped => Loc.GetString("RouteSim_DnsDirectSkipped");
    /// <summary>
    /// Plugins_Config keys serve the configuration dialog: tip, title format, description, empty
    /// hint, add button, placeholders, auto-detected note and save results.
    /// </summary>
    public static string Plugins_ConfigTip => Loc.GetString("Plugins_ConfigTip");
    public static string Plugins_ConfigDialogTitleFmt => Loc.GetString("Plugins_ConfigDialogTitleFmt");
    public static string Plugins_ConfigDesc => Loc.GetString("Plugins_ConfigDesc");
    public static string Plugins_ConfigEmptyHint => Loc.GetString("Plugins_ConfigEmptyHint");
    public static string Plugins_ConfigAddParamBtn => Loc.GetString("Plugins_ConfigAddParamBtn");
    public static string Plugins_ConfigKeyPlaceholder => Loc.GetString("Plugins_ConfigKeyPlaceholder");
    public static string Plugins_ConfigValuePlaceholder => Loc.GetString("Plugins_ConfigValuePlaceholder");
    public static string Plugins_ConfigAutoDetected => Loc.GetString("Plugins_ConfigAutoDetected");
    public static string Plugins_ConfigSavedTitle => Loc.GetString("Plugins_ConfigSavedTitle");
    /// <summary>
    /// The last entry follows the same pattern as all the others: one literal, one call, no
    /// caching.
    /// </summary>
    public static string Plugins_ConfigSavedFmt => Loc.GetString("Plugins_ConfigSavedFmt");
}

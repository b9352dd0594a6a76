namespace Obvilia.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obvilia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string a1dac {
            get {
                return ResourceManager.GetString("a1dac", resourceCulture);
            }
        }
        
        internal static string a1dad {
            get {
                return ResourceManager.GetString("a1dad", resourceCulture);
            }
        }
        
        internal static string a1dae {
            get {
                return ResourceManager.GetString("a1dae", resourceCulture);
            }
        }
        
        internal static string a1daf {
            get {
                return ResourceManager.GetString("a1daf", resourceCulture);
            }
        }
        
        internal static string a1dmc {
            get {
                return ResourceManager.GetString("a1dmc", resourceCulture);
            }
        }
        
        internal static string aboutBoxAbout {
            get {
                return ResourceManager.GetString("aboutBoxAbout", resourceCulture);
            }
        }
        
        internal static string aboutBoxVersion {
            get {
                return ResourceManager.GetString("aboutBoxVersion", resourceCulture);
            }
        }
        
        internal static string addSubMission {
            get {
                return ResourceManager.GetString("addSubMission", resourceCulture);
            }
        }
        
        internal static string btnCurrMonthMission {
            get {
                return ResourceManager.GetString("btnCurrMonthMission", resourceCulture);
            }
        }
        
        internal static string btnCurrWeekMission {
            get {
                return ResourceManager.GetString("btnCurrWeekMission", resourceCulture);
            }
        }
        
        internal static string btnDel {
            get {
                return ResourceManager.GetString("btnDel", resourceCulture);
            }
        }
        
        internal static string btnEndPage {
            get {
                return ResourceManager.GetString("btnEndPage", resourceCulture);
            }
        }
        
        internal static string btnLastPage {
            get {
                return ResourceManager.GetString("btnLastPage", resourceCulture);
            }
        }
        
        internal static string btnNextPage {
            get {
                return ResourceManager.GetString("btnNextPage", resourceCulture);
            }
        }
        
        internal static string btnReload {
            get {
                return ResourceManager.GetString("btnReload", resourceCulture);
            }
        }
        
        internal static string btnSave {
            get {
                return ResourceManager.GetString("btnSave", resourceCulture);
            }
        }
        
        internal static string cbxSelectOptionAll {
            get {
                return ResourceManager.GetString("cbxSelectOptionAll", resourceCulture);
            }
        }
        
        internal static string colStartTime {
            get {
                return ResourceManager.GetString("colStartTime", resourceCulture);
            }
        }
        
        internal static string deadline {
            get {
                return ResourceManager.GetString("deadline", resourceCulture);
            }
        }
        
        internal static string defaultPri1 {
            get {
                return ResourceManager.GetString("defaultPri1", resourceCulture);
            }
        }
        
        internal static string defaultPri2 {
            get {
                return ResourceManager.GetString("defaultPri2", resourceCulture);
            }
        }
        
        internal static string defaultPri4 {
            get {
                return ResourceManager.GetString("defaultPri4", resourceCulture);
            }
        }
        
        internal static string defaultState2 {
            get {
                return ResourceManager.GetString("defaultState2", resourceCulture);
            }
        }
        
        internal static string defaultType1 {
            get {
                return ResourceManager.GetString("defaultType1", resourceCulture);
            }
        }
        
        internal static string defaultType2 {
            get {
                return ResourceManager.GetString("defaultType2", resourceCulture);
            }
        }
        
        internal static string defaultType3 {
            get {
                return ResourceManager.GetString("defaultType3", resourceCulture);
            }
        }
        
        internal static string defaultType4 {
            get {
                return ResourceManager.GetString("defaultType4", resourceCulture);
            }
        }
        
        internal static string defaultType5 {
            get {
                return ResourceManager.GetString("defaultType5", resourceCulture);
            }
        }
        
        internal static string eachMonth1 {
            get {
                return ResourceManager.GetString("eachMonth1", resourceCulture);
            }
        }
        
        internal static string eachMonth2 {
            get {
                return ResourceManager.GetString("eachMonth2", resourceCulture);
            }
        }
        
        internal static string eachMonth3 {
            get {
                return ResourceManager.GetString("eachMonth3", resourceCulture);
            }
        }
        
        internal static string eachMonth4 {
            get {
                return ResourceManager.GetString("eachMonth4", resourceCulture);
            }
        }
        
        internal static string eachMonth5 {
            get {
                return ResourceManager.GetString("eachMonth5", resourceCulture);
            }
        }
        
        internal static string eachWeek {
            get {
                return ResourceManager.GetString("eachWeek", resourceCulture);
            }
        }
        
        internal static string emailAuthorized {
            get {
                return ResourceManager.GetString("emailAuthorized", resourceCulture);
            }
        }
        
        internal static string emailNotAuthorized {
            get {
                return ResourceManager.GetString("emailNotAuthorized", resourceCulture);
            }
        }
        
        internal static string emailPwd {
            get {
                return ResourceManager.GetString("emailPwd", resourceCulture);
            }
        }
        
        internal static string emergencyName {
            get {
                return ResourceManager.GetString("emergencyName", resourceCulture);
            }
        }
        
        internal static string helpFile {
            get {
                return ResourceManager.GetString("helpFile", resourceCulture);
            }
        }
        
        internal static string helpHTM {
            get {
                return ResourceManager.GetString("helpHTM", resourceCulture);
            }
        }
        
        internal static string helpStartLink {
            get {
                return ResourceManager.GetString("helpStartLink", resourceCulture);
            }
        }
        
        internal static string listHangName {
            get {
                return ResourceManager.GetString("listHangName", resourceCulture);
            }
        }
        
        internal static string listMonthName {
            get {
                return ResourceManager.GetString("listMonthName", resourceCulture);
            }
        }
        
        internal static string listName {
            get {
                return ResourceManager.GetString("listName", resourceCulture);
            }
        }
        
        internal static string listSearchResultName {
            get {
                return ResourceManager.GetString("listSearchResultName", resourceCulture);
            }
        }
        
        internal static string listWeekName {
            get {
                return ResourceManager.GetString("listWeekName", resourceCulture);
            }
        }
        
        internal static string mbxAlreadyRunning {
            get {
                return ResourceManager.GetString("mbxAlreadyRunning", resourceCulture);
            }
        }
        
        internal static string mbxBlankTitle {
            get {
                return ResourceManager.GetString("mbxBlankTitle", resourceCulture);
            }
        }
        
        internal static string mbxCancelAllSons_Confirm {
            get {
                return ResourceManager.GetString("mbxCancelAllSons_Confirm", resourceCulture);
            }
        }
        
        internal static string mbxCancelAllSons_Tip {
            get {
                return ResourceManager.GetString("mbxCancelAllSons_Tip", resourceCulture);
            }
        }
        
        internal static string mbxCancelPwd {
            get {
                return ResourceManager.GetString("mbxCancelPwd", resourceCulture);
            }
        }
        
        internal static string mbxClickToAdd {
            get {
                return ResourceManager.GetString("mbxClickToAdd", resourceCulture);
            }
        }
        
        internal static string mbxConfigDuplicatePri {
            get {
                return ResourceManager.GetString("mbxConfigDuplicatePri", resourceCulture);
            }
        }
        
        internal static string mbxConfigDuplicateState {
            get {
                return ResourceManager.GetString("mbxConfigDuplicateState", resourceCulture);
            }
        }
        
        internal static string mbxConfigDuplicateType {
            get {
                return ResourceManager.GetString("mbxConfigDuplicateType", resourceCulture);
            }
        }
        
        internal static string mbxConfigEmptyQuickMissionTitle {
            get {
                return ResourceManager.GetString("mbxConfigEmptyQuickMissionTitle", resourceCulture);
            }
        }
        
        internal static string mbxConfigEmptyRepeatMissionTitle {
            get {
                return ResourceManager.GetString("mbxConfigEmptyRepeatMissionTitle", resourceCulture);
            }
        }
        
        internal static string mbxDelMission {
            get {
                return ResourceManager.GetString("mbxDelMission", resourceCulture);
            }
        }
        
        internal static string mbxDuplicatePriority {
            get {
                return ResourceManager.GetString("mbxDuplicatePriority", resourceCulture);
            }
        }
        
        internal static string mbxDuplicateState {
            get {
                return ResourceManager.GetString("mbxDuplicateState", resourceCulture);
            }
        }
        
        internal static string mbxDuplicateType {
            get {
                return ResourceManager.GetString("mbxDuplicateType", resourceCulture);
            }
        }
        
        internal static string mbxErrorFileFormat {
            get {
                return ResourceManager.GetString("mbxErrorFileFormat", resourceCulture);
            }
        }
        
        internal static string mbxExportFail {
            get {
                return ResourceManager.GetString("mbxExportFail", resourceCulture);
            }
        }
        
        internal static string mbxExportSucc1 {
            get {
                return ResourceManager.GetString("mbxExportSucc1", resourceCulture);
            }
        }
        
        internal static string mbxExportSucc2 {
            get {
                return ResourceManager.GetString("mbxExportSucc2", resourceCulture);
            }
        }
        
        internal static string mbxFailExportAll {
            get {
                return ResourceManager.GetString("mbxFailExportAll", resourceCulture);
            }
        }
        
        internal static string mbxFailExportConfig {
            get {
                return ResourceManager.GetString("mbxFailExportConfig", resourceCulture);
            }
        }
        
        internal static string mbxFailExportData {
            get {
                return ResourceManager.GetString("mbxFailExportData", resourceCulture);
            }
        }
        
        internal static string mbxFailImport {
            get {
                return ResourceManager.GetString("mbxFailImport", resourceCulture);
            }
        }
        
        internal static string mbxFinishAllSons_Confirm {
            get {
                return ResourceManager.GetString("mbxFinishAllSons_Confirm", resourceCulture);
            }
        }
        
        internal static string mbxFinishAllSons_Tip {
            get {
                return ResourceManager.GetString("mbxFinishAllSons_Tip", resourceCulture);
            }
        }
        
        internal static string mbxIllegalOldPwd {
            get {
                return ResourceManager.GetString("mbxIllegalOldPwd", resourceCulture);
            }
        }
        
        internal static string mbxIllegalSortOption {
            get {
                return ResourceManager.GetString("mbxIllegalSortOption", resourceCulture);
            }
        }
        
        internal static string mbxLaterDeadline {
            get {
                return ResourceManager.GetString("mbxLaterDeadline", resourceCulture);
            }
        }
        
        internal static string mbxLowFramework {
            get {
                return ResourceManager.GetString("mbxLowFramework", resourceCulture);
            }
        }
        
        internal static string mbxMachineCodeCopied {
            get {
                return ResourceManager.GetString("mbxMachineCodeCopied", resourceCulture);
            }
        }
        
        internal static string mbxMainMissionLoadFail {
            get {
                return ResourceManager.GetString("mbxMainMissionLoadFail", resourceCulture);
            }
        }
        
        internal static string mbxNoConfirmPassword {
            get {
                return ResourceManager.GetString("mbxNoConfirmPassword", resourceCulture);
            }
        }
        
        internal static string mbxNoEmailClient {
            get {
                return ResourceManager.GetString("mbxNoEmailClient", resourceCulture);
            }
        }
        
        internal static string mbxNoNewPassword {
            get {
                return ResourceManager.GetString("mbxNoNewPassword", resourceCulture);
            }
        }
        
        internal static string mbxNoPrinter {
            get {
                return ResourceManager.GetString("mbxNoPrinter", resourceCulture);
            }
        }
        
        internal static string mbxNoPwdAnswer {
            get {
                return ResourceManager.GetString("mbxNoPwdAnswer", resourceCulture);
            }
        }
        
        internal static string mbxNoPwdEmail {
            get {
                return ResourceManager.GetString("mbxNoPwdEmail", resourceCulture);
            }
        }
        
        internal static string mbxNoPwdQuestion {
            get {
                return ResourceManager.GetString("mbxNoPwdQuestion", resourceCulture);
            }
        }
        
        internal static string mbxNullSearchResult {
            get {
                return ResourceManager.GetString("mbxNullSearchResult", resourceCulture);
            }
        }
        
        internal static string mbxPrintFail {
            get {
                return ResourceManager.GetString("mbxPrintFail", resourceCulture);
            }
        }
        
        internal static string mbxPwdInconsistent {
            get {
                return ResourceManager.GetString("mbxPwdInconsistent", resourceCulture);
            }
        }
        
        internal static string mbxRepeatMissionChanged1 {
            get {
                return ResourceManager.GetString("mbxRepeatMissionChanged1", resourceCulture);
            }
        }
        
        internal static string mbxRepeatMissionChanged2 {
            get {
                return ResourceManager.GetString("mbxRepeatMissionChanged2", resourceCulture);
            }
        }
        
        internal static string mbxRepeatMissionUnSpecified {
            get {
                return ResourceManager.GetString("mbxRepeatMissionUnSpecified", resourceCulture);
            }
        }
        
        internal static string mbxReservedWordsChanging {
            get {
                return ResourceManager.GetString("mbxReservedWordsChanging", resourceCulture);
            }
        }
        
        internal static string mbxReservedWordsDeleting {
            get {
                return ResourceManager.GetString("mbxReservedWordsDeleting", resourceCulture);
            }
        }
        
        internal static string mbxRestoreSettings {
            get {
                return ResourceManager.GetString("mbxRestoreSettings", resourceCulture);
            }
        }
        
        internal static string mbxRestoreSettingSucc {
            get {
                return ResourceManager.GetString("mbxRestoreSettingSucc", resourceCulture);
            }
        }
        
        internal static string mbxSearchResult1 {
            get {
                return ResourceManager.GetString("mbxSearchResult1", resourceCulture);
            }
        }
        
        internal static string mbxSearchResult2 {
            get {
                return ResourceManager.GetString("mbxSearchResult2", resourceCulture);
            }
        }
        
        internal static string mbxSelectMonthRepeatMission {
            get {
                return ResourceManager.GetString("mbxSelectMonthRepeatMission", resourceCulture);
            }
        }
        
        internal static string mbxSetAutoStartFail {
            get {
                return ResourceManager.GetString("mbxSetAutoStartFail", resourceCulture);
            }
        }
        
        internal static string mbxSetSucceed {
            get {
                return ResourceManager.GetString("mbxSetSucceed", resourceCulture);
            }
        }
        
        internal static string mbxSonUnfinished {
            get {
                return ResourceManager.GetString("mbxSonUnfinished", resourceCulture);
            }
        }
        
        internal static string mbxStateError {
            get {
                return ResourceManager.GetString("mbxStateError", resourceCulture);
            }
        }
        
        internal static string mbxSubMissionForbidden {
            get {
                return ResourceManager.GetString("mbxSubMissionForbidden", resourceCulture);
            }
        }
        
        internal static string mbxSuccExportAll {
            get {
                return ResourceManager.GetString("mbxSuccExportAll", resourceCulture);
            }
        }
        
        internal static string mbxSuccExportConfig {
            get {
                return ResourceManager.GetString("mbxSuccExportConfig", resourceCulture);
            }
        }
        
        internal static string mbxSuccExportData {
            get {
                return ResourceManager.GetString("mbxSuccExportData", resourceCulture);
            }
        }
        
        internal static string mbxSuccImportAll {
            get {
                return ResourceManager.GetString("mbxSuccImportAll", resourceCulture);
            }
        }
        
        internal static string mbxSuccImportConfig {
            get {
                return ResourceManager.GetString("mbxSuccImportConfig", resourceCulture);
            }
        }
        
        internal static string mbxSuccImportData {
            get {
                return ResourceManager.GetString("mbxSuccImportData", resourceCulture);
            }
        }
        
        internal static string mbxSuggestions {
            get {
                return ResourceManager.GetString("mbxSuggestions", resourceCulture);
            }
        }
        
        internal static string mbxUnExpectedError {
            get {
                return ResourceManager.GetString("mbxUnExpectedError", resourceCulture);
            }
        }
        
        internal static string mbxWrongPwd {
            get {
                return ResourceManager.GetString("mbxWrongPwd", resourceCulture);
            }
        }
        
        internal static string mbxWrongQuickMissionPri {
            get {
                return ResourceManager.GetString("mbxWrongQuickMissionPri", resourceCulture);
            }
        }
        
        internal static string mbxWrongQuickMissionType {
            get {
                return ResourceManager.GetString("mbxWrongQuickMissionType", resourceCulture);
            }
        }
        
        internal static string missionDeadline {
            get {
                return ResourceManager.GetString("missionDeadline", resourceCulture);
            }
        }
        
        internal static string missionMemoName {
            get {
                return ResourceManager.GetString("missionMemoName", resourceCulture);
            }
        }
        
        internal static string missionModify {
            get {
                return ResourceManager.GetString("missionModify", resourceCulture);
            }
        }
        
        internal static string missionPri {
            get {
                return ResourceManager.GetString("missionPri", resourceCulture);
            }
        }
        
        internal static string missionPriName {
            get {
                return ResourceManager.GetString("missionPriName", resourceCulture);
            }
        }
        
        internal static string missionPriValue {
            get {
                return ResourceManager.GetString("missionPriValue", resourceCulture);
            }
        }
        
        internal static string missionSort {
            get {
                return ResourceManager.GetString("missionSort", resourceCulture);
            }
        }
        
        internal static string missionState {
            get {
                return ResourceManager.GetString("missionState", resourceCulture);
            }
        }
        
        internal static string missionStateName {
            get {
                return ResourceManager.GetString("missionStateName", resourceCulture);
            }
        }
        
        internal static string missionTitle {
            get {
                return ResourceManager.GetString("missionTitle", resourceCulture);
            }
        }
        
        internal static string missionTitleName {
            get {
                return ResourceManager.GetString("missionTitleName", resourceCulture);
            }
        }
        
        internal static string missionType {
            get {
                return ResourceManager.GetString("missionType", resourceCulture);
            }
        }
        
        internal static string missionTypeName {
            get {
                return ResourceManager.GetString("missionTypeName", resourceCulture);
            }
        }
        
        internal static string modifyMission {
            get {
                return ResourceManager.GetString("modifyMission", resourceCulture);
            }
        }
        
        internal static string msgExporting {
            get {
                return ResourceManager.GetString("msgExporting", resourceCulture);
            }
        }
        
        internal static string msgItems {
            get {
                return ResourceManager.GetString("msgItems", resourceCulture);
            }
        }
        
        internal static string msgMissionToDo {
            get {
                return ResourceManager.GetString("msgMissionToDo", resourceCulture);
            }
        }
        
        internal static string msgReloading {
            get {
                return ResourceManager.GetString("msgReloading", resourceCulture);
            }
        }
        
        internal static string msgStatNoResult {
            get {
                return ResourceManager.GetString("msgStatNoResult", resourceCulture);
            }
        }
        
        internal static string newPanTitle {
            get {
                return ResourceManager.GetString("newPanTitle", resourceCulture);
            }
        }
        
        internal static string nullHelpItemMatch {
            get {
                return ResourceManager.GetString("nullHelpItemMatch", resourceCulture);
            }
        }
        
        internal static string page {
            get {
                return ResourceManager.GetString("page", resourceCulture);
            }
        }
        
        internal static string priCommon {
            get {
                return ResourceManager.GetString("priCommon", resourceCulture);
            }
        }
        
        internal static string priName {
            get {
                return ResourceManager.GetString("priName", resourceCulture);
            }
        }
        
        internal static string priority {
            get {
                return ResourceManager.GetString("priority", resourceCulture);
            }
        }
        
        internal static string pwdDisplay {
            get {
                return ResourceManager.GetString("pwdDisplay", resourceCulture);
            }
        }
        
        internal static string repeatCondition {
            get {
                return ResourceManager.GetString("repeatCondition", resourceCulture);
            }
        }
        
        internal static string rtfExportEncoding {
            get {
                return ResourceManager.GetString("rtfExportEncoding", resourceCulture);
            }
        }
        
        internal static string selfDesignCondition {
            get {
                return ResourceManager.GetString("selfDesignCondition", resourceCulture);
            }
        }
        
        internal static string state {
            get {
                return ResourceManager.GetString("state", resourceCulture);
            }
        }
        
        internal static string stateAssigned {
            get {
                return ResourceManager.GetString("stateAssigned", resourceCulture);
            }
        }
        
        internal static string stateCancel {
            get {
                return ResourceManager.GetString("stateCancel", resourceCulture);
            }
        }
        
        internal static string stateDealing {
            get {
                return ResourceManager.GetString("stateDealing", resourceCulture);
            }
        }
        
        internal static string stateFinished {
            get {
                return ResourceManager.GetString("stateFinished", resourceCulture);
            }
        }
        
        internal static string stateName {
            get {
                return ResourceManager.GetString("stateName", resourceCulture);
            }
        }
        
        internal static string stateUnfinished {
            get {
                return ResourceManager.GetString("stateUnfinished", resourceCulture);
            }
        }
        
        internal static string subMission {
            get {
                return ResourceManager.GetString("subMission", resourceCulture);
            }
        }
        
        internal static string tabPageMonth {
            get {
                return ResourceManager.GetString("tabPageMonth", resourceCulture);
            }
        }
        
        internal static string tabPageWeek {
            get {
                return ResourceManager.GetString("tabPageWeek", resourceCulture);
            }
        }
        
        internal static string testMemo {
            get {
                return ResourceManager.GetString("testMemo", resourceCulture);
            }
        }
        
        internal static string testPri {
            get {
                return ResourceManager.GetString("testPri", resourceCulture);
            }
        }
        
        internal static string testState {
            get {
                return ResourceManager.GetString("testState", resourceCulture);
            }
        }
        
        internal static string testState2 {
            get {
                return ResourceManager.GetString("testState2", resourceCulture);
            }
        }
        
        internal static string testTitle {
            get {
                return ResourceManager.GetString("testTitle", resourceCulture);
            }
        }
        
        internal static string testTitleMain {
            get {
                return ResourceManager.GetString("testTitleMain", resourceCulture);
            }
        }
        
        internal static string testTitleSub {
            get {
                return ResourceManager.GetString("testTitleSub", resourceCulture);
            }
        }
        
        internal static string testType {
            get {
                return ResourceManager.GetString("testType", resourceCulture);
            }
        }
        
        internal static string tipAlertsTitle {
            get {
                return ResourceManager.GetString("tipAlertsTitle", resourceCulture);
            }
        }
        
        internal static string tipAlertTime {
            get {
                return ResourceManager.GetString("tipAlertTime", resourceCulture);
            }
        }
        
        internal static string tipCancel {
            get {
                return ResourceManager.GetString("tipCancel", resourceCulture);
            }
        }
        
        internal static string tipClickToHide {
            get {
                return ResourceManager.GetString("tipClickToHide", resourceCulture);
            }
        }
        
        internal static string tipClickToView {
            get {
                return ResourceManager.GetString("tipClickToView", resourceCulture);
            }
        }
        
        internal static string tipClose {
            get {
                return ResourceManager.GetString("tipClose", resourceCulture);
            }
        }
        
        internal static string tipDisplay {
            get {
                return ResourceManager.GetString("tipDisplay", resourceCulture);
            }
        }
        
        internal static string tipExportMemoTitle {
            get {
                return ResourceManager.GetString("tipExportMemoTitle", resourceCulture);
            }
        }
        
        internal static string tipGegBtn1 {
            get {
                return ResourceManager.GetString("tipGegBtn1", resourceCulture);
            }
        }
        
        internal static string tipGegBtn2 {
            get {
                return ResourceManager.GetString("tipGegBtn2", resourceCulture);
            }
        }
        
        internal static string tipGegDone {
            get {
                return ResourceManager.GetString("tipGegDone", resourceCulture);
            }
        }
        
        internal static string tipHide {
            get {
                return ResourceManager.GetString("tipHide", resourceCulture);
            }
        }
        
        internal static string tipImportanceButton {
            get {
                return ResourceManager.GetString("tipImportanceButton", resourceCulture);
            }
        }
        
        internal static string tipImportantTipRemind {
            get {
                return ResourceManager.GetString("tipImportantTipRemind", resourceCulture);
            }
        }
        
        internal static string tipLayerButton {
            get {
                return ResourceManager.GetString("tipLayerButton", resourceCulture);
            }
        }
        
        internal static string tipMiniNotesMore5Items {
            get {
                return ResourceManager.GetString("tipMiniNotesMore5Items", resourceCulture);
            }
        }
        
        internal static string tipMissionProperty {
            get {
                return ResourceManager.GetString("tipMissionProperty", resourceCulture);
            }
        }
        
        internal static string tipModifyButton {
            get {
                return ResourceManager.GetString("tipModifyButton", resourceCulture);
            }
        }
        
        internal static string tipModifyMission {
            get {
                return ResourceManager.GetString("tipModifyMission", resourceCulture);
            }
        }
        
        internal static string tipNone {
            get {
                return ResourceManager.GetString("tipNone", resourceCulture);
            }
        }
        
        internal static string tipNotPromptNexttime {
            get {
                return ResourceManager.GetString("tipNotPromptNexttime", resourceCulture);
            }
        }
        
        internal static string tipOtherItems {
            get {
                return ResourceManager.GetString("tipOtherItems", resourceCulture);
            }
        }
        
        internal static string tipPickup {
            get {
                return ResourceManager.GetString("tipPickup", resourceCulture);
            }
        }
        
        internal static string tipPrivacyPersonal {
            get {
                return ResourceManager.GetString("tipPrivacyPersonal", resourceCulture);
            }
        }
        
        internal static string tipPrivacyWork {
            get {
                return ResourceManager.GetString("tipPrivacyWork", resourceCulture);
            }
        }
        
        internal static string tipSave {
            get {
                return ResourceManager.GetString("tipSave", resourceCulture);
            }
        }
        
        internal static string tipShowMoreStat {
            get {
                return ResourceManager.GetString("tipShowMoreStat", resourceCulture);
            }
        }
        
        internal static string tipSubMission {
            get {
                return ResourceManager.GetString("tipSubMission", resourceCulture);
            }
        }
        
        internal static string tipSubMissionButton {
            get {
                return ResourceManager.GetString("tipSubMissionButton", resourceCulture);
            }
        }
        
        internal static string tipTiptitle {
            get {
                return ResourceManager.GetString("tipTiptitle", resourceCulture);
            }
        }
        
        internal static string tipUnfinishedItems {
            get {
                return ResourceManager.GetString("tipUnfinishedItems", resourceCulture);
            }
        }
        
        internal static string titleExportMonthList {
            get {
                return ResourceManager.GetString("titleExportMonthList", resourceCulture);
            }
        }
        
        internal static string titleExportWeekList {
            get {
                return ResourceManager.GetString("titleExportWeekList", resourceCulture);
            }
        }
        
        internal static string titleHangList {
            get {
                return ResourceManager.GetString("titleHangList", resourceCulture);
            }
        }
        
        internal static string titleMonthReport {
            get {
                return ResourceManager.GetString("titleMonthReport", resourceCulture);
            }
        }
        
        internal static string titleReg {
            get {
                return ResourceManager.GetString("titleReg", resourceCulture);
            }
        }
        
        internal static string titleSearchResultList {
            get {
                return ResourceManager.GetString("titleSearchResultList", resourceCulture);
            }
        }
        
        internal static string titleTrial {
            get {
                return ResourceManager.GetString("titleTrial", resourceCulture);
            }
        }
        
        internal static string titleWeekReport {
            get {
                return ResourceManager.GetString("titleWeekReport", resourceCulture);
            }
        }
        
        internal static string toolTipImportantPersonalTasks {
            get {
                return ResourceManager.GetString("toolTipImportantPersonalTasks", resourceCulture);
            }
        }
        
        internal static string toolTipImportantTasks {
            get {
                return ResourceManager.GetString("toolTipImportantTasks", resourceCulture);
            }
        }
        
        internal static string toolTipPersonalTasks {
            get {
                return ResourceManager.GetString("toolTipPersonalTasks", resourceCulture);
            }
        }
        
        internal static string toolTipWorks {
            get {
                return ResourceManager.GetString("toolTipWorks", resourceCulture);
            }
        }
        
        internal static string txtQMissionTitle {
            get {
                return ResourceManager.GetString("txtQMissionTitle", resourceCulture);
            }
        }
        
        internal static string txtQuickSearch {
            get {
                return ResourceManager.GetString("txtQuickSearch", resourceCulture);
            }
        }
        
        internal static string type {
            get {
                return ResourceManager.GetString("type", resourceCulture);
            }
        }
        
        internal static string typeName {
            get {
                return ResourceManager.GetString("typeName", resourceCulture);
            }
        }
        
        internal static string typeOther {
            get {
                return ResourceManager.GetString("typeOther", resourceCulture);
            }
        }
        
        internal static string updateDetailTxt {
            get {
                return ResourceManager.GetString("updateDetailTxt", resourceCulture);
            }
        }
        
        internal static string websiteBuy {
            get {
                return ResourceManager.GetString("websiteBuy", resourceCulture);
            }
        }
        
        internal static string websiteFramework {
            get {
                return ResourceManager.GetString("websiteFramework", resourceCulture);
            }
        }
        
        internal static string wrongPwd {
            get {
                return ResourceManager.GetString("wrongPwd", resourceCulture);
            }
        }
    }
}

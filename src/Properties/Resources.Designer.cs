namespace MK9_System_Manager.Properties {
    using System;
    
    
    /// <summary>
    ///   指定した型のローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MK9_System_Manager.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AANamed {
            get {
                return ResourceManager.GetString("AANamed", resourceCulture);
            }
        }
        
        public static string AASearch {
            get {
                return ResourceManager.GetString("AASearch", resourceCulture);
            }
        }
        
        public static string AlarmOccurrence {
            get {
                return ResourceManager.GetString("AlarmOccurrence", resourceCulture);
            }
        }
        
        public static string ALLatOnce {
            get {
                return ResourceManager.GetString("ALLatOnce", resourceCulture);
            }
        }
        
        public static string BatteryWarningSound {
            get {
                return ResourceManager.GetString("BatteryWarningSound", resourceCulture);
            }
        }
        
        public static string BlankInputMCIDMCName {
            get {
                return ResourceManager.GetString("BlankInputMCIDMCName", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap BlueCircle {
            get {
                object obj = ResourceManager.GetObject("BlueCircle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string BluetoothDisconnected {
            get {
                return ResourceManager.GetString("BluetoothDisconnected", resourceCulture);
            }
        }
        
        public static string BluetoothPairing {
            get {
                return ResourceManager.GetString("BluetoothPairing", resourceCulture);
            }
        }
        
        public static string BPIDLengthError {
            get {
                return ResourceManager.GetString("BPIDLengthError", resourceCulture);
            }
        }
        
        public static string BPReadError {
            get {
                return ResourceManager.GetString("BPReadError", resourceCulture);
            }
        }
        
        public static string BPSetting {
            get {
                return ResourceManager.GetString("BPSetting", resourceCulture);
            }
        }
        
        public static string BurstReceive {
            get {
                return ResourceManager.GetString("BurstReceive", resourceCulture);
            }
        }
        
        public static string BurstSend {
            get {
                return ResourceManager.GetString("BurstSend", resourceCulture);
            }
        }
        
        public static string CannotCloseBPTest {
            get {
                return ResourceManager.GetString("CannotCloseBPTest", resourceCulture);
            }
        }
        
        public static string CannotCloseMCTest {
            get {
                return ResourceManager.GetString("CannotCloseMCTest", resourceCulture);
            }
        }
        
        public static string CannotLogStart {
            get {
                return ResourceManager.GetString("CannotLogStart", resourceCulture);
            }
        }
        
        public static string CannotLogStop {
            get {
                return ResourceManager.GetString("CannotLogStop", resourceCulture);
            }
        }
        
        public static string CarrierSense {
            get {
                return ResourceManager.GetString("CarrierSense", resourceCulture);
            }
        }
        
        public static string CheckBox {
            get {
                return ResourceManager.GetString("CheckBox", resourceCulture);
            }
        }
        
        public static string ComGroup {
            get {
                return ResourceManager.GetString("ComGroup", resourceCulture);
            }
        }
        
        public static string CompleteCopy {
            get {
                return ResourceManager.GetString("CompleteCopy", resourceCulture);
            }
        }
        
        public static string CompleteOutput {
            get {
                return ResourceManager.GetString("CompleteOutput", resourceCulture);
            }
        }
        
        public static string CompleteRead {
            get {
                return ResourceManager.GetString("CompleteRead", resourceCulture);
            }
        }
        
        public static string CompleteWrite {
            get {
                return ResourceManager.GetString("CompleteWrite", resourceCulture);
            }
        }
        
        public static string ComSystem {
            get {
                return ResourceManager.GetString("ComSystem", resourceCulture);
            }
        }
        
        public static string ConnectedAA {
            get {
                return ResourceManager.GetString("ConnectedAA", resourceCulture);
            }
        }
        
        public static string ConnectionCanceled {
            get {
                return ResourceManager.GetString("ConnectionCanceled", resourceCulture);
            }
        }
        
        public static string ContinuousReceive {
            get {
                return ResourceManager.GetString("ContinuousReceive", resourceCulture);
            }
        }
        
        public static string ContinuousSend {
            get {
                return ResourceManager.GetString("ContinuousSend", resourceCulture);
            }
        }
        
        public static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }
        
        public static string DeleteLog {
            get {
                return ResourceManager.GetString("DeleteLog", resourceCulture);
            }
        }
        
        public static string DisconnectedAA {
            get {
                return ResourceManager.GetString("DisconnectedAA", resourceCulture);
            }
        }
        
        public static string EachONLED {
            get {
                return ResourceManager.GetString("EachONLED", resourceCulture);
            }
        }
        
        public static string EasySetting {
            get {
                return ResourceManager.GetString("EasySetting", resourceCulture);
            }
        }
        
        public static string ElapsedTime {
            get {
                return ResourceManager.GetString("ElapsedTime", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap elc {
            get {
                object obj = ResourceManager.GetObject("elc", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap elc0 {
            get {
                object obj = ResourceManager.GetObject("elc0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap elc1 {
            get {
                object obj = ResourceManager.GetObject("elc1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap elc2 {
            get {
                object obj = ResourceManager.GetObject("elc2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap elc3 {
            get {
                object obj = ResourceManager.GetObject("elc3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap elc4 {
            get {
                object obj = ResourceManager.GetObject("elc4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string EnterMCID {
            get {
                return ResourceManager.GetString("EnterMCID", resourceCulture);
            }
        }
        
        public static string FailedAdjustment {
            get {
                return ResourceManager.GetString("FailedAdjustment", resourceCulture);
            }
        }
        
        public static string FailedBurstReceive {
            get {
                return ResourceManager.GetString("FailedBurstReceive", resourceCulture);
            }
        }
        
        public static string FailedBurstSend {
            get {
                return ResourceManager.GetString("FailedBurstSend", resourceCulture);
            }
        }
        
        public static string FailedCalibration {
            get {
                return ResourceManager.GetString("FailedCalibration", resourceCulture);
            }
        }
        
        public static string FailedCommandSendMC {
            get {
                return ResourceManager.GetString("FailedCommandSendMC", resourceCulture);
            }
        }
        
        public static string FailedConnectMC {
            get {
                return ResourceManager.GetString("FailedConnectMC", resourceCulture);
            }
        }
        
        public static string FailedContinuousSend {
            get {
                return ResourceManager.GetString("FailedContinuousSend", resourceCulture);
            }
        }
        
        public static string FailedDeleteFile {
            get {
                return ResourceManager.GetString("FailedDeleteFile", resourceCulture);
            }
        }
        
        public static string FailedDownload {
            get {
                return ResourceManager.GetString("FailedDownload", resourceCulture);
            }
        }
        
        public static string FailedFinishBurstReceive {
            get {
                return ResourceManager.GetString("FailedFinishBurstReceive", resourceCulture);
            }
        }
        
        public static string FailedFinishBurstSend {
            get {
                return ResourceManager.GetString("FailedFinishBurstSend", resourceCulture);
            }
        }
        
        public static string FailedFinishCarrierSense {
            get {
                return ResourceManager.GetString("FailedFinishCarrierSense", resourceCulture);
            }
        }
        
        public static string FailedFinishContinuousReceive {
            get {
                return ResourceManager.GetString("FailedFinishContinuousReceive", resourceCulture);
            }
        }
        
        public static string FailedFinishContinuousSend {
            get {
                return ResourceManager.GetString("FailedFinishContinuousSend", resourceCulture);
            }
        }
        
        public static string FailedInitializeRead {
            get {
                return ResourceManager.GetString("FailedInitializeRead", resourceCulture);
            }
        }
        
        public static string FailedLCDCalibration {
            get {
                return ResourceManager.GetString("FailedLCDCalibration", resourceCulture);
            }
        }
        
        public static string FailedLCDOFF {
            get {
                return ResourceManager.GetString("FailedLCDOFF", resourceCulture);
            }
        }
        
        public static string FailedLCDON {
            get {
                return ResourceManager.GetString("FailedLCDON", resourceCulture);
            }
        }
        
        public static string FailedLEDOFF {
            get {
                return ResourceManager.GetString("FailedLEDOFF", resourceCulture);
            }
        }
        
        public static string FailedLEDON {
            get {
                return ResourceManager.GetString("FailedLEDON", resourceCulture);
            }
        }
        
        public static string FailedLEDTest {
            get {
                return ResourceManager.GetString("FailedLEDTest", resourceCulture);
            }
        }
        
        public static string FailedLogIN {
            get {
                return ResourceManager.GetString("FailedLogIN", resourceCulture);
            }
        }
        
        public static string FailedLoopBack {
            get {
                return ResourceManager.GetString("FailedLoopBack", resourceCulture);
            }
        }
        
        public static string FailedRead {
            get {
                return ResourceManager.GetString("FailedRead", resourceCulture);
            }
        }
        
        public static string FailedReceiveDataMC {
            get {
                return ResourceManager.GetString("FailedReceiveDataMC", resourceCulture);
            }
        }
        
        public static string FailedSoundLoopBack {
            get {
                return ResourceManager.GetString("FailedSoundLoopBack", resourceCulture);
            }
        }
        
        public static string FailedStartBurstReceive {
            get {
                return ResourceManager.GetString("FailedStartBurstReceive", resourceCulture);
            }
        }
        
        public static string FailedStartBurstSend {
            get {
                return ResourceManager.GetString("FailedStartBurstSend", resourceCulture);
            }
        }
        
        public static string FailedStartCarrierSense {
            get {
                return ResourceManager.GetString("FailedStartCarrierSense", resourceCulture);
            }
        }
        
        public static string FailedStartContinuousReceive {
            get {
                return ResourceManager.GetString("FailedStartContinuousReceive", resourceCulture);
            }
        }
        
        public static string FailedStartContinuousSend {
            get {
                return ResourceManager.GetString("FailedStartContinuousSend", resourceCulture);
            }
        }
        
        public static string FailedTimeSet {
            get {
                return ResourceManager.GetString("FailedTimeSet", resourceCulture);
            }
        }
        
        public static string FailedVersionUp {
            get {
                return ResourceManager.GetString("FailedVersionUp", resourceCulture);
            }
        }
        
        public static string FailedWrite {
            get {
                return ResourceManager.GetString("FailedWrite", resourceCulture);
            }
        }
        
        public static string FileRead {
            get {
                return ResourceManager.GetString("FileRead", resourceCulture);
            }
        }
        
        public static string FileSaved {
            get {
                return ResourceManager.GetString("FileSaved", resourceCulture);
            }
        }
        
        public static string FinishAllOffLCD {
            get {
                return ResourceManager.GetString("FinishAllOffLCD", resourceCulture);
            }
        }
        
        public static string FinishAllOnLCD {
            get {
                return ResourceManager.GetString("FinishAllOnLCD", resourceCulture);
            }
        }
        
        public static string FinishBurstReceive {
            get {
                return ResourceManager.GetString("FinishBurstReceive", resourceCulture);
            }
        }
        
        public static string FinishBurstSend {
            get {
                return ResourceManager.GetString("FinishBurstSend", resourceCulture);
            }
        }
        
        public static string FinishCarrierSense {
            get {
                return ResourceManager.GetString("FinishCarrierSense", resourceCulture);
            }
        }
        
        public static string FinishContinuousReceive {
            get {
                return ResourceManager.GetString("FinishContinuousReceive", resourceCulture);
            }
        }
        
        public static string FinishContinuousSend {
            get {
                return ResourceManager.GetString("FinishContinuousSend", resourceCulture);
            }
        }
        
        public static string FinishEachONLED {
            get {
                return ResourceManager.GetString("FinishEachONLED", resourceCulture);
            }
        }
        
        public static string FinishLEDTest {
            get {
                return ResourceManager.GetString("FinishLEDTest", resourceCulture);
            }
        }
        
        public static string GetID {
            get {
                return ResourceManager.GetString("GetID", resourceCulture);
            }
        }
        
        public static string GetThermistor {
            get {
                return ResourceManager.GetString("GetThermistor", resourceCulture);
            }
        }
        
        public static string GetVolA {
            get {
                return ResourceManager.GetString("GetVolA", resourceCulture);
            }
        }
        
        public static string GetVolB {
            get {
                return ResourceManager.GetString("GetVolB", resourceCulture);
            }
        }
        
        public static string GetVoltage {
            get {
                return ResourceManager.GetString("GetVoltage", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap GreenCircle {
            get {
                object obj = ResourceManager.GetObject("GreenCircle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Grid {
            get {
                return ResourceManager.GetString("Grid", resourceCulture);
            }
        }
        
        public static string GridWType {
            get {
                return ResourceManager.GetString("GridWType", resourceCulture);
            }
        }
        
        public static string GroupSelA {
            get {
                return ResourceManager.GetString("GroupSelA", resourceCulture);
            }
        }
        
        public static string GroupSelB {
            get {
                return ResourceManager.GetString("GroupSelB", resourceCulture);
            }
        }
        
        public static string GroupSwitch {
            get {
                return ResourceManager.GetString("GroupSwitch", resourceCulture);
            }
        }
        
        public static string IDDisplay {
            get {
                return ResourceManager.GetString("IDDisplay", resourceCulture);
            }
        }
        
        public static string IneligibleValue {
            get {
                return ResourceManager.GetString("IneligibleValue", resourceCulture);
            }
        }
        
        public static string InitializeComp {
            get {
                return ResourceManager.GetString("InitializeComp", resourceCulture);
            }
        }
        
        public static string InitializeFailed {
            get {
                return ResourceManager.GetString("InitializeFailed", resourceCulture);
            }
        }
        
        public static string IPAddressSetting {
            get {
                return ResourceManager.GetString("IPAddressSetting", resourceCulture);
            }
        }
        
        public static string LCDOFF {
            get {
                return ResourceManager.GetString("LCDOFF", resourceCulture);
            }
        }
        
        public static string LCDON {
            get {
                return ResourceManager.GetString("LCDON", resourceCulture);
            }
        }
        
        public static string LEDOFF {
            get {
                return ResourceManager.GetString("LEDOFF", resourceCulture);
            }
        }
        
        public static string LEDON {
            get {
                return ResourceManager.GetString("LEDON", resourceCulture);
            }
        }
        
        public static string LEDTest {
            get {
                return ResourceManager.GetString("LEDTest", resourceCulture);
            }
        }
        
        public static string LogClear {
            get {
                return ResourceManager.GetString("LogClear", resourceCulture);
            }
        }
        
        public static string LogClearFailed {
            get {
                return ResourceManager.GetString("LogClearFailed", resourceCulture);
            }
        }
        
        public static string LogFile {
            get {
                return ResourceManager.GetString("LogFile", resourceCulture);
            }
        }
        
        public static string LogGet {
            get {
                return ResourceManager.GetString("LogGet", resourceCulture);
            }
        }
        
        public static string LogGetFailed {
            get {
                return ResourceManager.GetString("LogGetFailed", resourceCulture);
            }
        }

        public static string LogNumber {
            get {
                return ResourceManager.GetString("LogNumber", resourceCulture);
            }
        }

        public static string LogStart {
            get {
                return ResourceManager.GetString("LogStart", resourceCulture);
            }
        }
        
        public static string LogStop {
            get {
                return ResourceManager.GetString("LogStop", resourceCulture);
            }
        }
        
        public static string MainControlerIDName {
            get {
                return ResourceManager.GetString("MainControlerIDName", resourceCulture);
            }
        }
        
        public static string MainControlerSetting {
            get {
                return ResourceManager.GetString("MainControlerSetting", resourceCulture);
            }
        }
        
        public static string MainMenu {
            get {
                return ResourceManager.GetString("MainMenu", resourceCulture);
            }
        }
        
        public static string MCIDNameTooLong {
            get {
                return ResourceManager.GetString("MCIDNameTooLong", resourceCulture);
            }
        }
        
        public static string MCIDTooLarge {
            get {
                return ResourceManager.GetString("MCIDTooLarge", resourceCulture);
            }
        }
        
        public static string MicGain {
            get {
                return ResourceManager.GetString("MicGain", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap NG {
            get {
                object obj = ResourceManager.GetObject("NG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string NotCopied {
            get {
                return ResourceManager.GetString("NotCopied", resourceCulture);
            }
        }
        
        public static string NotifySound {
            get {
                return ResourceManager.GetString("NotifySound", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap OK {
            get {
                object obj = ResourceManager.GetObject("OK", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OpenDestination {
            get {
                return ResourceManager.GetString("OpenDestination", resourceCulture);
            }
        }
        
        public static string OperationToSetting {
            get {
                return ResourceManager.GetString("OperationToSetting", resourceCulture);
            }
        }
        
        public static string OutOfService {
            get {
                return ResourceManager.GetString("OutOfService", resourceCulture);
            }
        }
        
        public static string OverRange {
            get {
                return ResourceManager.GetString("OverRange", resourceCulture);
            }
        }
        
        public static string OverRangeAALED {
            get {
                return ResourceManager.GetString("OverRangeAALED", resourceCulture);
            }
        }
        
        public static string OverRangeBattery {
            get {
                return ResourceManager.GetString("OverRangeBattery", resourceCulture);
            }
        }
        
        public static string OverRangeBPID {
            get {
                return ResourceManager.GetString("OverRangeBPID", resourceCulture);
            }
        }
        
        public static string OverRangeBPNo {
            get {
                return ResourceManager.GetString("OverRangeBPNo", resourceCulture);
            }
        }
        
        public static string OverRangeBtEnable {
            get {
                return ResourceManager.GetString("OverRangeBtEnable", resourceCulture);
            }
        }
        
        public static string OverRangeBtMode {
            get {
                return ResourceManager.GetString("OverRangeBtMode", resourceCulture);
            }
        }
        
        public static string OverRangeComGroup {
            get {
                return ResourceManager.GetString("OverRangeComGroup", resourceCulture);
            }
        }
        
        public static string OverRangeComSystem {
            get {
                return ResourceManager.GetString("OverRangeComSystem", resourceCulture);
            }
        }
        
        public static string OverRangeCPUver {
            get {
                return ResourceManager.GetString("OverRangeCPUver", resourceCulture);
            }
        }
        
        public static string OverRangeDECTver {
            get {
                return ResourceManager.GetString("OverRangeDECTver", resourceCulture);
            }
        }
        
        public static string OverRangeEXContactOut {
            get {
                return ResourceManager.GetString("OverRangeEXContactOut", resourceCulture);
            }
        }
        
        public static string OverRangeGroupA {
            get {
                return ResourceManager.GetString("OverRangeGroupA", resourceCulture);
            }
        }
        
        public static string OverRangeGroupB {
            get {
                return ResourceManager.GetString("OverRangeGroupB", resourceCulture);
            }
        }
        
        public static string OverRangeHSUTL {
            get {
                return ResourceManager.GetString("OverRangeHSUTL", resourceCulture);
            }
        }
        
        public static string OverRangeLogLv {
            get {
                return ResourceManager.GetString("OverRangeLogLv", resourceCulture);
            }
        }
        
        public static string OverRangeLOUD {
            get {
                return ResourceManager.GetString("OverRangeLOUD", resourceCulture);
            }
        }
        
        public static string OverRangeMCID {
            get {
                return ResourceManager.GetString("OverRangeMCID", resourceCulture);
            }
        }
        
        public static string OverRangeMCIDSel {
            get {
                return ResourceManager.GetString("OverRangeMCIDSel", resourceCulture);
            }
        }
        
        public static string OverRangeMCName {
            get {
                return ResourceManager.GetString("OverRangeMCName", resourceCulture);
            }
        }
        
        public static string OverRangeMicGain {
            get {
                return ResourceManager.GetString("OverRangeMicGain", resourceCulture);
            }
        }
        
        public static string OverRangeRFPower {
            get {
                return ResourceManager.GetString("OverRangeRFPower", resourceCulture);
            }
        }
        
        public static string OverRangeRXVOX {
            get {
                return ResourceManager.GetString("OverRangeRXVOX", resourceCulture);
            }
        }
        
        public static string OverRangeSide {
            get {
                return ResourceManager.GetString("OverRangeSide", resourceCulture);
            }
        }
        
        public static string OverRangeSideTone {
            get {
                return ResourceManager.GetString("OverRangeSideTone", resourceCulture);
            }
        }
        
        public static string OverRangeTolkGroup {
            get {
                return ResourceManager.GetString("OverRangeTolkGroup", resourceCulture);
            }
        }
        
        public static string OverRangeTvol {
            get {
                return ResourceManager.GetString("OverRangeTvol", resourceCulture);
            }
        }
        
        public static string OverRangeTXVOX {
            get {
                return ResourceManager.GetString("OverRangeTXVOX", resourceCulture);
            }
        }
        
        public static string OverRangeUTL {
            get {
                return ResourceManager.GetString("OverRangeUTL", resourceCulture);
            }
        }
        
        public static string PortableSetting {
            get {
                return ResourceManager.GetString("PortableSetting", resourceCulture);
            }
        }
        
        public static string PortableTestMode {
            get {
                return ResourceManager.GetString("PortableTestMode", resourceCulture);
            }
        }
        
        public static string Receiving {
            get {
                return ResourceManager.GetString("Receiving", resourceCulture);
            }
        }
        
        public static string ReceptionLevelLowered {
            get {
                return ResourceManager.GetString("ReceptionLevelLowered", resourceCulture);
            }
        }
        
        public static string RecvError {
            get {
                return ResourceManager.GetString("RecvError", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap RedCircle {
            get {
                object obj = ResourceManager.GetObject("RedCircle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ReduceVoltage {
            get {
                return ResourceManager.GetString("ReduceVoltage", resourceCulture);
            }
        }
        
        public static string ReqContact {
            get {
                return ResourceManager.GetString("ReqContact", resourceCulture);
            }
        }
        
        public static string SaveDestination {
            get {
                return ResourceManager.GetString("SaveDestination", resourceCulture);
            }
        }
        
        public static string SaveFileFailed {
            get {
                return ResourceManager.GetString("SaveFileFailed", resourceCulture);
            }
        }
        
        public static string SelChangeError {
            get {
                return ResourceManager.GetString("SelChangeError", resourceCulture);
            }
        }
        
        public static string SelectTiming {
            get {
                return ResourceManager.GetString("SelectTiming", resourceCulture);
            }
        }
        
        public static string SendError {
            get {
                return ResourceManager.GetString("SendError", resourceCulture);
            }
        }
        
        public static string Sending {
            get {
                return ResourceManager.GetString("Sending", resourceCulture);
            }
        }
        
        public static string SerialPortOpenFailed {
            get {
                return ResourceManager.GetString("SerialPortOpenFailed", resourceCulture);
            }
        }
        
        public static string SettingNotificationPress {
            get {
                return ResourceManager.GetString("SettingNotificationPress", resourceCulture);
            }
        }
        
        public static string SettingToOperation {
            get {
                return ResourceManager.GetString("SettingToOperation", resourceCulture);
            }
        }
        
        public static string SideTone {
            get {
                return ResourceManager.GetString("SideTone", resourceCulture);
            }
        }
        
        public static string StartAllOffLCD {
            get {
                return ResourceManager.GetString("StartAllOffLCD", resourceCulture);
            }
        }
        
        public static string StartAllOnLCD {
            get {
                return ResourceManager.GetString("StartAllOnLCD", resourceCulture);
            }
        }
        
        public static string StartBurstReceive {
            get {
                return ResourceManager.GetString("StartBurstReceive", resourceCulture);
            }
        }
        
        public static string StartBurstSend {
            get {
                return ResourceManager.GetString("StartBurstSend", resourceCulture);
            }
        }
        
        public static string StartCalibration {
            get {
                return ResourceManager.GetString("StartCalibration", resourceCulture);
            }
        }
        
        public static string StartCarrierSense {
            get {
                return ResourceManager.GetString("StartCarrierSense", resourceCulture);
            }
        }
        
        public static string StartContinuousReceive {
            get {
                return ResourceManager.GetString("StartContinuousReceive", resourceCulture);
            }
        }
        
        public static string StartContinuousSend {
            get {
                return ResourceManager.GetString("StartContinuousSend", resourceCulture);
            }
        }
        
        public static string StartGetToLog {
            get {
                return ResourceManager.GetString("StartGetToLog", resourceCulture);
            }
        }
        
        public static string StartInitialize {
            get {
                return ResourceManager.GetString("StartInitialize", resourceCulture);
            }
        }
        
        public static string StartLEDTest {
            get {
                return ResourceManager.GetString("StartLEDTest", resourceCulture);
            }
        }
        
        public static string StartLog {
            get {
                return ResourceManager.GetString("StartLog", resourceCulture);
            }
        }
        
        public static string StartNVSDefault {
            get {
                return ResourceManager.GetString("StartNVSDefault", resourceCulture);
            }
        }
        
        public static string StartReading {
            get {
                return ResourceManager.GetString("StartReading", resourceCulture);
            }
        }
        
        public static string StartReboot {
            get {
                return ResourceManager.GetString("StartReboot", resourceCulture);
            }
        }
        
        public static string StartSoundLoopback {
            get {
                return ResourceManager.GetString("StartSoundLoopback", resourceCulture);
            }
        }
        
        public static string StartVersionUp {
            get {
                return ResourceManager.GetString("StartVersionUp", resourceCulture);
            }
        }
        
        public static string StartWrite {
            get {
                return ResourceManager.GetString("StartWrite", resourceCulture);
            }
        }
        
        public static string StopLog {
            get {
                return ResourceManager.GetString("StopLog", resourceCulture);
            }
        }
        
        public static string SupplyVoltage {
            get {
                return ResourceManager.GetString("SupplyVoltage", resourceCulture);
            }
        }
        
        public static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        public static string SystemMonitor {
            get {
                return ResourceManager.GetString("SystemMonitor", resourceCulture);
            }
        }
        
        public static string SystemOperationStart {
            get {
                return ResourceManager.GetString("SystemOperationStart", resourceCulture);
            }
        }
        
        public static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        public static string TestMode {
            get {
                return ResourceManager.GetString("TestMode", resourceCulture);
            }
        }
        
        public static string TIME {
            get {
                return ResourceManager.GetString("TIME", resourceCulture);
            }
        }
        
        public static string TimeOut {
            get {
                return ResourceManager.GetString("TimeOut", resourceCulture);
            }
        }
        
        public static string TimeSet {
            get {
                return ResourceManager.GetString("TimeSet", resourceCulture);
            }
        }
        
        public static string TolkActivation {
            get {
                return ResourceManager.GetString("TolkActivation", resourceCulture);
            }
        }
        
        public static string TolkGroup {
            get {
                return ResourceManager.GetString("TolkGroup", resourceCulture);
            }
        }
        
        public static string TooLongMCID {
            get {
                return ResourceManager.GetString("TooLongMCID", resourceCulture);
            }
        }
        
        public static string TransitionAdjustment {
            get {
                return ResourceManager.GetString("TransitionAdjustment", resourceCulture);
            }
        }
        
        public static string UnableFileOpen {
            get {
                return ResourceManager.GetString("UnableFileOpen", resourceCulture);
            }
        }
        
        public static string UnableFileRead {
            get {
                return ResourceManager.GetString("UnableFileRead", resourceCulture);
            }
        }
        
        public static string UndefinedAALED {
            get {
                return ResourceManager.GetString("UndefinedAALED", resourceCulture);
            }
        }
        
        public static string UndefinedAdjustment {
            get {
                return ResourceManager.GetString("UndefinedAdjustment", resourceCulture);
            }
        }
        
        public static string UndefinedBattery {
            get {
                return ResourceManager.GetString("UndefinedBattery", resourceCulture);
            }
        }
        
        public static string UndefinedBPID {
            get {
                return ResourceManager.GetString("UndefinedBPID", resourceCulture);
            }
        }
        
        public static string UndefinedBPModel {
            get {
                return ResourceManager.GetString("UndefinedBPModel", resourceCulture);
            }
        }
        
        public static string UndefinedBPNo {
            get {
                return ResourceManager.GetString("UndefinedBPNo", resourceCulture);
            }
        }
        
        public static string UndefinedBPVersion {
            get {
                return ResourceManager.GetString("UndefinedBPVersion", resourceCulture);
            }
        }
        
        public static string UndefinedBtEnable {
            get {
                return ResourceManager.GetString("UndefinedBtEnable", resourceCulture);
            }
        }
        
        public static string UndefinedBtMode {
            get {
                return ResourceManager.GetString("UndefinedBtMode", resourceCulture);
            }
        }
        
        public static string UndefinedBurstReceive {
            get {
                return ResourceManager.GetString("UndefinedBurstReceive", resourceCulture);
            }
        }
        
        public static string UndefinedBurstSend {
            get {
                return ResourceManager.GetString("UndefinedBurstSend", resourceCulture);
            }
        }
        
        public static string UndefinedCarrierSense {
            get {
                return ResourceManager.GetString("UndefinedCarrierSense", resourceCulture);
            }
        }
        
        public static string UndefinedComGroup {
            get {
                return ResourceManager.GetString("UndefinedComGroup", resourceCulture);
            }
        }
        
        public static string UndefinedComSystem {
            get {
                return ResourceManager.GetString("UndefinedComSystem", resourceCulture);
            }
        }
        
        public static string UndefinedContinuousReceive {
            get {
                return ResourceManager.GetString("UndefinedContinuousReceive", resourceCulture);
            }
        }
        
        public static string UndefinedContinuousSend {
            get {
                return ResourceManager.GetString("UndefinedContinuousSend", resourceCulture);
            }
        }
        
        public static string UndefinedCPUver {
            get {
                return ResourceManager.GetString("UndefinedCPUver", resourceCulture);
            }
        }
        
        public static string UndefinedDECTver {
            get {
                return ResourceManager.GetString("UndefinedDECTver", resourceCulture);
            }
        }
        
        public static string UndefinedEXConOut {
            get {
                return ResourceManager.GetString("UndefinedEXConOut", resourceCulture);
            }
        }
        
        public static string UndefinedGroupA {
            get {
                return ResourceManager.GetString("UndefinedGroupA", resourceCulture);
            }
        }
        
        public static string UndefinedGroupB {
            get {
                return ResourceManager.GetString("UndefinedGroupB", resourceCulture);
            }
        }
        
        public static string UndefinedHSUTL {
            get {
                return ResourceManager.GetString("UndefinedHSUTL", resourceCulture);
            }
        }
        
        public static string UndefinedInitialize {
            get {
                return ResourceManager.GetString("UndefinedInitialize", resourceCulture);
            }
        }
        
        public static string UndefinedLCDCalibration {
            get {
                return ResourceManager.GetString("UndefinedLCDCalibration", resourceCulture);
            }
        }
        
        public static string UndefinedLCDOFF {
            get {
                return ResourceManager.GetString("UndefinedLCDOFF", resourceCulture);
            }
        }
        
        public static string UndefinedLCDON {
            get {
                return ResourceManager.GetString("UndefinedLCDON", resourceCulture);
            }
        }
        
        public static string UndefinedLEDTest {
            get {
                return ResourceManager.GetString("UndefinedLEDTest", resourceCulture);
            }
        }
        
        public static string UndefinedLogClear {
            get {
                return ResourceManager.GetString("UndefinedLogClear", resourceCulture);
            }
        }
        
        public static string UndefinedLogGet {
            get {
                return ResourceManager.GetString("UndefinedLogGet", resourceCulture);
            }
        }
        
        public static string UndefinedLogLv {
            get {
                return ResourceManager.GetString("UndefinedLogLv", resourceCulture);
            }
        }
        
        public static string UndefinedLogStart {
            get {
                return ResourceManager.GetString("UndefinedLogStart", resourceCulture);
            }
        }
        
        public static string UndefinedLogStop {
            get {
                return ResourceManager.GetString("UndefinedLogStop", resourceCulture);
            }
        }
        
        public static string UndefinedLoopBack {
            get {
                return ResourceManager.GetString("UndefinedLoopBack", resourceCulture);
            }
        }
        
        public static string UndefinedLOUD {
            get {
                return ResourceManager.GetString("UndefinedLOUD", resourceCulture);
            }
        }
        
        public static string UndefinedMCID {
            get {
                return ResourceManager.GetString("UndefinedMCID", resourceCulture);
            }
        }
        
        public static string UndefinedMCIDNameRegister {
            get {
                return ResourceManager.GetString("UndefinedMCIDNameRegister", resourceCulture);
            }
        }
        
        public static string UndefinedMCIDSel {
            get {
                return ResourceManager.GetString("UndefinedMCIDSel", resourceCulture);
            }
        }
        
        public static string UndefinedMicGain {
            get {
                return ResourceManager.GetString("UndefinedMicGain", resourceCulture);
            }
        }
        
        public static string UndefinedRFpow {
            get {
                return ResourceManager.GetString("UndefinedRFpow", resourceCulture);
            }
        }
        
        public static string UndefinedRXVOX {
            get {
                return ResourceManager.GetString("UndefinedRXVOX", resourceCulture);
            }
        }
        
        public static string UndefinedSend {
            get {
                return ResourceManager.GetString("UndefinedSend", resourceCulture);
            }
        }
        
        public static string UndefinedSendPower {
            get {
                return ResourceManager.GetString("UndefinedSendPower", resourceCulture);
            }
        }
        
        public static string UndefinedSideTone {
            get {
                return ResourceManager.GetString("UndefinedSideTone", resourceCulture);
            }
        }
        
        public static string UndefinedTermination {
            get {
                return ResourceManager.GetString("UndefinedTermination", resourceCulture);
            }
        }
        
        public static string UndefinedThermistor {
            get {
                return ResourceManager.GetString("UndefinedThermistor", resourceCulture);
            }
        }
        
        public static string UndefinedTolkGroup {
            get {
                return ResourceManager.GetString("UndefinedTolkGroup", resourceCulture);
            }
        }
        
        public static string UndefinedTvol {
            get {
                return ResourceManager.GetString("UndefinedTvol", resourceCulture);
            }
        }
        
        public static string UndefinedTXVOX {
            get {
                return ResourceManager.GetString("UndefinedTXVOX", resourceCulture);
            }
        }
        
        public static string UndefinedType {
            get {
                return ResourceManager.GetString("UndefinedType", resourceCulture);
            }
        }
        
        public static string UndefinedUTL {
            get {
                return ResourceManager.GetString("UndefinedUTL", resourceCulture);
            }
        }
        
        public static string UndefinedVersion {
            get {
                return ResourceManager.GetString("UndefinedVersion", resourceCulture);
            }
        }
        
        public static string UndefinedVersionUp {
            get {
                return ResourceManager.GetString("UndefinedVersionUp", resourceCulture);
            }
        }
        
        public static string UndefinedVolA {
            get {
                return ResourceManager.GetString("UndefinedVolA", resourceCulture);
            }
        }
        
        public static string UndefinedVolB {
            get {
                return ResourceManager.GetString("UndefinedVolB", resourceCulture);
            }
        }
        
        public static string UndefinedVoltage {
            get {
                return ResourceManager.GetString("UndefinedVoltage", resourceCulture);
            }
        }
        
        public static string UndefinedWire {
            get {
                return ResourceManager.GetString("UndefinedWire", resourceCulture);
            }
        }
        
        public static string UndefinedWrite {
            get {
                return ResourceManager.GetString("UndefinedWrite", resourceCulture);
            }
        }
        
        public static string USBConnected {
            get {
                return ResourceManager.GetString("USBConnected", resourceCulture);
            }
        }
        
        public static string VersionDisplay {
            get {
                return ResourceManager.GetString("VersionDisplay", resourceCulture);
            }
        }
        
        public static string VersionUp {
            get {
                return ResourceManager.GetString("VersionUp", resourceCulture);
            }
        }
        
        public static string VolPress {
            get {
                return ResourceManager.GetString("VolPress", resourceCulture);
            }
        }
        
        public static string XMLFilter {
            get {
                return ResourceManager.GetString("XMLFilter", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap YellowCircle {
            get {
                object obj = ResourceManager.GetObject("YellowCircle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 暫定スプラッシュ画面 {
            get {
                object obj = ResourceManager.GetObject("暫定スプラッシュ画面", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}

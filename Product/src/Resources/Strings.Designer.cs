namespace Product.Resources {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Product.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ABC {
            get {
                return ResourceManager.GetString("ABC", resourceCulture);
            }
        }
        
        internal static string Abort {
            get {
                return ResourceManager.GetString("Abort", resourceCulture);
            }
        }
        
        internal static string AccessingDatabase {
            get {
                return ResourceManager.GetString("AccessingDatabase", resourceCulture);
            }
        }
        
        internal static string AccountNumber {
            get {
                return ResourceManager.GetString("AccountNumber", resourceCulture);
            }
        }
        
        internal static string AccuracyAbbrev {
            get {
                return ResourceManager.GetString("AccuracyAbbrev", resourceCulture);
            }
        }
        
        internal static string AccuracyClass {
            get {
                return ResourceManager.GetString("AccuracyClass", resourceCulture);
            }
        }
        
        internal static string AccuracyClassAbbrev {
            get {
                return ResourceManager.GetString("AccuracyClassAbbrev", resourceCulture);
            }
        }
        
        internal static string AccuracyParallelogram {
            get {
                return ResourceManager.GetString("AccuracyParallelogram", resourceCulture);
            }
        }
        
        internal static string ActiveMeasurements {
            get {
                return ResourceManager.GetString("ActiveMeasurements", resourceCulture);
            }
        }
        
        internal static string ActivePowerW {
            get {
                return ResourceManager.GetString("ActivePowerW", resourceCulture);
            }
        }
        
        internal static string ActiveSiteID {
            get {
                return ResourceManager.GetString("ActiveSiteID", resourceCulture);
            }
        }
        
        internal static string ActualAccumulation {
            get {
                return ResourceManager.GetString("ActualAccumulation", resourceCulture);
            }
        }
        
        internal static string ActualDemand {
            get {
                return ResourceManager.GetString("ActualDemand", resourceCulture);
            }
        }
        
        internal static string ActualRegister {
            get {
                return ResourceManager.GetString("ActualRegister", resourceCulture);
            }
        }
        
        internal static string Address1 {
            get {
                return ResourceManager.GetString("Address1", resourceCulture);
            }
        }
        
        internal static string Address2 {
            get {
                return ResourceManager.GetString("Address2", resourceCulture);
            }
        }
        
        internal static string AdvancingToNextStep {
            get {
                return ResourceManager.GetString("AdvancingToNextStep", resourceCulture);
            }
        }
        
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        internal static string allarerecorded {
            get {
                return ResourceManager.GetString("allarerecorded", resourceCulture);
            }
        }
        
        internal static string ALLCaps {
            get {
                return ResourceManager.GetString("ALLCaps", resourceCulture);
            }
        }
        
        internal static string AllowingSystemToStabilize {
            get {
                return ResourceManager.GetString("AllowingSystemToStabilize", resourceCulture);
            }
        }
        
        internal static string AllowingSystemToWarmUp {
            get {
                return ResourceManager.GetString("AllowingSystemToWarmUp", resourceCulture);
            }
        }
        
        internal static string AM {
            get {
                return ResourceManager.GetString("AM", resourceCulture);
            }
        }
        
        internal static string AmpChar {
            get {
                return ResourceManager.GetString("AmpChar", resourceCulture);
            }
        }
        
        internal static string Amplitude {
            get {
                return ResourceManager.GetString("Amplitude", resourceCulture);
            }
        }
        
        internal static string Amps {
            get {
                return ResourceManager.GetString("Amps", resourceCulture);
            }
        }
        
        internal static string AmrAbbrev {
            get {
                return ResourceManager.GetString("AmrAbbrev", resourceCulture);
            }
        }
        
        internal static string AmrEditor {
            get {
                return ResourceManager.GetString("AmrEditor", resourceCulture);
            }
        }
        
        internal static string Analog13V {
            get {
                return ResourceManager.GetString("Analog13V", resourceCulture);
            }
        }
        
        internal static string Analog5V {
            get {
                return ResourceManager.GetString("Analog5V", resourceCulture);
            }
        }
        
        internal static string AnalogPower {
            get {
                return ResourceManager.GetString("AnalogPower", resourceCulture);
            }
        }
        
        internal static string Analysis {
            get {
                return ResourceManager.GetString("Analysis", resourceCulture);
            }
        }
        
        internal static string AnalyzerStatus {
            get {
                return ResourceManager.GetString("AnalyzerStatus", resourceCulture);
            }
        }
        
        internal static string And {
            get {
                return ResourceManager.GetString("And", resourceCulture);
            }
        }
        
        internal static string andattempttoinstalltheupgrade {
            get {
                return ResourceManager.GetString("andattempttoinstalltheupgrade", resourceCulture);
            }
        }
        
        internal static string AndSymbol1 {
            get {
                return ResourceManager.GetString("AndSymbol1", resourceCulture);
            }
        }
        
        internal static string AndSymbolLong {
            get {
                return ResourceManager.GetString("AndSymbolLong", resourceCulture);
            }
        }
        
        internal static string AndSymbolShort {
            get {
                return ResourceManager.GetString("AndSymbolShort", resourceCulture);
            }
        }
        
        internal static string AnexceptionwasnotcaughtPleasesendthismessagetotechnicalsupport {
            get {
                return ResourceManager.GetString("AnexceptionwasnotcaughtPleasesendthismessagetotechnicalsupport", resourceCulture);
            }
        }
        
        internal static string ApparentPowerVAS {
            get {
                return ResourceManager.GetString("ApparentPowerVAS", resourceCulture);
            }
        }
        
        internal static string ApplyingWorkQueue {
            get {
                return ResourceManager.GetString("ApplyingWorkQueue", resourceCulture);
            }
        }
        
        internal static string AreYouSureYouWantToCancelTakingThisTrendData {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCancelTakingThisTrendData", resourceCulture);
            }
        }
        
        internal static string AreYouSureYouWantToDeleteTheSetupNamed {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSetupNamed", resourceCulture);
            }
        }
        
        internal static string AreYouSureYouWantToDeleteThisItem {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteThisItem", resourceCulture);
            }
        }
        
        internal static string Arial {
            get {
                return ResourceManager.GetString("Arial", resourceCulture);
            }
        }
        
        internal static string Arithmetic {
            get {
                return ResourceManager.GetString("Arithmetic", resourceCulture);
            }
        }
        
        internal static string asnapshotofthePowerMasterdatafilesitwillappearin {
            get {
                return ResourceManager.GetString("asnapshotofthePowerMasterdatafilesitwillappearin", resourceCulture);
            }
        }
        
        internal static string AttemptXOfX {
            get {
                return ResourceManager.GetString("AttemptXOfX", resourceCulture);
            }
        }
        
        internal static string AutoCalibrationCheckLoadBox {
            get {
                return ResourceManager.GetString("AutoCalibrationCheckLoadBox", resourceCulture);
            }
        }
        
        internal static string AutomaticallyAdjustforDaylightSavingTime {
            get {
                return ResourceManager.GetString("AutomaticallyAdjustforDaylightSavingTime", resourceCulture);
            }
        }
        
        internal static string AUXANALOGtoDCIN {
            get {
                return ResourceManager.GetString("AUXANALOGtoDCIN", resourceCulture);
            }
        }
        
        internal static string AuxDigital {
            get {
                return ResourceManager.GetString("AuxDigital", resourceCulture);
            }
        }
        
        internal static string Auxiliary12V {
            get {
                return ResourceManager.GetString("Auxiliary12V", resourceCulture);
            }
        }
        
        internal static string AuxiliaryAC {
            get {
                return ResourceManager.GetString("AuxiliaryAC", resourceCulture);
            }
        }
        
        internal static string AuxiliaryPower {
            get {
                return ResourceManager.GetString("AuxiliaryPower", resourceCulture);
            }
        }
        
        internal static string AuxiliaryPowerOff {
            get {
                return ResourceManager.GetString("AuxiliaryPowerOff", resourceCulture);
            }
        }
        
        internal static string AUXPowerisOFF {
            get {
                return ResourceManager.GetString("AUXPowerisOFF", resourceCulture);
            }
        }
        
        internal static string Average {
            get {
                return ResourceManager.GetString("Average", resourceCulture);
            }
        }
        
        internal static string AwaitingTest {
            get {
                return ResourceManager.GetString("AwaitingTest", resourceCulture);
            }
        }
        
        internal static string AWG {
            get {
                return ResourceManager.GetString("AWG", resourceCulture);
            }
        }
        
        internal static string Backlight {
            get {
                return ResourceManager.GetString("Backlight", resourceCulture);
            }
        }
        
        internal static string Backup {
            get {
                return ResourceManager.GetString("Backup", resourceCulture);
            }
        }
        
        internal static string BackupFailed {
            get {
                return ResourceManager.GetString("BackupFailed", resourceCulture);
            }
        }
        
        internal static string BadMessage {
            get {
                return ResourceManager.GetString("BadMessage", resourceCulture);
            }
        }
        
        internal static string BadRequest {
            get {
                return ResourceManager.GetString("BadRequest", resourceCulture);
            }
        }
        
        internal static string BarCode {
            get {
                return ResourceManager.GetString("BarCode", resourceCulture);
            }
        }
        
        internal static string Basic {
            get {
                return ResourceManager.GetString("Basic", resourceCulture);
            }
        }
        
        internal static string BasicTestData {
            get {
                return ResourceManager.GetString("BasicTestData", resourceCulture);
            }
        }
        
        internal static string Battery {
            get {
                return ResourceManager.GetString("Battery", resourceCulture);
            }
        }
        
        internal static string BatteryCharger {
            get {
                return ResourceManager.GetString("BatteryCharger", resourceCulture);
            }
        }
        
        internal static string BatteryLowPleaseConnecttoOutletorShutDown {
            get {
                return ResourceManager.GetString("BatteryLowPleaseConnecttoOutletorShutDown", resourceCulture);
            }
        }
        
        internal static string BatteryMonitorisNOTActivePleaseConnecttoOutlet {
            get {
                return ResourceManager.GetString("BatteryMonitorisNOTActivePleaseConnecttoOutlet", resourceCulture);
            }
        }
        
        internal static string BatteryTemperature {
            get {
                return ResourceManager.GetString("BatteryTemperature", resourceCulture);
            }
        }
        
        internal static string Becausetrenddatasavesallchannelsyoucanselectwhichyouwanttoview {
            get {
                return ResourceManager.GetString("Becausetrenddatasavesallchannelsyoucanselectwhichyouwanttoview", resourceCulture);
            }
        }
        
        internal static string BenchTopCT {
            get {
                return ResourceManager.GetString("BenchTopCT", resourceCulture);
            }
        }
        
        internal static string BillingMultiplier {
            get {
                return ResourceManager.GetString("BillingMultiplier", resourceCulture);
            }
        }
        
        internal static string Black {
            get {
                return ResourceManager.GetString("Black", resourceCulture);
            }
        }
        
        internal static string Blue {
            get {
                return ResourceManager.GetString("Blue", resourceCulture);
            }
        }
        
        internal static string BottomSwitchNotEngaged {
            get {
                return ResourceManager.GetString("BottomSwitchNotEngaged", resourceCulture);
            }
        }
        
        internal static string BulletCharacter {
            get {
                return ResourceManager.GetString("BulletCharacter", resourceCulture);
            }
        }
        
        internal static string BurClass {
            get {
                return ResourceManager.GetString("BurClass", resourceCulture);
            }
        }
        
        internal static string Burden {
            get {
                return ResourceManager.GetString("Burden", resourceCulture);
            }
        }
        
        internal static string BurdenAbbrev {
            get {
                return ResourceManager.GetString("BurdenAbbrev", resourceCulture);
            }
        }
        
        internal static string BurdenClass {
            get {
                return ResourceManager.GetString("BurdenClass", resourceCulture);
            }
        }
        
        internal static string BurdenClassAbbrev {
            get {
                return ResourceManager.GetString("BurdenClassAbbrev", resourceCulture);
            }
        }
        
        internal static string BurdenOnly {
            get {
                return ResourceManager.GetString("BurdenOnly", resourceCulture);
            }
        }
        
        internal static string BurdenPlusRatio {
            get {
                return ResourceManager.GetString("BurdenPlusRatio", resourceCulture);
            }
        }
        
        internal static string Calculate {
            get {
                return ResourceManager.GetString("Calculate", resourceCulture);
            }
        }
        
        internal static string CalHistory {
            get {
                return ResourceManager.GetString("CalHistory", resourceCulture);
            }
        }
        
        internal static string CalibrationCheck {
            get {
                return ResourceManager.GetString("CalibrationCheck", resourceCulture);
            }
        }
        
        internal static string CalibrationCheckResults {
            get {
                return ResourceManager.GetString("CalibrationCheckResults", resourceCulture);
            }
        }
        
        internal static string CalibrationHistory {
            get {
                return ResourceManager.GetString("CalibrationHistory", resourceCulture);
            }
        }
        
        internal static string CalibrationOverdue {
            get {
                return ResourceManager.GetString("CalibrationOverdue", resourceCulture);
            }
        }
        
        internal static string CalibrationVerification {
            get {
                return ResourceManager.GetString("CalibrationVerification", resourceCulture);
            }
        }
        
        internal static string CalibrationWarmup {
            get {
                return ResourceManager.GetString("CalibrationWarmup", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string CancelDataTrending {
            get {
                return ResourceManager.GetString("CancelDataTrending", resourceCulture);
            }
        }
        
        internal static string CannotDelete {
            get {
                return ResourceManager.GetString("CannotDelete", resourceCulture);
            }
        }
        
        internal static string CannotDeleteDefaultSetups {
            get {
                return ResourceManager.GetString("CannotDeleteDefaultSetups", resourceCulture);
            }
        }
        
        internal static string CannotDeleteItemUsedInSite {
            get {
                return ResourceManager.GetString("CannotDeleteItemUsedInSite", resourceCulture);
            }
        }
        
        internal static string CannotDisableItem {
            get {
                return ResourceManager.GetString("CannotDisableItem", resourceCulture);
            }
        }
        
        internal static string CannotDisableItemUsedInSite {
            get {
                return ResourceManager.GetString("CannotDisableItemUsedInSite", resourceCulture);
            }
        }
        
        internal static string CannotExceedMaxTestsPerSetup {
            get {
                return ResourceManager.GetString("CannotExceedMaxTestsPerSetup", resourceCulture);
            }
        }
        
        internal static string CannotFindSite {
            get {
                return ResourceManager.GetString("CannotFindSite", resourceCulture);
            }
        }
        
        internal static string CannotFindTestSetup {
            get {
                return ResourceManager.GetString("CannotFindTestSetup", resourceCulture);
            }
        }
        
        internal static string CannotSaveTestSetup {
            get {
                return ResourceManager.GetString("CannotSaveTestSetup", resourceCulture);
            }
        }
        
        internal static string CannotSelectMoreThanMaxSignals {
            get {
                return ResourceManager.GetString("CannotSelectMoreThanMaxSignals", resourceCulture);
            }
        }
        
        internal static string CaptureBurdenMeasurement {
            get {
                return ResourceManager.GetString("CaptureBurdenMeasurement", resourceCulture);
            }
        }
        
        internal static string CatalogNo {
            get {
                return ResourceManager.GetString("CatalogNo", resourceCulture);
            }
        }
        
        internal static string CatalogNoAbbrev {
            get {
                return ResourceManager.GetString("CatalogNoAbbrev", resourceCulture);
            }
        }
        
        internal static string CatalogNumberAbbrev {
            get {
                return ResourceManager.GetString("CatalogNumberAbbrev", resourceCulture);
            }
        }
        
        internal static string CatNumber {
            get {
                return ResourceManager.GetString("CatNumber", resourceCulture);
            }
        }
        
        internal static string CBA {
            get {
                return ResourceManager.GetString("CBA", resourceCulture);
            }
        }
        
        internal static string Ch {
            get {
                return ResourceManager.GetString("Ch", resourceCulture);
            }
        }
        
        internal static string ChangeinAmps {
            get {
                return ResourceManager.GetString("ChangeinAmps", resourceCulture);
            }
        }
        
        internal static string ChannelOutOfRange {
            get {
                return ResourceManager.GetString("ChannelOutOfRange", resourceCulture);
            }
        }
        
        internal static string ChargerReady {
            get {
                return ResourceManager.GetString("ChargerReady", resourceCulture);
            }
        }
        
        internal static string Charging {
            get {
                return ResourceManager.GetString("Charging", resourceCulture);
            }
        }
        
        internal static string CheckingConfiguration {
            get {
                return ResourceManager.GetString("CheckingConfiguration", resourceCulture);
            }
        }
        
        internal static string CheckingForMeterPulses {
            get {
                return ResourceManager.GetString("CheckingForMeterPulses", resourceCulture);
            }
        }
        
        internal static string CheckingForValidSignals {
            get {
                return ResourceManager.GetString("CheckingForValidSignals", resourceCulture);
            }
        }
        
        internal static string CheckingTime {
            get {
                return ResourceManager.GetString("CheckingTime", resourceCulture);
            }
        }
        
        internal static string ChgClass {
            get {
                return ResourceManager.GetString("ChgClass", resourceCulture);
            }
        }
        
        internal static string ChooseExternalMemoryToContinue {
            get {
                return ResourceManager.GetString("ChooseExternalMemoryToContinue", resourceCulture);
            }
        }
        
        internal static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        internal static string Class {
            get {
                return ResourceManager.GetString("Class", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string CMUXError {
            get {
                return ResourceManager.GetString("CMUXError", resourceCulture);
            }
        }
        
        internal static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        internal static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }
        
        internal static string CommunicationFailure {
            get {
                return ResourceManager.GetString("CommunicationFailure", resourceCulture);
            }
        }
        
        internal static string CommunicationIdAbbrev {
            get {
                return ResourceManager.GetString("CommunicationIdAbbrev", resourceCulture);
            }
        }
        
        internal static string Company {
            get {
                return ResourceManager.GetString("Company", resourceCulture);
            }
        }
        
        internal static string ComparetoStandard {
            get {
                return ResourceManager.GetString("ComparetoStandard", resourceCulture);
            }
        }
        
        internal static string ComponentMeterTest {
            get {
                return ResourceManager.GetString("ComponentMeterTest", resourceCulture);
            }
        }
        
        internal static string ComponentTest {
            get {
                return ResourceManager.GetString("ComponentTest", resourceCulture);
            }
        }
        
        internal static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        internal static string Configure {
            get {
                return ResourceManager.GetString("Configure", resourceCulture);
            }
        }
        
        internal static string ConfiguringLowLevelDLLs {
            get {
                return ResourceManager.GetString("ConfiguringLowLevelDLLs", resourceCulture);
            }
        }
        
        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        internal static string Connection {
            get {
                return ResourceManager.GetString("Connection", resourceCulture);
            }
        }
        
        internal static string ConnectProbesforBenchTopCTTest {
            get {
                return ResourceManager.GetString("ConnectProbesforBenchTopCTTest", resourceCulture);
            }
        }
        
        internal static string ConnectprobesforCustomerLoadTestthenpressNEXT {
            get {
                return ResourceManager.GetString("ConnectprobesforCustomerLoadTestthenpressNEXT", resourceCulture);
            }
        }
        
        internal static string ConnectProbesforPhantomLoadTest {
            get {
                return ResourceManager.GetString("ConnectProbesforPhantomLoadTest", resourceCulture);
            }
        }
        
        internal static string ConnectToCalibrationSystem {
            get {
                return ResourceManager.GetString("ConnectToCalibrationSystem", resourceCulture);
            }
        }
        
        internal static string ConnecttoMeterSiteManager {
            get {
                return ResourceManager.GetString("ConnecttoMeterSiteManager", resourceCulture);
            }
        }
        
        internal static string ConnectView {
            get {
                return ResourceManager.GetString("ConnectView", resourceCulture);
            }
        }
        
        internal static string Continue {
            get {
                return ResourceManager.GetString("Continue", resourceCulture);
            }
        }
        
        internal static string ContinueWithInvalidSignals {
            get {
                return ResourceManager.GetString("ContinueWithInvalidSignals", resourceCulture);
            }
        }
        
        internal static string CorrectionFactor {
            get {
                return ResourceManager.GetString("CorrectionFactor", resourceCulture);
            }
        }
        
        internal static string CouldNotCopyFilesDueToError {
            get {
                return ResourceManager.GetString("CouldNotCopyFilesDueToError", resourceCulture);
            }
        }
        
        internal static string CouldNotFindaMemoryDeviceWithSufficientFreeSpace {
            get {
                return ResourceManager.GetString("CouldNotFindaMemoryDeviceWithSufficientFreeSpace", resourceCulture);
            }
        }
        
        internal static string CouldNotFindTheDataTrendFile {
            get {
                return ResourceManager.GetString("CouldNotFindTheDataTrendFile", resourceCulture);
            }
        }
        
        internal static string CouldNotSaveDataPleaseCorrectTheFollowingProblems {
            get {
                return ResourceManager.GetString("CouldNotSaveDataPleaseCorrectTheFollowingProblems", resourceCulture);
            }
        }
        
        internal static string CouldNotStartWFG {
            get {
                return ResourceManager.GetString("CouldNotStartWFG", resourceCulture);
            }
        }
        
        internal static string Count {
            get {
                return ResourceManager.GetString("Count", resourceCulture);
            }
        }
        
        internal static string Counter {
            get {
                return ResourceManager.GetString("Counter", resourceCulture);
            }
        }
        
        internal static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        internal static string CourierNew {
            get {
                return ResourceManager.GetString("CourierNew", resourceCulture);
            }
        }
        
        internal static string CreateCustomSetup {
            get {
                return ResourceManager.GetString("CreateCustomSetup", resourceCulture);
            }
        }
        
        internal static string CreepTest {
            get {
                return ResourceManager.GetString("CreepTest", resourceCulture);
            }
        }
        
        internal static string CT {
            get {
                return ResourceManager.GetString("CT", resourceCulture);
            }
        }
        
        internal static string CTBenchTopTesting {
            get {
                return ResourceManager.GetString("CTBenchTopTesting", resourceCulture);
            }
        }
        
        internal static string CTBenchTopTestingLoadBox {
            get {
                return ResourceManager.GetString("CTBenchTopTestingLoadBox", resourceCulture);
            }
        }
        
        internal static string CTBoostTestingLoadBox {
            get {
                return ResourceManager.GetString("CTBoostTestingLoadBox", resourceCulture);
            }
        }
        
        internal static string CTBoostTestSetup {
            get {
                return ResourceManager.GetString("CTBoostTestSetup", resourceCulture);
            }
        }
        
        internal static string CTBurdenMeasurement {
            get {
                return ResourceManager.GetString("CTBurdenMeasurement", resourceCulture);
            }
        }
        
        internal static string CTCaption {
            get {
                return ResourceManager.GetString("CTCaption", resourceCulture);
            }
        }
        
        internal static string CTDemagnetization {
            get {
                return ResourceManager.GetString("CTDemagnetization", resourceCulture);
            }
        }
        
        internal static string CTDemagPhase {
            get {
                return ResourceManager.GetString("CTDemagPhase", resourceCulture);
            }
        }
        
        internal static string CtEditor {
            get {
                return ResourceManager.GetString("CtEditor", resourceCulture);
            }
        }
        
        internal static string CtMode {
            get {
                return ResourceManager.GetString("CtMode", resourceCulture);
            }
        }
        
        internal static string CtPhase {
            get {
                return ResourceManager.GetString("CtPhase", resourceCulture);
            }
        }
        
        internal static string CTRatioTest {
            get {
                return ResourceManager.GetString("CTRatioTest", resourceCulture);
            }
        }
        
        internal static string CtSymbol {
            get {
                return ResourceManager.GetString("CtSymbol", resourceCulture);
            }
        }
        
        internal static string CtTest {
            get {
                return ResourceManager.GetString("CtTest", resourceCulture);
            }
        }
        
        internal static string CtTestFinalCheck {
            get {
                return ResourceManager.GetString("CtTestFinalCheck", resourceCulture);
            }
        }
        
        internal static string CtTesting {
            get {
                return ResourceManager.GetString("CtTesting", resourceCulture);
            }
        }
        
        internal static string CTTestingCustomerLoad {
            get {
                return ResourceManager.GetString("CTTestingCustomerLoad", resourceCulture);
            }
        }
        
        internal static string CtTestingResults {
            get {
                return ResourceManager.GetString("CtTestingResults", resourceCulture);
            }
        }
        
        internal static string CtTestingResultsData {
            get {
                return ResourceManager.GetString("CtTestingResultsData", resourceCulture);
            }
        }
        
        internal static string CtTestingResultsGraphs {
            get {
                return ResourceManager.GetString("CtTestingResultsGraphs", resourceCulture);
            }
        }
        
        internal static string CtTestSetup {
            get {
                return ResourceManager.GetString("CtTestSetup", resourceCulture);
            }
        }
        
        internal static string Current {
            get {
                return ResourceManager.GetString("Current", resourceCulture);
            }
        }
        
        internal static string CurrentAbbrev {
            get {
                return ResourceManager.GetString("CurrentAbbrev", resourceCulture);
            }
        }
        
        internal static string CurrentChar {
            get {
                return ResourceManager.GetString("CurrentChar", resourceCulture);
            }
        }
        
        internal static string CurrentClass {
            get {
                return ResourceManager.GetString("CurrentClass", resourceCulture);
            }
        }
        
        internal static string CurrentExceedsMaxRatedValue {
            get {
                return ResourceManager.GetString("CurrentExceedsMaxRatedValue", resourceCulture);
            }
        }
        
        internal static string CurrentI {
            get {
                return ResourceManager.GetString("CurrentI", resourceCulture);
            }
        }
        
        internal static string CurrentLessthanMinRatedValue {
            get {
                return ResourceManager.GetString("CurrentLessthanMinRatedValue", resourceCulture);
            }
        }
        
        internal static string CurrentmA {
            get {
                return ResourceManager.GetString("CurrentmA", resourceCulture);
            }
        }
        
        internal static string CurrentMaxAbbrev {
            get {
                return ResourceManager.GetString("CurrentMaxAbbrev", resourceCulture);
            }
        }
        
        internal static string CurrentNeutralAbbrev {
            get {
                return ResourceManager.GetString("CurrentNeutralAbbrev", resourceCulture);
            }
        }
        
        internal static string CurrentStAbbrev {
            get {
                return ResourceManager.GetString("CurrentStAbbrev", resourceCulture);
            }
        }
        
        internal static string CurrentSymbol {
            get {
                return ResourceManager.GetString("CurrentSymbol", resourceCulture);
            }
        }
        
        internal static string Customer {
            get {
                return ResourceManager.GetString("Customer", resourceCulture);
            }
        }
        
        internal static string CustomerLoad {
            get {
                return ResourceManager.GetString("CustomerLoad", resourceCulture);
            }
        }
        
        internal static string CustomerLoadMeterTest {
            get {
                return ResourceManager.GetString("CustomerLoadMeterTest", resourceCulture);
            }
        }
        
        internal static string CustomerLoadTest {
            get {
                return ResourceManager.GetString("CustomerLoadTest", resourceCulture);
            }
        }
        
        internal static string CustomerLoadTestResults {
            get {
                return ResourceManager.GetString("CustomerLoadTestResults", resourceCulture);
            }
        }
        
        internal static string CustomerLoadTestSetup {
            get {
                return ResourceManager.GetString("CustomerLoadTestSetup", resourceCulture);
            }
        }
        
        internal static string CustomFieldsforSiteDescription {
            get {
                return ResourceManager.GetString("CustomFieldsforSiteDescription", resourceCulture);
            }
        }
        
        internal static string CustomFieldsforTestSession {
            get {
                return ResourceManager.GetString("CustomFieldsforTestSession", resourceCulture);
            }
        }
        
        internal static string CustomTestParameters {
            get {
                return ResourceManager.GetString("CustomTestParameters", resourceCulture);
            }
        }
        
        internal static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        internal static string DataAcquisitionFailed {
            get {
                return ResourceManager.GetString("DataAcquisitionFailed", resourceCulture);
            }
        }
        
        internal static string DataTrend {
            get {
                return ResourceManager.GetString("DataTrend", resourceCulture);
            }
        }
        
        internal static string DataTrendFileNotFound {
            get {
                return ResourceManager.GetString("DataTrendFileNotFound", resourceCulture);
            }
        }
        
        internal static string DataTrendGraphs {
            get {
                return ResourceManager.GetString("DataTrendGraphs", resourceCulture);
            }
        }
        
        internal static string DataTrending {
            get {
                return ResourceManager.GetString("DataTrending", resourceCulture);
            }
        }
        
        internal static string DataTrendingCompleteDataSaved {
            get {
                return ResourceManager.GetString("DataTrendingCompleteDataSaved", resourceCulture);
            }
        }
        
        internal static string DataTrendingSetup {
            get {
                return ResourceManager.GetString("DataTrendingSetup", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string DateandTimeFormats {
            get {
                return ResourceManager.GetString("DateandTimeFormats", resourceCulture);
            }
        }
        
        internal static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }
        
        internal static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        internal static string DCMeasurement {
            get {
                return ResourceManager.GetString("DCMeasurement", resourceCulture);
            }
        }
        
        internal static string DCO {
            get {
                return ResourceManager.GetString("DCO", resourceCulture);
            }
        }
        
        internal static string DCOHistory {
            get {
                return ResourceManager.GetString("DCOHistory", resourceCulture);
            }
        }
        
        internal static string DeadSiteCT {
            get {
                return ResourceManager.GetString("DeadSiteCT", resourceCulture);
            }
        }
        
        internal static string DefaultPulseOutputMode {
            get {
                return ResourceManager.GetString("DefaultPulseOutputMode", resourceCulture);
            }
        }
        
        internal static string Degrees {
            get {
                return ResourceManager.GetString("Degrees", resourceCulture);
            }
        }
        
        internal static string DegreesSlashMinutes {
            get {
                return ResourceManager.GetString("DegreesSlashMinutes", resourceCulture);
            }
        }
        
        internal static string DelayBetweenEachPage {
            get {
                return ResourceManager.GetString("DelayBetweenEachPage", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string DeleteLiveTestSetup {
            get {
                return ResourceManager.GetString("DeleteLiveTestSetup", resourceCulture);
            }
        }
        
        internal static string DeletePromptCaption {
            get {
                return ResourceManager.GetString("DeletePromptCaption", resourceCulture);
            }
        }
        
        internal static string DeleteRow {
            get {
                return ResourceManager.GetString("DeleteRow", resourceCulture);
            }
        }
        
        internal static string DeleteSetup {
            get {
                return ResourceManager.GetString("DeleteSetup", resourceCulture);
            }
        }
        
        internal static string DeleteSiteAndTestData {
            get {
                return ResourceManager.GetString("DeleteSiteAndTestData", resourceCulture);
            }
        }
        
        internal static string DeleteTestData {
            get {
                return ResourceManager.GetString("DeleteTestData", resourceCulture);
            }
        }
        
        internal static string DeleteUnusedTestSetup {
            get {
                return ResourceManager.GetString("DeleteUnusedTestSetup", resourceCulture);
            }
        }
        
        internal static string DemagInProcess {
            get {
                return ResourceManager.GetString("DemagInProcess", resourceCulture);
            }
        }
        
        internal static string DemagnetizationFailed {
            get {
                return ResourceManager.GetString("DemagnetizationFailed", resourceCulture);
            }
        }
        
        internal static string Demagnetize {
            get {
                return ResourceManager.GetString("Demagnetize", resourceCulture);
            }
        }
        
        internal static string DemagnitizationCannotBeRun {
            get {
                return ResourceManager.GetString("DemagnitizationCannotBeRun", resourceCulture);
            }
        }
        
        internal static string Demand {
            get {
                return ResourceManager.GetString("Demand", resourceCulture);
            }
        }
        
        internal static string DemandInterval {
            get {
                return ResourceManager.GetString("DemandInterval", resourceCulture);
            }
        }
        
        internal static string DemandIntervalAbbrev {
            get {
                return ResourceManager.GetString("DemandIntervalAbbrev", resourceCulture);
            }
        }
        
        internal static string DemandPeriod {
            get {
                return ResourceManager.GetString("DemandPeriod", resourceCulture);
            }
        }
        
        internal static string DemandPeriodInSeconds {
            get {
                return ResourceManager.GetString("DemandPeriodInSeconds", resourceCulture);
            }
        }
        
        internal static string DemandTest {
            get {
                return ResourceManager.GetString("DemandTest", resourceCulture);
            }
        }
        
        internal static string DemandTestNoSite {
            get {
                return ResourceManager.GetString("DemandTestNoSite", resourceCulture);
            }
        }
        
        internal static string DemandTestOptions {
            get {
                return ResourceManager.GetString("DemandTestOptions", resourceCulture);
            }
        }
        
        internal static string DemandTestResults {
            get {
                return ResourceManager.GetString("DemandTestResults", resourceCulture);
            }
        }
        
        internal static string DemandTestSetup {
            get {
                return ResourceManager.GetString("DemandTestSetup", resourceCulture);
            }
        }
        
        internal static string DemandTestTime {
            get {
                return ResourceManager.GetString("DemandTestTime", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string DeselectSite {
            get {
                return ResourceManager.GetString("DeselectSite", resourceCulture);
            }
        }
        
        internal static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        internal static string DetectingProbes {
            get {
                return ResourceManager.GetString("DetectingProbes", resourceCulture);
            }
        }
        
        internal static string DetectingProbesDotDotDot {
            get {
                return ResourceManager.GetString("DetectingProbesDotDotDot", resourceCulture);
            }
        }
        
        internal static string device {
            get {
                return ResourceManager.GetString("device", resourceCulture);
            }
        }
        
        internal static string Diameter {
            get {
                return ResourceManager.GetString("Diameter", resourceCulture);
            }
        }
        
        internal static string Digital3_3V {
            get {
                return ResourceManager.GetString("Digital3_3V", resourceCulture);
            }
        }
        
        internal static string DigitalMultimeter {
            get {
                return ResourceManager.GetString("DigitalMultimeter", resourceCulture);
            }
        }
        
        internal static string DigitalMultimeterModeX {
            get {
                return ResourceManager.GetString("DigitalMultimeterModeX", resourceCulture);
            }
        }
        
        internal static string DigitalPower {
            get {
                return ResourceManager.GetString("DigitalPower", resourceCulture);
            }
        }
        
        internal static string Direct {
            get {
                return ResourceManager.GetString("Direct", resourceCulture);
            }
        }
        
        internal static string DirectInputs {
            get {
                return ResourceManager.GetString("DirectInputs", resourceCulture);
            }
        }
        
        internal static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        internal static string DisableRatios {
            get {
                return ResourceManager.GetString("DisableRatios", resourceCulture);
            }
        }
        
        internal static string DiscardAndExit {
            get {
                return ResourceManager.GetString("DiscardAndExit", resourceCulture);
            }
        }
        
        internal static string DisplacementPowerFactorAbbrev {
            get {
                return ResourceManager.GetString("DisplacementPowerFactorAbbrev", resourceCulture);
            }
        }
        
        internal static string Display {
            get {
                return ResourceManager.GetString("Display", resourceCulture);
            }
        }
        
        internal static string DisplayedPhaseDifference {
            get {
                return ResourceManager.GetString("DisplayedPhaseDifference", resourceCulture);
            }
        }
        
        internal static string DisplayPair {
            get {
                return ResourceManager.GetString("DisplayPair", resourceCulture);
            }
        }
        
        internal static string DisplayParallelogramAbsoluteData {
            get {
                return ResourceManager.GetString("DisplayParallelogramAbsoluteData", resourceCulture);
            }
        }
        
        internal static string DisplayParallelogramRelativeToZeroBurden {
            get {
                return ResourceManager.GetString("DisplayParallelogramRelativeToZeroBurden", resourceCulture);
            }
        }
        
        internal static string DisplayPhaseDifference {
            get {
                return ResourceManager.GetString("DisplayPhaseDifference", resourceCulture);
            }
        }
        
        internal static string DisplayPreferences {
            get {
                return ResourceManager.GetString("DisplayPreferences", resourceCulture);
            }
        }
        
        internal static string DisplaySignals {
            get {
                return ResourceManager.GetString("DisplaySignals", resourceCulture);
            }
        }
        
        internal static string DoDemandTest {
            get {
                return ResourceManager.GetString("DoDemandTest", resourceCulture);
            }
        }
        
        internal static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }
        
        internal static string DoneDeletingAllSiteAndTest {
            get {
                return ResourceManager.GetString("DoneDeletingAllSiteAndTest", resourceCulture);
            }
        }
        
        internal static string DoneDeletingAllTest {
            get {
                return ResourceManager.GetString("DoneDeletingAllTest", resourceCulture);
            }
        }
        
        internal static string DoneUploadingData {
            get {
                return ResourceManager.GetString("DoneUploadingData", resourceCulture);
            }
        }
        
        internal static string DoubleWrap {
            get {
                return ResourceManager.GetString("DoubleWrap", resourceCulture);
            }
        }
        
        internal static string DoubleWrapProbe {
            get {
                return ResourceManager.GetString("DoubleWrapProbe", resourceCulture);
            }
        }
        
        internal static string DownloadingWorkQueueFromServer {
            get {
                return ResourceManager.GetString("DownloadingWorkQueueFromServer", resourceCulture);
            }
        }
        
        internal static string DownloadWorkQueue {
            get {
                return ResourceManager.GetString("DownloadWorkQueue", resourceCulture);
            }
        }
        
        internal static string DoYouWantToContinueAnyway {
            get {
                return ResourceManager.GetString("DoYouWantToContinueAnyway", resourceCulture);
            }
        }
        
        internal static string DoYouWantToDeleteTestDataCurrentlyOnTheAnalyzer {
            get {
                return ResourceManager.GetString("DoYouWantToDeleteTestDataCurrentlyOnTheAnalyzer", resourceCulture);
            }
        }
        
        internal static string DoYouWantToTryBackingUpToAnotherMemoryDevice {
            get {
                return ResourceManager.GetString("DoYouWantToTryBackingUpToAnotherMemoryDevice", resourceCulture);
            }
        }
        
        internal static string DriveCurrent {
            get {
                return ResourceManager.GetString("DriveCurrent", resourceCulture);
            }
        }
        
        internal static string DTFifteenMinuteIntervals {
            get {
                return ResourceManager.GetString("DTFifteenMinuteIntervals", resourceCulture);
            }
        }
        
        internal static string DTFiveMinuteIntervals {
            get {
                return ResourceManager.GetString("DTFiveMinuteIntervals", resourceCulture);
            }
        }
        
        internal static string DTThreeMinuteIntervals {
            get {
                return ResourceManager.GetString("DTThreeMinuteIntervals", resourceCulture);
            }
        }
        
        internal static string DTViewDemandAverage {
            get {
                return ResourceManager.GetString("DTViewDemandAverage", resourceCulture);
            }
        }
        
        internal static string DTViewDemandSum {
            get {
                return ResourceManager.GetString("DTViewDemandSum", resourceCulture);
            }
        }
        
        internal static string DTViewEnergy {
            get {
                return ResourceManager.GetString("DTViewEnergy", resourceCulture);
            }
        }
        
        internal static string EachTestMustHaveANonZero {
            get {
                return ResourceManager.GetString("EachTestMustHaveANonZero", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string EditCT {
            get {
                return ResourceManager.GetString("EditCT", resourceCulture);
            }
        }
        
        internal static string EditPLS {
            get {
                return ResourceManager.GetString("EditPLS", resourceCulture);
            }
        }
        
        internal static string EditSetup {
            get {
                return ResourceManager.GetString("EditSetup", resourceCulture);
            }
        }
        
        internal static string EditSite {
            get {
                return ResourceManager.GetString("EditSite", resourceCulture);
            }
        }
        
        internal static string EditTestNotes {
            get {
                return ResourceManager.GetString("EditTestNotes", resourceCulture);
            }
        }
        
        internal static string EditTestSessionNotes {
            get {
                return ResourceManager.GetString("EditTestSessionNotes", resourceCulture);
            }
        }
        
        internal static string ElapsedTime {
            get {
                return ResourceManager.GetString("ElapsedTime", resourceCulture);
            }
        }
        
        internal static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        internal static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        internal static string Enableaudiofeedback {
            get {
                return ResourceManager.GetString("Enableaudiofeedback", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        internal static string EnableItem {
            get {
                return ResourceManager.GetString("EnableItem", resourceCulture);
            }
        }
        
        internal static string EnableLoadBoxLogging {
            get {
                return ResourceManager.GetString("EnableLoadBoxLogging", resourceCulture);
            }
        }
        
        internal static string EnablePassFail {
            get {
                return ResourceManager.GetString("EnablePassFail", resourceCulture);
            }
        }
        
        internal static string EnableRatios {
            get {
                return ResourceManager.GetString("EnableRatios", resourceCulture);
            }
        }
        
        internal static string EncounteredUnexpected {
            get {
                return ResourceManager.GetString("EncounteredUnexpected", resourceCulture);
            }
        }
        
        internal static string EndRegister {
            get {
                return ResourceManager.GetString("EndRegister", resourceCulture);
            }
        }
        
        internal static string EndTest {
            get {
                return ResourceManager.GetString("EndTest", resourceCulture);
            }
        }
        
        internal static string EnergyDelivered {
            get {
                return ResourceManager.GetString("EnergyDelivered", resourceCulture);
            }
        }
        
        internal static string EnergyReceived {
            get {
                return ResourceManager.GetString("EnergyReceived", resourceCulture);
            }
        }
        
        internal static string EnergyTestMode {
            get {
                return ResourceManager.GetString("EnergyTestMode", resourceCulture);
            }
        }
        
        internal static string EnterTestSetupNameHere {
            get {
                return ResourceManager.GetString("EnterTestSetupNameHere", resourceCulture);
            }
        }
        
        internal static string EntryForAmpsMustBeBetween {
            get {
                return ResourceManager.GetString("EntryForAmpsMustBeBetween", resourceCulture);
            }
        }
        
        internal static string EntryForErrorLimitsMustBe {
            get {
                return ResourceManager.GetString("EntryForErrorLimitsMustBe", resourceCulture);
            }
        }
        
        internal static string EntryForPowerFactorMustBeBetween {
            get {
                return ResourceManager.GetString("EntryForPowerFactorMustBeBetween", resourceCulture);
            }
        }
        
        internal static string EntryForVoltsMustBeBetween {
            get {
                return ResourceManager.GetString("EntryForVoltsMustBeBetween", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ErrorLim {
            get {
                return ResourceManager.GetString("ErrorLim", resourceCulture);
            }
        }
        
        internal static string ErrorLimits {
            get {
                return ResourceManager.GetString("ErrorLimits", resourceCulture);
            }
        }
        
        internal static string EstimatedTimeRemainingInInterval {
            get {
                return ResourceManager.GetString("EstimatedTimeRemainingInInterval", resourceCulture);
            }
        }
        
        internal static string EstimatedTotalTimeRemaining {
            get {
                return ResourceManager.GetString("EstimatedTotalTimeRemaining", resourceCulture);
            }
        }
        
        internal static string Ethernet {
            get {
                return ResourceManager.GetString("Ethernet", resourceCulture);
            }
        }
        
        internal static string Even {
            get {
                return ResourceManager.GetString("Even", resourceCulture);
            }
        }
        
        internal static string Event {
            get {
                return ResourceManager.GetString("Event", resourceCulture);
            }
        }
        
        internal static string EventHigh {
            get {
                return ResourceManager.GetString("EventHigh", resourceCulture);
            }
        }
        
        internal static string EventLow {
            get {
                return ResourceManager.GetString("EventLow", resourceCulture);
            }
        }
        
        internal static string EventMode {
            get {
                return ResourceManager.GetString("EventMode", resourceCulture);
            }
        }
        
        internal static string EventNo {
            get {
                return ResourceManager.GetString("EventNo", resourceCulture);
            }
        }
        
        internal static string Events {
            get {
                return ResourceManager.GetString("Events", resourceCulture);
            }
        }
        
        internal static string EventTable {
            get {
                return ResourceManager.GetString("EventTable", resourceCulture);
            }
        }
        
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        internal static string Expand {
            get {
                return ResourceManager.GetString("Expand", resourceCulture);
            }
        }
        
        internal static string ExternalSD {
            get {
                return ResourceManager.GetString("ExternalSD", resourceCulture);
            }
        }
        
        internal static string Fail {
            get {
                return ResourceManager.GetString("Fail", resourceCulture);
            }
        }
        
        internal static string FailedToConnectToWebHost {
            get {
                return ResourceManager.GetString("FailedToConnectToWebHost", resourceCulture);
            }
        }
        
        internal static string FAiledToStartMTA15Z {
            get {
                return ResourceManager.GetString("FAiledToStartMTA15Z", resourceCulture);
            }
        }
        
        internal static string FailedToStartWFG {
            get {
                return ResourceManager.GetString("FailedToStartWFG", resourceCulture);
            }
        }
        
        internal static string FailureCouldNotStarDataTrending {
            get {
                return ResourceManager.GetString("FailureCouldNotStarDataTrending", resourceCulture);
            }
        }
        
        internal static string Fault {
            get {
                return ResourceManager.GetString("Fault", resourceCulture);
            }
        }
        
        internal static string FDRMS {
            get {
                return ResourceManager.GetString("FDRMS", resourceCulture);
            }
        }
        
        internal static string FDRMSDesc {
            get {
                return ResourceManager.GetString("FDRMSDesc", resourceCulture);
            }
        }
        
        internal static string Feet {
            get {
                return ResourceManager.GetString("Feet", resourceCulture);
            }
        }
        
        internal static string FFTBased {
            get {
                return ResourceManager.GetString("FFTBased", resourceCulture);
            }
        }
        
        internal static string FieldCharacterLimit {
            get {
                return ResourceManager.GetString("FieldCharacterLimit", resourceCulture);
            }
        }
        
        internal static string FiftyAmp {
            get {
                return ResourceManager.GetString("FiftyAmp", resourceCulture);
            }
        }
        
        internal static string FinalCheck {
            get {
                return ResourceManager.GetString("FinalCheck", resourceCulture);
            }
        }
        
        internal static string finishesyoumayhavetoplugitbackinandresetagaininorderfor {
            get {
                return ResourceManager.GetString("finishesyoumayhavetoplugitbackinandresetagaininorderfor", resourceCulture);
            }
        }
        
        internal static string Flow {
            get {
                return ResourceManager.GetString("Flow", resourceCulture);
            }
        }
        
        internal static string For {
            get {
                return ResourceManager.GetString("For", resourceCulture);
            }
        }
        
        internal static string Form {
            get {
                return ResourceManager.GetString("Form", resourceCulture);
            }
        }
        
        internal static string FormatMega {
            get {
                return ResourceManager.GetString("FormatMega", resourceCulture);
            }
        }
        
        internal static string FormatPerPhase {
            get {
                return ResourceManager.GetString("FormatPerPhase", resourceCulture);
            }
        }
        
        internal static string FormatPerSerialNoAbbrev {
            get {
                return ResourceManager.GetString("FormatPerSerialNoAbbrev", resourceCulture);
            }
        }
        
        internal static string FormatRatio {
            get {
                return ResourceManager.GetString("FormatRatio", resourceCulture);
            }
        }
        
        internal static string Formats {
            get {
                return ResourceManager.GetString("Formats", resourceCulture);
            }
        }
        
        internal static string fortheprocesstocomplete {
            get {
                return ResourceManager.GetString("fortheprocesstocomplete", resourceCulture);
            }
        }
        
        internal static string FPGAClockTime {
            get {
                return ResourceManager.GetString("FPGAClockTime", resourceCulture);
            }
        }
        
        internal static string FREQAbbrev {
            get {
                return ResourceManager.GetString("FREQAbbrev", resourceCulture);
            }
        }
        
        internal static string Frequency {
            get {
                return ResourceManager.GetString("Frequency", resourceCulture);
            }
        }
        
        internal static string FullAnalysis {
            get {
                return ResourceManager.GetString("FullAnalysis", resourceCulture);
            }
        }
        
        internal static string Fund {
            get {
                return ResourceManager.GetString("Fund", resourceCulture);
            }
        }
        
        internal static string Fundamental {
            get {
                return ResourceManager.GetString("Fundamental", resourceCulture);
            }
        }
        
        internal static string FundamentalFrequencyAbbrevCaps {
            get {
                return ResourceManager.GetString("FundamentalFrequencyAbbrevCaps", resourceCulture);
            }
        }
        
        internal static string FundDesc {
            get {
                return ResourceManager.GetString("FundDesc", resourceCulture);
            }
        }
        
        internal static string GeneralSettings {
            get {
                return ResourceManager.GetString("GeneralSettings", resourceCulture);
            }
        }
        
        internal static string GeneralVolume {
            get {
                return ResourceManager.GetString("GeneralVolume", resourceCulture);
            }
        }
        
        internal static string GettingListOfSitesInWorkQueue {
            get {
                return ResourceManager.GetString("GettingListOfSitesInWorkQueue", resourceCulture);
            }
        }
        
        internal static string GettingRequestedWorkQueue {
            get {
                return ResourceManager.GetString("GettingRequestedWorkQueue", resourceCulture);
            }
        }
        
        internal static string GoBack {
            get {
                return ResourceManager.GetString("GoBack", resourceCulture);
            }
        }
        
        internal static string GPS {
            get {
                return ResourceManager.GetString("GPS", resourceCulture);
            }
        }
        
        internal static string GPSLatitude {
            get {
                return ResourceManager.GetString("GPSLatitude", resourceCulture);
            }
        }
        
        internal static string GPSLongitude {
            get {
                return ResourceManager.GetString("GPSLongitude", resourceCulture);
            }
        }
        
        internal static string Graphs {
            get {
                return ResourceManager.GetString("Graphs", resourceCulture);
            }
        }
        
        internal static string Green {
            get {
                return ResourceManager.GetString("Green", resourceCulture);
            }
        }
        
        internal static string HarmAbbrev {
            get {
                return ResourceManager.GetString("HarmAbbrev", resourceCulture);
            }
        }
        
        internal static string Harmonic {
            get {
                return ResourceManager.GetString("Harmonic", resourceCulture);
            }
        }
        
        internal static string HarmonicAbbrev {
            get {
                return ResourceManager.GetString("HarmonicAbbrev", resourceCulture);
            }
        }
        
        internal static string HarmonicAnalysis {
            get {
                return ResourceManager.GetString("HarmonicAnalysis", resourceCulture);
            }
        }
        
        internal static string HarmonicDetails {
            get {
                return ResourceManager.GetString("HarmonicDetails", resourceCulture);
            }
        }
        
        internal static string HarmonicLimits {
            get {
                return ResourceManager.GetString("HarmonicLimits", resourceCulture);
            }
        }
        
        internal static string Harmonics {
            get {
                return ResourceManager.GetString("Harmonics", resourceCulture);
            }
        }
        
        internal static string Hi {
            get {
                return ResourceManager.GetString("Hi", resourceCulture);
            }
        }
        
        internal static string Horizontal {
            get {
                return ResourceManager.GetString("Horizontal", resourceCulture);
            }
        }
        
        internal static string Hostname {
            get {
                return ResourceManager.GetString("Hostname", resourceCulture);
            }
        }
        
        internal static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        internal static string hoursminutessecondsparens {
            get {
                return ResourceManager.GetString("hoursminutessecondsparens", resourceCulture);
            }
        }
        
        internal static string Hz {
            get {
                return ResourceManager.GetString("Hz", resourceCulture);
            }
        }
        
        internal static string IECVoltageChar {
            get {
                return ResourceManager.GetString("IECVoltageChar", resourceCulture);
            }
        }
        
        internal static string IEEEAccuracyParallelogram {
            get {
                return ResourceManager.GetString("IEEEAccuracyParallelogram", resourceCulture);
            }
        }
        
        internal static string IEEEAndUserDefinedAccuracyParallelogram {
            get {
                return ResourceManager.GetString("IEEEAndUserDefinedAccuracyParallelogram", resourceCulture);
            }
        }
        
        internal static string IfNoMeterisSelectedYouMustEnteraValueGreaterThan0ForKt {
            get {
                return ResourceManager.GetString("IfNoMeterisSelectedYouMustEnteraValueGreaterThan0ForKt", resourceCulture);
            }
        }
        
        internal static string Ifthememorystoragedevicehassufficientfreespacetostore {
            get {
                return ResourceManager.GetString("Ifthememorystoragedevicehassufficientfreespacetostore", resourceCulture);
            }
        }
        
        internal static string Ignore {
            get {
                return ResourceManager.GetString("Ignore", resourceCulture);
            }
        }
        
        internal static string Important {
            get {
                return ResourceManager.GetString("Important", resourceCulture);
            }
        }
        
        internal static string IMPORTANTIfthetimezoneisincorrectpressF3tocorrectitnow {
            get {
                return ResourceManager.GetString("IMPORTANTIfthetimezoneisincorrectpressF3tocorrectitnow", resourceCulture);
            }
        }
        
        internal static string ImpPerKwh {
            get {
                return ResourceManager.GetString("ImpPerKwh", resourceCulture);
            }
        }
        
        internal static string InformationAbbrev {
            get {
                return ResourceManager.GetString("InformationAbbrev", resourceCulture);
            }
        }
        
        internal static string InitializingDotDotDot {
            get {
                return ResourceManager.GetString("InitializingDotDotDot", resourceCulture);
            }
        }
        
        internal static string InitializingLowLevelDLLs {
            get {
                return ResourceManager.GetString("InitializingLowLevelDLLs", resourceCulture);
            }
        }
        
        internal static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }
        
        internal static string InputRange {
            get {
                return ResourceManager.GetString("InputRange", resourceCulture);
            }
        }
        
        internal static string InputValueIsNotANumber {
            get {
                return ResourceManager.GetString("InputValueIsNotANumber", resourceCulture);
            }
        }
        
        internal static string InsertDevicePressSCAN {
            get {
                return ResourceManager.GetString("InsertDevicePressSCAN", resourceCulture);
            }
        }
        
        internal static string InsertMemoryStorageDeviceAndPressSCANWhenReady {
            get {
                return ResourceManager.GetString("InsertMemoryStorageDeviceAndPressSCANWhenReady", resourceCulture);
            }
        }
        
        internal static string INSTALL {
            get {
                return ResourceManager.GetString("INSTALL", resourceCulture);
            }
        }
        
        internal static string InstallaSystemUpgrade {
            get {
                return ResourceManager.GetString("InstallaSystemUpgrade", resourceCulture);
            }
        }
        
        internal static string InstallDate {
            get {
                return ResourceManager.GetString("InstallDate", resourceCulture);
            }
        }
        
        internal static string InstalledOptions {
            get {
                return ResourceManager.GetString("InstalledOptions", resourceCulture);
            }
        }
        
        internal static string InstallUpgrade {
            get {
                return ResourceManager.GetString("InstallUpgrade", resourceCulture);
            }
        }
        
        internal static string Instant {
            get {
                return ResourceManager.GetString("Instant", resourceCulture);
            }
        }
        
        internal static string Instantaneous {
            get {
                return ResourceManager.GetString("Instantaneous", resourceCulture);
            }
        }
        
        internal static string Instruction {
            get {
                return ResourceManager.GetString("Instruction", resourceCulture);
            }
        }
        
        internal static string InstrumentTransformerTesting {
            get {
                return ResourceManager.GetString("InstrumentTransformerTesting", resourceCulture);
            }
        }
        
        internal static string IntegratedSiteTest {
            get {
                return ResourceManager.GetString("IntegratedSiteTest", resourceCulture);
            }
        }
        
        internal static string IntegratedSiteTestReview {
            get {
                return ResourceManager.GetString("IntegratedSiteTestReview", resourceCulture);
            }
        }
        
        internal static string IntegratedSiteTestSetup {
            get {
                return ResourceManager.GetString("IntegratedSiteTestSetup", resourceCulture);
            }
        }
        
        internal static string Internal {
            get {
                return ResourceManager.GetString("Internal", resourceCulture);
            }
        }
        
        internal static string InternalMemory {
            get {
                return ResourceManager.GetString("InternalMemory", resourceCulture);
            }
        }
        
        internal static string Internals {
            get {
                return ResourceManager.GetString("Internals", resourceCulture);
            }
        }
        
        internal static string InternalSD {
            get {
                return ResourceManager.GetString("InternalSD", resourceCulture);
            }
        }
        
        internal static string InternalTemperatures {
            get {
                return ResourceManager.GetString("InternalTemperatures", resourceCulture);
            }
        }
        
        internal static string InternalVoltages {
            get {
                return ResourceManager.GetString("InternalVoltages", resourceCulture);
            }
        }
        
        internal static string Interval {
            get {
                return ResourceManager.GetString("Interval", resourceCulture);
            }
        }
        
        internal static string IntervalAbbrev {
            get {
                return ResourceManager.GetString("IntervalAbbrev", resourceCulture);
            }
        }
        
        internal static string IntervalsRemaining {
            get {
                return ResourceManager.GetString("IntervalsRemaining", resourceCulture);
            }
        }
        
        internal static string IntervalTimeBase {
            get {
                return ResourceManager.GetString("IntervalTimeBase", resourceCulture);
            }
        }
        
        internal static string intotheUSBportthenpresstheSCANkeytofindthePMXfile {
            get {
                return ResourceManager.GetString("intotheUSBportthenpresstheSCANkeytofindthePMXfile", resourceCulture);
            }
        }
        
        internal static string InvalidSignals {
            get {
                return ResourceManager.GetString("InvalidSignals", resourceCulture);
            }
        }
        
        internal static string InvalidTimeValue {
            get {
                return ResourceManager.GetString("InvalidTimeValue", resourceCulture);
            }
        }
        
        internal static string IpAddressAbbrev {
            get {
                return ResourceManager.GetString("IpAddressAbbrev", resourceCulture);
            }
        }
        
        internal static string ISysAbbrev {
            get {
                return ResourceManager.GetString("ISysAbbrev", resourceCulture);
            }
        }
        
        internal static string ItemNameAlreadyExists {
            get {
                return ResourceManager.GetString("ItemNameAlreadyExists", resourceCulture);
            }
        }
        
        internal static string ItemNotFound {
            get {
                return ResourceManager.GetString("ItemNotFound", resourceCulture);
            }
        }
        
        internal static string ITRatiosApplied {
            get {
                return ResourceManager.GetString("ITRatiosApplied", resourceCulture);
            }
        }
        
        internal static string KeepSetup {
            get {
                return ResourceManager.GetString("KeepSetup", resourceCulture);
            }
        }
        
        internal static string Kh {
            get {
                return ResourceManager.GetString("Kh", resourceCulture);
            }
        }
        
        internal static string KiloChar {
            get {
                return ResourceManager.GetString("KiloChar", resourceCulture);
            }
        }
        
        internal static string KilowattHourTestsAbbrev {
            get {
                return ResourceManager.GetString("KilowattHourTestsAbbrev", resourceCulture);
            }
        }
        
        internal static string Kt {
            get {
                return ResourceManager.GetString("Kt", resourceCulture);
            }
        }
        
        internal static string KVA {
            get {
                return ResourceManager.GetString("KVA", resourceCulture);
            }
        }
        
        internal static string KVAh {
            get {
                return ResourceManager.GetString("KVAh", resourceCulture);
            }
        }
        
        internal static string KVAR {
            get {
                return ResourceManager.GetString("KVAR", resourceCulture);
            }
        }
        
        internal static string KVARh {
            get {
                return ResourceManager.GetString("KVARh", resourceCulture);
            }
        }
        
        internal static string KW {
            get {
                return ResourceManager.GetString("KW", resourceCulture);
            }
        }
        
        internal static string KWh {
            get {
                return ResourceManager.GetString("KWh", resourceCulture);
            }
        }
        
        internal static string KYZ {
            get {
                return ResourceManager.GetString("KYZ", resourceCulture);
            }
        }
        
        internal static string Label {
            get {
                return ResourceManager.GetString("Label", resourceCulture);
            }
        }
        
        internal static string Lag {
            get {
                return ResourceManager.GetString("Lag", resourceCulture);
            }
        }
        
        internal static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        internal static string LastTest {
            get {
                return ResourceManager.GetString("LastTest", resourceCulture);
            }
        }
        
        internal static string LCDPower {
            get {
                return ResourceManager.GetString("LCDPower", resourceCulture);
            }
        }
        
        internal static string LdLag {
            get {
                return ResourceManager.GetString("LdLag", resourceCulture);
            }
        }
        
        internal static string Lead {
            get {
                return ResourceManager.GetString("Lead", resourceCulture);
            }
        }
        
        internal static string LeadLag {
            get {
                return ResourceManager.GetString("LeadLag", resourceCulture);
            }
        }
        
        internal static string LeadLagAbbrev {
            get {
                return ResourceManager.GetString("LeadLagAbbrev", resourceCulture);
            }
        }
        
        internal static string leavingtheUSBflashdrivepluggedin {
            get {
                return ResourceManager.GetString("leavingtheUSBflashdrivepluggedin", resourceCulture);
            }
        }
        
        internal static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }
        
        internal static string lightifanyflashesDoingsowillinterruptthebackupand {
            get {
                return ResourceManager.GetString("lightifanyflashesDoingsowillinterruptthebackupand", resourceCulture);
            }
        }
        
        internal static string Line {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }
        
        internal static string LineWattCopperLoss {
            get {
                return ResourceManager.GetString("LineWattCopperLoss", resourceCulture);
            }
        }
        
        internal static string LinkedValueCaption {
            get {
                return ResourceManager.GetString("LinkedValueCaption", resourceCulture);
            }
        }
        
        internal static string Live {
            get {
                return ResourceManager.GetString("Live", resourceCulture);
            }
        }
        
        internal static string LiveDisplay {
            get {
                return ResourceManager.GetString("LiveDisplay", resourceCulture);
            }
        }
        
        internal static string LiveTest {
            get {
                return ResourceManager.GetString("LiveTest", resourceCulture);
            }
        }
        
        internal static string Lo {
            get {
                return ResourceManager.GetString("Lo", resourceCulture);
            }
        }
        
        internal static string LoadBoxCodes {
            get {
                return ResourceManager.GetString("LoadBoxCodes", resourceCulture);
            }
        }
        
        internal static string LoadBoxOverheating {
            get {
                return ResourceManager.GetString("LoadBoxOverheating", resourceCulture);
            }
        }
        
        internal static string LoadBoxOverheatingPleasecyclepoweronthePowerMaster {
            get {
                return ResourceManager.GetString("LoadBoxOverheatingPleasecyclepoweronthePowerMaster", resourceCulture);
            }
        }
        
        internal static string LoadBoxStatus {
            get {
                return ResourceManager.GetString("LoadBoxStatus", resourceCulture);
            }
        }
        
        internal static string LoadingDataPleaseWait {
            get {
                return ResourceManager.GetString("LoadingDataPleaseWait", resourceCulture);
            }
        }
        
        internal static string LoadingSiteEditor {
            get {
                return ResourceManager.GetString("LoadingSiteEditor", resourceCulture);
            }
        }
        
        internal static string LoadingTestSessionInfoFormDotDotDot {
            get {
                return ResourceManager.GetString("LoadingTestSessionInfoFormDotDotDot", resourceCulture);
            }
        }
        
        internal static string LoadingUserPreferencesForm {
            get {
                return ResourceManager.GetString("LoadingUserPreferencesForm", resourceCulture);
            }
        }
        
        internal static string LoadType {
            get {
                return ResourceManager.GetString("LoadType", resourceCulture);
            }
        }
        
        internal static string LoadTypeCodes {
            get {
                return ResourceManager.GetString("LoadTypeCodes", resourceCulture);
            }
        }
        
        internal static string Local {
            get {
                return ResourceManager.GetString("Local", resourceCulture);
            }
        }
        
        internal static string Locator {
            get {
                return ResourceManager.GetString("Locator", resourceCulture);
            }
        }
        
        internal static string LongDatePattern {
            get {
                return ResourceManager.GetString("LongDatePattern", resourceCulture);
            }
        }
        
        internal static string LongTimePattern {
            get {
                return ResourceManager.GetString("LongTimePattern", resourceCulture);
            }
        }
        
        internal static string LossesAtReferencePercent {
            get {
                return ResourceManager.GetString("LossesAtReferencePercent", resourceCulture);
            }
        }
        
        internal static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        internal static string LowPrimaryInput {
            get {
                return ResourceManager.GetString("LowPrimaryInput", resourceCulture);
            }
        }
        
        internal static string LowSecondaryInput {
            get {
                return ResourceManager.GetString("LowSecondaryInput", resourceCulture);
            }
        }
        
        internal static string LowVoltageCannotRunRegisterTest {
            get {
                return ResourceManager.GetString("LowVoltageCannotRunRegisterTest", resourceCulture);
            }
        }
        
        internal static string Main {
            get {
                return ResourceManager.GetString("Main", resourceCulture);
            }
        }
        
        internal static string MainMenu {
            get {
                return ResourceManager.GetString("MainMenu", resourceCulture);
            }
        }
        
        internal static string MakeSureAllVoltageAndCurrentCablesOnTheSocketAdapter {
            get {
                return ResourceManager.GetString("MakeSureAllVoltageAndCurrentCablesOnTheSocketAdapter", resourceCulture);
            }
        }
        
        internal static string MakingCoarseAdjustments {
            get {
                return ResourceManager.GetString("MakingCoarseAdjustments", resourceCulture);
            }
        }
        
        internal static string MakingFineAdjustments {
            get {
                return ResourceManager.GetString("MakingFineAdjustments", resourceCulture);
            }
        }
        
        internal static string ManualCalibrationCheck {
            get {
                return ResourceManager.GetString("ManualCalibrationCheck", resourceCulture);
            }
        }
        
        internal static string ManualLoadBoxControl {
            get {
                return ResourceManager.GetString("ManualLoadBoxControl", resourceCulture);
            }
        }
        
        internal static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }
        
        internal static string ManufacturerAbbrev {
            get {
                return ResourceManager.GetString("ManufacturerAbbrev", resourceCulture);
            }
        }
        
        internal static string ManufacturerSerialNoAbbrev {
            get {
                return ResourceManager.GetString("ManufacturerSerialNoAbbrev", resourceCulture);
            }
        }
        
        internal static string MaxBurden {
            get {
                return ResourceManager.GetString("MaxBurden", resourceCulture);
            }
        }
        
        internal static string MaxChg {
            get {
                return ResourceManager.GetString("MaxChg", resourceCulture);
            }
        }
        
        internal static string MaxEnergy {
            get {
                return ResourceManager.GetString("MaxEnergy", resourceCulture);
            }
        }
        
        internal static string Maximum {
            get {
                return ResourceManager.GetString("Maximum", resourceCulture);
            }
        }
        
        internal static string MaximumAbbrev {
            get {
                return ResourceManager.GetString("MaximumAbbrev", resourceCulture);
            }
        }
        
        internal static string MaximumBurden {
            get {
                return ResourceManager.GetString("MaximumBurden", resourceCulture);
            }
        }
        
        internal static string Maximummemorystorageexceded {
            get {
                return ResourceManager.GetString("Maximummemorystorageexceded", resourceCulture);
            }
        }
        
        internal static string MaximummemorystoragenearlyexcededPleaseuploaddatatoPCanderaseusingMeterSiteManager2 {
            get {
                return ResourceManager.GetString("MaximummemorystoragenearlyexcededPleaseuploaddatatoPCanderaseusingMeterSiteManager2", resourceCulture);
            }
        }
        
        internal static string MaxtoSave {
            get {
                return ResourceManager.GetString("MaxtoSave", resourceCulture);
            }
        }
        
        internal static string MaxtoView {
            get {
                return ResourceManager.GetString("MaxtoView", resourceCulture);
            }
        }
        
        internal static string maycorruptdata {
            get {
                return ResourceManager.GetString("maycorruptdata", resourceCulture);
            }
        }
        
        internal static string MeasPF {
            get {
                return ResourceManager.GetString("MeasPF", resourceCulture);
            }
        }
        
        internal static string Measure {
            get {
                return ResourceManager.GetString("Measure", resourceCulture);
            }
        }
        
        internal static string MeasuredBurden {
            get {
                return ResourceManager.GetString("MeasuredBurden", resourceCulture);
            }
        }
        
        internal static string MeasuredRatio {
            get {
                return ResourceManager.GetString("MeasuredRatio", resourceCulture);
            }
        }
        
        internal static string Measurement {
            get {
                return ResourceManager.GetString("Measurement", resourceCulture);
            }
        }
        
        internal static string MeasurementColon {
            get {
                return ResourceManager.GetString("MeasurementColon", resourceCulture);
            }
        }
        
        internal static string MeasurementInterval {
            get {
                return ResourceManager.GetString("MeasurementInterval", resourceCulture);
            }
        }
        
        internal static string MeasurementSetup {
            get {
                return ResourceManager.GetString("MeasurementSetup", resourceCulture);
            }
        }
        
        internal static string MegaChar {
            get {
                return ResourceManager.GetString("MegaChar", resourceCulture);
            }
        }
        
        internal static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        internal static string Meter {
            get {
                return ResourceManager.GetString("Meter", resourceCulture);
            }
        }
        
        internal static string MeterAccumulation {
            get {
                return ResourceManager.GetString("MeterAccumulation", resourceCulture);
            }
        }
        
        internal static string MeterBeepVolume {
            get {
                return ResourceManager.GetString("MeterBeepVolume", resourceCulture);
            }
        }
        
        internal static string MeterDemand {
            get {
                return ResourceManager.GetString("MeterDemand", resourceCulture);
            }
        }
        
        internal static string MeterEditor {
            get {
                return ResourceManager.GetString("MeterEditor", resourceCulture);
            }
        }
        
        internal static string MeterForm {
            get {
                return ResourceManager.GetString("MeterForm", resourceCulture);
            }
        }
        
        internal static string MeterFormAbbrev {
            get {
                return ResourceManager.GetString("MeterFormAbbrev", resourceCulture);
            }
        }
        
        internal static string MeterInfo {
            get {
                return ResourceManager.GetString("MeterInfo", resourceCulture);
            }
        }
        
        internal static string MeteringType {
            get {
                return ResourceManager.GetString("MeteringType", resourceCulture);
            }
        }
        
        internal static string MeterModel {
            get {
                return ResourceManager.GetString("MeterModel", resourceCulture);
            }
        }
        
        internal static string MeterNo {
            get {
                return ResourceManager.GetString("MeterNo", resourceCulture);
            }
        }
        
        internal static string MeterNoAbbrev {
            get {
                return ResourceManager.GetString("MeterNoAbbrev", resourceCulture);
            }
        }
        
        internal static string MeterNotLockedInMTA15Z {
            get {
                return ResourceManager.GetString("MeterNotLockedInMTA15Z", resourceCulture);
            }
        }
        
        internal static string MeterPickup {
            get {
                return ResourceManager.GetString("MeterPickup", resourceCulture);
            }
        }
        
        internal static string MeterPowerFactorAbbrev {
            get {
                return ResourceManager.GetString("MeterPowerFactorAbbrev", resourceCulture);
            }
        }
        
        internal static string MeterPulse {
            get {
                return ResourceManager.GetString("MeterPulse", resourceCulture);
            }
        }
        
        internal static string MeterPulseConstants {
            get {
                return ResourceManager.GetString("MeterPulseConstants", resourceCulture);
            }
        }
        
        internal static string MeterPulseInterval {
            get {
                return ResourceManager.GetString("MeterPulseInterval", resourceCulture);
            }
        }
        
        internal static string MeterRegAbbrev {
            get {
                return ResourceManager.GetString("MeterRegAbbrev", resourceCulture);
            }
        }
        
        internal static string MeterRegister {
            get {
                return ResourceManager.GetString("MeterRegister", resourceCulture);
            }
        }
        
        internal static string MeterRegistration {
            get {
                return ResourceManager.GetString("MeterRegistration", resourceCulture);
            }
        }
        
        internal static string Meters {
            get {
                return ResourceManager.GetString("Meters", resourceCulture);
            }
        }
        
        internal static string MeterSocketError {
            get {
                return ResourceManager.GetString("MeterSocketError", resourceCulture);
            }
        }
        
        internal static string MeterSocketOpenedDuringTest {
            get {
                return ResourceManager.GetString("MeterSocketOpenedDuringTest", resourceCulture);
            }
        }
        
        internal static string MetersUnitOfLength {
            get {
                return ResourceManager.GetString("MetersUnitOfLength", resourceCulture);
            }
        }
        
        internal static string MeterTest {
            get {
                return ResourceManager.GetString("MeterTest", resourceCulture);
            }
        }
        
        internal static string MeterTesting {
            get {
                return ResourceManager.GetString("MeterTesting", resourceCulture);
            }
        }
        
        internal static string MeterTests {
            get {
                return ResourceManager.GetString("MeterTests", resourceCulture);
            }
        }
        
        internal static string MeterTrendData {
            get {
                return ResourceManager.GetString("MeterTrendData", resourceCulture);
            }
        }
        
        internal static string MeterType {
            get {
                return ResourceManager.GetString("MeterType", resourceCulture);
            }
        }
        
        internal static string MeterView {
            get {
                return ResourceManager.GetString("MeterView", resourceCulture);
            }
        }
        
        internal static string MeterWarmupTime {
            get {
                return ResourceManager.GetString("MeterWarmupTime", resourceCulture);
            }
        }
        
        internal static string MfgSN {
            get {
                return ResourceManager.GetString("MfgSN", resourceCulture);
            }
        }
        
        internal static string MiliChar {
            get {
                return ResourceManager.GetString("MiliChar", resourceCulture);
            }
        }
        
        internal static string MilliAmps {
            get {
                return ResourceManager.GetString("MilliAmps", resourceCulture);
            }
        }
        
        internal static string MilliVolts {
            get {
                return ResourceManager.GetString("MilliVolts", resourceCulture);
            }
        }
        
        internal static string Minimum {
            get {
                return ResourceManager.GetString("Minimum", resourceCulture);
            }
        }
        
        internal static string MinimumAbbrev {
            get {
                return ResourceManager.GetString("MinimumAbbrev", resourceCulture);
            }
        }
        
        internal static string MinThreshold {
            get {
                return ResourceManager.GetString("MinThreshold", resourceCulture);
            }
        }
        
        internal static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        internal static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        internal static string MinutesAbbrev {
            get {
                return ResourceManager.GetString("MinutesAbbrev", resourceCulture);
            }
        }
        
        internal static string MissingInformation {
            get {
                return ResourceManager.GetString("MissingInformation", resourceCulture);
            }
        }
        
        internal static string MissingProbePleaseCheckAndRescan {
            get {
                return ResourceManager.GetString("MissingProbePleaseCheckAndRescan", resourceCulture);
            }
        }
        
        internal static string MissingRequiredVoltageOnPhases {
            get {
                return ResourceManager.GetString("MissingRequiredVoltageOnPhases", resourceCulture);
            }
        }
        
        internal static string MMSquared {
            get {
                return ResourceManager.GetString("MMSquared", resourceCulture);
            }
        }
        
        internal static string Mode {
            get {
                return ResourceManager.GetString("Mode", resourceCulture);
            }
        }
        
        internal static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }
        
        internal static string ModeRatioOnly {
            get {
                return ResourceManager.GetString("ModeRatioOnly", resourceCulture);
            }
        }
        
        internal static string ModeX {
            get {
                return ResourceManager.GetString("ModeX", resourceCulture);
            }
        }
        
        internal static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        internal static string MoveLeft {
            get {
                return ResourceManager.GetString("MoveLeft", resourceCulture);
            }
        }
        
        internal static string MovePhaseAndNeutral {
            get {
                return ResourceManager.GetString("MovePhaseAndNeutral", resourceCulture);
            }
        }
        
        internal static string MoveProbeToPhase {
            get {
                return ResourceManager.GetString("MoveProbeToPhase", resourceCulture);
            }
        }
        
        internal static string MoveRight {
            get {
                return ResourceManager.GetString("MoveRight", resourceCulture);
            }
        }
        
        internal static string MTA15ZStillnotdetected {
            get {
                return ResourceManager.GetString("MTA15ZStillnotdetected", resourceCulture);
            }
        }
        
        internal static string MustHaveATest {
            get {
                return ResourceManager.GetString("MustHaveATest", resourceCulture);
            }
        }
        
        internal static string MustNameSetup {
            get {
                return ResourceManager.GetString("MustNameSetup", resourceCulture);
            }
        }
        
        internal static string MustUseCableWhenMilliVoltageGreaterThan {
            get {
                return ResourceManager.GetString("MustUseCableWhenMilliVoltageGreaterThan", resourceCulture);
            }
        }
        
        internal static string MustUseCableWhenVoltageGreaterThan {
            get {
                return ResourceManager.GetString("MustUseCableWhenVoltageGreaterThan", resourceCulture);
            }
        }
        
        internal static string NA {
            get {
                return ResourceManager.GetString("NA", resourceCulture);
            }
        }
        
        internal static string NameplateRatio {
            get {
                return ResourceManager.GetString("NameplateRatio", resourceCulture);
            }
        }
        
        internal static string NameplateRatioAbbrev {
            get {
                return ResourceManager.GetString("NameplateRatioAbbrev", resourceCulture);
            }
        }
        
        internal static string NeedExternalMemoryToContinue {
            get {
                return ResourceManager.GetString("NeedExternalMemoryToContinue", resourceCulture);
            }
        }
        
        internal static string Network {
            get {
                return ResourceManager.GetString("Network", resourceCulture);
            }
        }
        
        internal static string Neutral {
            get {
                return ResourceManager.GetString("Neutral", resourceCulture);
            }
        }
        
        internal static string NeutralPrimary {
            get {
                return ResourceManager.GetString("NeutralPrimary", resourceCulture);
            }
        }
        
        internal static string Neutrals {
            get {
                return ResourceManager.GetString("Neutrals", resourceCulture);
            }
        }
        
        internal static string NeutralSecondary {
            get {
                return ResourceManager.GetString("NeutralSecondary", resourceCulture);
            }
        }
        
        internal static string NeutralSymbol {
            get {
                return ResourceManager.GetString("NeutralSymbol", resourceCulture);
            }
        }
        
        internal static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        internal static string NewPLS {
            get {
                return ResourceManager.GetString("NewPLS", resourceCulture);
            }
        }
        
        internal static string NewRow {
            get {
                return ResourceManager.GetString("NewRow", resourceCulture);
            }
        }
        
        internal static string NewSetup {
            get {
                return ResourceManager.GetString("NewSetup", resourceCulture);
            }
        }
        
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        internal static string NextDiagram {
            get {
                return ResourceManager.GetString("NextDiagram", resourceCulture);
            }
        }
        
        internal static string NextEvent {
            get {
                return ResourceManager.GetString("NextEvent", resourceCulture);
            }
        }
        
        internal static string NextPage {
            get {
                return ResourceManager.GetString("NextPage", resourceCulture);
            }
        }
        
        internal static string NextPhase {
            get {
                return ResourceManager.GetString("NextPhase", resourceCulture);
            }
        }
        
        internal static string NextTest {
            get {
                return ResourceManager.GetString("NextTest", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string NoDataToUpload {
            get {
                return ResourceManager.GetString("NoDataToUpload", resourceCulture);
            }
        }
        
        internal static string NoError {
            get {
                return ResourceManager.GetString("NoError", resourceCulture);
            }
        }
        
        internal static string NoInputsForTheseSignals {
            get {
                return ResourceManager.GetString("NoInputsForTheseSignals", resourceCulture);
            }
        }
        
        internal static string NoMemoryDevicesFound {
            get {
                return ResourceManager.GetString("NoMemoryDevicesFound", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string NOPROBE {
            get {
                return ResourceManager.GetString("NOPROBE", resourceCulture);
            }
        }
        
        internal static string NormalMode {
            get {
                return ResourceManager.GetString("NormalMode", resourceCulture);
            }
        }
        
        internal static string NOSERIALNUMBER {
            get {
                return ResourceManager.GetString("NOSERIALNUMBER", resourceCulture);
            }
        }
        
        internal static string NoServiceForThisServiceType {
            get {
                return ResourceManager.GetString("NoServiceForThisServiceType", resourceCulture);
            }
        }
        
        internal static string NoSignal {
            get {
                return ResourceManager.GetString("NoSignal", resourceCulture);
            }
        }
        
        internal static string NoStorageDevicesFoundInsertMemoryStorageDeviceAndPressSCANToTryAgain {
            get {
                return ResourceManager.GetString("NoStorageDevicesFoundInsertMemoryStorageDeviceAndPressSCANToTryAgain", resourceCulture);
            }
        }
        
        internal static string Not50hzcalibrated {
            get {
                return ResourceManager.GetString("Not50hzcalibrated", resourceCulture);
            }
        }
        
        internal static string Not60hzcalibrated {
            get {
                return ResourceManager.GetString("Not60hzcalibrated", resourceCulture);
            }
        }
        
        internal static string NotApplicableAbbrev {
            get {
                return ResourceManager.GetString("NotApplicableAbbrev", resourceCulture);
            }
        }
        
        internal static string NoteEnterKtHere {
            get {
                return ResourceManager.GetString("NoteEnterKtHere", resourceCulture);
            }
        }
        
        internal static string NoteLengthIsDetermined {
            get {
                return ResourceManager.GetString("NoteLengthIsDetermined", resourceCulture);
            }
        }
        
        internal static string NOTEThisunitcannotperformPhantomLoadtests {
            get {
                return ResourceManager.GetString("NOTEThisunitcannotperformPhantomLoadtests", resourceCulture);
            }
        }
        
        internal static string NotFound {
            get {
                return ResourceManager.GetString("NotFound", resourceCulture);
            }
        }
        
        internal static string NoTransducerOutputCurrentValueCanBeLessThan {
            get {
                return ResourceManager.GetString("NoTransducerOutputCurrentValueCanBeLessThan", resourceCulture);
            }
        }
        
        internal static string NoTransducerOutputMilliAmpValueCanBeGreater {
            get {
                return ResourceManager.GetString("NoTransducerOutputMilliAmpValueCanBeGreater", resourceCulture);
            }
        }
        
        internal static string NoTransducerOutputMilliVoltageValueCanBeGreater {
            get {
                return ResourceManager.GetString("NoTransducerOutputMilliVoltageValueCanBeGreater", resourceCulture);
            }
        }
        
        internal static string NoTransducerOutputValueCanBeLessThanZero {
            get {
                return ResourceManager.GetString("NoTransducerOutputValueCanBeLessThanZero", resourceCulture);
            }
        }
        
        internal static string NoTransducerOutputVoltageValueCanBeGreater {
            get {
                return ResourceManager.GetString("NoTransducerOutputVoltageValueCanBeGreater", resourceCulture);
            }
        }
        
        internal static string NoTransducerValueCanBeLessThanZero {
            get {
                return ResourceManager.GetString("NoTransducerValueCanBeLessThanZero", resourceCulture);
            }
        }
        
        internal static string NotTested {
            get {
                return ResourceManager.GetString("NotTested", resourceCulture);
            }
        }
        
        internal static string NoUpgradeFilesWereFoundInsertUSBFlashDriveandPressSCANtoTryAgain {
            get {
                return ResourceManager.GetString("NoUpgradeFilesWereFoundInsertUSBFlashDriveandPressSCANtoTryAgain", resourceCulture);
            }
        }
        
        internal static string NoUser {
            get {
                return ResourceManager.GetString("NoUser", resourceCulture);
            }
        }
        
        internal static string Odd {
            get {
                return ResourceManager.GetString("Odd", resourceCulture);
            }
        }
        
        internal static string Ohms {
            get {
                return ResourceManager.GetString("Ohms", resourceCulture);
            }
        }
        
        internal static string OnPage2 {
            get {
                return ResourceManager.GetString("OnPage2", resourceCulture);
            }
        }
        
        internal static string onPage3 {
            get {
                return ResourceManager.GetString("onPage3", resourceCulture);
            }
        }
        
        internal static string Orange {
            get {
                return ResourceManager.GetString("Orange", resourceCulture);
            }
        }
        
        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        internal static string OutputKh {
            get {
                return ResourceManager.GetString("OutputKh", resourceCulture);
            }
        }
        
        internal static string OutputRange {
            get {
                return ResourceManager.GetString("OutputRange", resourceCulture);
            }
        }
        
        internal static string OutputValueIsNotANumber {
            get {
                return ResourceManager.GetString("OutputValueIsNotANumber", resourceCulture);
            }
        }
        
        internal static string Overall {
            get {
                return ResourceManager.GetString("Overall", resourceCulture);
            }
        }
        
        internal static string Overdrive {
            get {
                return ResourceManager.GetString("Overdrive", resourceCulture);
            }
        }
        
        internal static string P1 {
            get {
                return ResourceManager.GetString("P1", resourceCulture);
            }
        }
        
        internal static string P1Desc {
            get {
                return ResourceManager.GetString("P1Desc", resourceCulture);
            }
        }
        
        internal static string PA {
            get {
                return ResourceManager.GetString("PA", resourceCulture);
            }
        }
        
        internal static string PaDesc {
            get {
                return ResourceManager.GetString("PaDesc", resourceCulture);
            }
        }
        
        internal static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        internal static string PageDown {
            get {
                return ResourceManager.GetString("PageDown", resourceCulture);
            }
        }
        
        internal static string PageNofN {
            get {
                return ResourceManager.GetString("PageNofN", resourceCulture);
            }
        }
        
        internal static string PageUp {
            get {
                return ResourceManager.GetString("PageUp", resourceCulture);
            }
        }
        
        internal static string Pairs {
            get {
                return ResourceManager.GetString("Pairs", resourceCulture);
            }
        }
        
        internal static string Parallelogram {
            get {
                return ResourceManager.GetString("Parallelogram", resourceCulture);
            }
        }
        
        internal static string ParenContinued {
            get {
                return ResourceManager.GetString("ParenContinued", resourceCulture);
            }
        }
        
        internal static string Pass {
            get {
                return ResourceManager.GetString("Pass", resourceCulture);
            }
        }
        
        internal static string Pauseaftereachteststepforuseracceptance {
            get {
                return ResourceManager.GetString("Pauseaftereachteststepforuseracceptance", resourceCulture);
            }
        }
        
        internal static string Paused {
            get {
                return ResourceManager.GetString("Paused", resourceCulture);
            }
        }
        
        internal static string PercentAccuracy {
            get {
                return ResourceManager.GetString("PercentAccuracy", resourceCulture);
            }
        }
        
        internal static string PercentALowThresholdSavesMOREData {
            get {
                return ResourceManager.GetString("PercentALowThresholdSavesMOREData", resourceCulture);
            }
        }
        
        internal static string PercentChangeInSecondaryAmps {
            get {
                return ResourceManager.GetString("PercentChangeInSecondaryAmps", resourceCulture);
            }
        }
        
        internal static string PercentChangeinSecondaryAmpswithAppliedBurden {
            get {
                return ResourceManager.GetString("PercentChangeinSecondaryAmpswithAppliedBurden", resourceCulture);
            }
        }
        
        internal static string PercentError {
            get {
                return ResourceManager.GetString("PercentError", resourceCulture);
            }
        }
        
        internal static string PercentRegistration {
            get {
                return ResourceManager.GetString("PercentRegistration", resourceCulture);
            }
        }
        
        internal static string PercentSign {
            get {
                return ResourceManager.GetString("PercentSign", resourceCulture);
            }
        }
        
        internal static string PercentTotalHarmonicDistortionAbbrev {
            get {
                return ResourceManager.GetString("PercentTotalHarmonicDistortionAbbrev", resourceCulture);
            }
        }
        
        internal static string PercentTotalHarmonicDistortionItemAbbrev {
            get {
                return ResourceManager.GetString("PercentTotalHarmonicDistortionItemAbbrev", resourceCulture);
            }
        }
        
        internal static string perPulse {
            get {
                return ResourceManager.GetString("perPulse", resourceCulture);
            }
        }
        
        internal static string PF1A {
            get {
                return ResourceManager.GetString("PF1A", resourceCulture);
            }
        }
        
        internal static string PF1Desc {
            get {
                return ResourceManager.GetString("PF1Desc", resourceCulture);
            }
        }
        
        internal static string PFA {
            get {
                return ResourceManager.GetString("PFA", resourceCulture);
            }
        }
        
        internal static string PFaDesc {
            get {
                return ResourceManager.GetString("PFaDesc", resourceCulture);
            }
        }
        
        internal static string PFT {
            get {
                return ResourceManager.GetString("PFT", resourceCulture);
            }
        }
        
        internal static string PFtDesc {
            get {
                return ResourceManager.GetString("PFtDesc", resourceCulture);
            }
        }
        
        internal static string PhantomLoad {
            get {
                return ResourceManager.GetString("PhantomLoad", resourceCulture);
            }
        }
        
        internal static string PhantomLoadDemandTest {
            get {
                return ResourceManager.GetString("PhantomLoadDemandTest", resourceCulture);
            }
        }
        
        internal static string PhantomLoadList {
            get {
                return ResourceManager.GetString("PhantomLoadList", resourceCulture);
            }
        }
        
        internal static string PhantomLoadResults {
            get {
                return ResourceManager.GetString("PhantomLoadResults", resourceCulture);
            }
        }
        
        internal static string PhantomLoadSetup {
            get {
                return ResourceManager.GetString("PhantomLoadSetup", resourceCulture);
            }
        }
        
        internal static string PhantomLoadTest {
            get {
                return ResourceManager.GetString("PhantomLoadTest", resourceCulture);
            }
        }
        
        internal static string PhantomLoadTesting {
            get {
                return ResourceManager.GetString("PhantomLoadTesting", resourceCulture);
            }
        }
        
        internal static string PhantomLoadTestSequence {
            get {
                return ResourceManager.GetString("PhantomLoadTestSequence", resourceCulture);
            }
        }
        
        internal static string Phase {
            get {
                return ResourceManager.GetString("Phase", resourceCulture);
            }
        }
        
        internal static string PhaseAbbrev {
            get {
                return ResourceManager.GetString("PhaseAbbrev", resourceCulture);
            }
        }
        
        internal static string PhaseAChar {
            get {
                return ResourceManager.GetString("PhaseAChar", resourceCulture);
            }
        }
        
        internal static string PhaseALowerChar {
            get {
                return ResourceManager.GetString("PhaseALowerChar", resourceCulture);
            }
        }
        
        internal static string PhaseASymbol {
            get {
                return ResourceManager.GetString("PhaseASymbol", resourceCulture);
            }
        }
        
        internal static string PhaseBChar {
            get {
                return ResourceManager.GetString("PhaseBChar", resourceCulture);
            }
        }
        
        internal static string PhaseBLowerChar {
            get {
                return ResourceManager.GetString("PhaseBLowerChar", resourceCulture);
            }
        }
        
        internal static string PhaseBSymbol {
            get {
                return ResourceManager.GetString("PhaseBSymbol", resourceCulture);
            }
        }
        
        internal static string PhaseCChar {
            get {
                return ResourceManager.GetString("PhaseCChar", resourceCulture);
            }
        }
        
        internal static string PhaseCLowerChar {
            get {
                return ResourceManager.GetString("PhaseCLowerChar", resourceCulture);
            }
        }
        
        internal static string PhaseCSymbol {
            get {
                return ResourceManager.GetString("PhaseCSymbol", resourceCulture);
            }
        }
        
        internal static string PhaseCurrents {
            get {
                return ResourceManager.GetString("PhaseCurrents", resourceCulture);
            }
        }
        
        internal static string PhaseCurrentsCaps {
            get {
                return ResourceManager.GetString("PhaseCurrentsCaps", resourceCulture);
            }
        }
        
        internal static string PhaseError {
            get {
                return ResourceManager.GetString("PhaseError", resourceCulture);
            }
        }
        
        internal static string PhaseErrorDegrees {
            get {
                return ResourceManager.GetString("PhaseErrorDegrees", resourceCulture);
            }
        }
        
        internal static string PhaseErrorMinutes {
            get {
                return ResourceManager.GetString("PhaseErrorMinutes", resourceCulture);
            }
        }
        
        internal static string PhaseFaults {
            get {
                return ResourceManager.GetString("PhaseFaults", resourceCulture);
            }
        }
        
        internal static string PhaseNChar {
            get {
                return ResourceManager.GetString("PhaseNChar", resourceCulture);
            }
        }
        
        internal static string PhaseNLowerChar {
            get {
                return ResourceManager.GetString("PhaseNLowerChar", resourceCulture);
            }
        }
        
        internal static string PhasePower {
            get {
                return ResourceManager.GetString("PhasePower", resourceCulture);
            }
        }
        
        internal static string PhaseVoltageAndCurrent {
            get {
                return ResourceManager.GetString("PhaseVoltageAndCurrent", resourceCulture);
            }
        }
        
        internal static string Phone {
            get {
                return ResourceManager.GetString("Phone", resourceCulture);
            }
        }
        
        internal static string PleaseAddaLoadBoxCode {
            get {
                return ResourceManager.GetString("PleaseAddaLoadBoxCode", resourceCulture);
            }
        }
        
        internal static string PleaseChangeOrDeleteRow {
            get {
                return ResourceManager.GetString("PleaseChangeOrDeleteRow", resourceCulture);
            }
        }
        
        internal static string PleaseCheckConnectionsAndRetry {
            get {
                return ResourceManager.GetString("PleaseCheckConnectionsAndRetry", resourceCulture);
            }
        }
        
        internal static string PleaseConfirmDeleteAllSiteAndTest {
            get {
                return ResourceManager.GetString("PleaseConfirmDeleteAllSiteAndTest", resourceCulture);
            }
        }
        
        internal static string PleaseConfirmDeleteAllTest {
            get {
                return ResourceManager.GetString("PleaseConfirmDeleteAllTest", resourceCulture);
            }
        }
        
        internal static string PleaseconnectCTjumpersthenpressCONTINUEtostartthePhantomLoadTest {
            get {
                return ResourceManager.GetString("PleaseconnectCTjumpersthenpressCONTINUEtostartthePhantomLoadTest", resourceCulture);
            }
        }
        
        internal static string PleaseconnectCTProbesthenpressCONTINUEtostarttheBenchTopCTTest {
            get {
                return ResourceManager.GetString("PleaseconnectCTProbesthenpressCONTINUEtostarttheBenchTopCTTest", resourceCulture);
            }
        }
        
        internal static string PleaseconnectPowerMastertoMTA15Z {
            get {
                return ResourceManager.GetString("PleaseconnectPowerMastertoMTA15Z", resourceCulture);
            }
        }
        
        internal static string Pleasecorrectservicetypeandtryagain {
            get {
                return ResourceManager.GetString("Pleasecorrectservicetypeandtryagain", resourceCulture);
            }
        }
        
        internal static string PleaseensurethatyouranalyzershomeTIMEZONEissetcorrectlyonthenextscreen {
            get {
                return ResourceManager.GetString("PleaseensurethatyouranalyzershomeTIMEZONEissetcorrectlyonthenextscreen", resourceCulture);
            }
        }
        
        internal static string PleaseEnterValueForItem {
            get {
                return ResourceManager.GetString("PleaseEnterValueForItem", resourceCulture);
            }
        }
        
        internal static string PleaseInsertTheMemoryDeviceContainingThisFileAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseInsertTheMemoryDeviceContainingThisFileAndTryAgain", resourceCulture);
            }
        }
        
        internal static string PleasePlugInAStorageDeviceAndPressSCAN {
            get {
                return ResourceManager.GetString("PleasePlugInAStorageDeviceAndPressSCAN", resourceCulture);
            }
        }
        
        internal static string PleaseReset {
            get {
                return ResourceManager.GetString("PleaseReset", resourceCulture);
            }
        }
        
        internal static string PleaseSelectDesiredDevice {
            get {
                return ResourceManager.GetString("PleaseSelectDesiredDevice", resourceCulture);
            }
        }
        
        internal static string PleaseSelecttheAnalyzersHomeTimeZone {
            get {
                return ResourceManager.GetString("PleaseSelecttheAnalyzersHomeTimeZone", resourceCulture);
            }
        }
        
        internal static string PleaseuploaddatatoPCwithMeterSiteMananger2Afterupload {
            get {
                return ResourceManager.GetString("PleaseuploaddatatoPCwithMeterSiteMananger2Afterupload", resourceCulture);
            }
        }
        
        internal static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        internal static string PleaseWaitResettingAnalyzer {
            get {
                return ResourceManager.GetString("PleaseWaitResettingAnalyzer", resourceCulture);
            }
        }
        
        internal static string PleaseWaitSavingTestData {
            get {
                return ResourceManager.GetString("PleaseWaitSavingTestData", resourceCulture);
            }
        }
        
        internal static string PleaseWaitWhileFormLoads {
            get {
                return ResourceManager.GetString("PleaseWaitWhileFormLoads", resourceCulture);
            }
        }
        
        internal static string PlugaUSBflashdrivecontainingaPowerMasterupgradePMXfile {
            get {
                return ResourceManager.GetString("PlugaUSBflashdrivecontainingaPowerMasterupgradePMXfile", resourceCulture);
            }
        }
        
        internal static string PluginanSDMemoryCardorUSBflashdrivewithplentyoffree {
            get {
                return ResourceManager.GetString("PluginanSDMemoryCardorUSBflashdrivewithplentyoffree", resourceCulture);
            }
        }
        
        internal static string PM {
            get {
                return ResourceManager.GetString("PM", resourceCulture);
            }
        }
        
        internal static string Polarity {
            get {
                return ResourceManager.GetString("Polarity", resourceCulture);
            }
        }
        
        internal static string PolarityColon {
            get {
                return ResourceManager.GetString("PolarityColon", resourceCulture);
            }
        }
        
        internal static string PossibleCrossPhaseConnection {
            get {
                return ResourceManager.GetString("PossibleCrossPhaseConnection", resourceCulture);
            }
        }
        
        internal static string PossibleError {
            get {
                return ResourceManager.GetString("PossibleError", resourceCulture);
            }
        }
        
        internal static string PossibleErrorPleaseCheckConnections {
            get {
                return ResourceManager.GetString("PossibleErrorPleaseCheckConnections", resourceCulture);
            }
        }
        
        internal static string PossiblePolarityReversal {
            get {
                return ResourceManager.GetString("PossiblePolarityReversal", resourceCulture);
            }
        }
        
        internal static string Power {
            get {
                return ResourceManager.GetString("Power", resourceCulture);
            }
        }
        
        internal static string PowerAbbrev {
            get {
                return ResourceManager.GetString("PowerAbbrev", resourceCulture);
            }
        }
        
        internal static string PowerData {
            get {
                return ResourceManager.GetString("PowerData", resourceCulture);
            }
        }
        
        internal static string PowerFactorAbbrev {
            get {
                return ResourceManager.GetString("PowerFactorAbbrev", resourceCulture);
            }
        }
        
        internal static string PowerFactorPF {
            get {
                return ResourceManager.GetString("PowerFactorPF", resourceCulture);
            }
        }
        
        internal static string PowerMaster {
            get {
                return ResourceManager.GetString("PowerMaster", resourceCulture);
            }
        }
        
        internal static string PowerMasterBackup {
            get {
                return ResourceManager.GetString("PowerMasterBackup", resourceCulture);
            }
        }
        
        internal static string PowerMastercannotberun {
            get {
                return ResourceManager.GetString("PowerMastercannotberun", resourceCulture);
            }
        }
        
        internal static string PowerMasterWarning {
            get {
                return ResourceManager.GetString("PowerMasterWarning", resourceCulture);
            }
        }
        
        internal static string PowerMeter {
            get {
                return ResourceManager.GetString("PowerMeter", resourceCulture);
            }
        }
        
        internal static string PowerStatus {
            get {
                return ResourceManager.GetString("PowerStatus", resourceCulture);
            }
        }
        
        internal static string PreparingMainMenu {
            get {
                return ResourceManager.GetString("PreparingMainMenu", resourceCulture);
            }
        }
        
        internal static string PreparingTestDotDotDot {
            get {
                return ResourceManager.GetString("PreparingTestDotDotDot", resourceCulture);
            }
        }
        
        internal static string PreparingWFG {
            get {
                return ResourceManager.GetString("PreparingWFG", resourceCulture);
            }
        }
        
        internal static string PressF6ToBegin {
            get {
                return ResourceManager.GetString("PressF6ToBegin", resourceCulture);
            }
        }
        
        internal static string PressF6ToStartTest {
            get {
                return ResourceManager.GetString("PressF6ToStartTest", resourceCulture);
            }
        }
        
        internal static string PreTestStatusCheck {
            get {
                return ResourceManager.GetString("PreTestStatusCheck", resourceCulture);
            }
        }
        
        internal static string PrevEvent {
            get {
                return ResourceManager.GetString("PrevEvent", resourceCulture);
            }
        }
        
        internal static string PriI {
            get {
                return ResourceManager.GetString("PriI", resourceCulture);
            }
        }
        
        internal static string Primary {
            get {
                return ResourceManager.GetString("Primary", resourceCulture);
            }
        }
        
        internal static string PrimaryAbbrev {
            get {
                return ResourceManager.GetString("PrimaryAbbrev", resourceCulture);
            }
        }
        
        internal static string PrimaryAmps {
            get {
                return ResourceManager.GetString("PrimaryAmps", resourceCulture);
            }
        }
        
        internal static string PrimaryAmpsAbbrev {
            get {
                return ResourceManager.GetString("PrimaryAmpsAbbrev", resourceCulture);
            }
        }
        
        internal static string PrimaryProbes {
            get {
                return ResourceManager.GetString("PrimaryProbes", resourceCulture);
            }
        }
        
        internal static string PrimaryProbesIndeterminant {
            get {
                return ResourceManager.GetString("PrimaryProbesIndeterminant", resourceCulture);
            }
        }
        
        internal static string PrimaryVoltage {
            get {
                return ResourceManager.GetString("PrimaryVoltage", resourceCulture);
            }
        }
        
        internal static string PrimaryVolts {
            get {
                return ResourceManager.GetString("PrimaryVolts", resourceCulture);
            }
        }
        
        internal static string PrimaryVoltsAbbrev {
            get {
                return ResourceManager.GetString("PrimaryVoltsAbbrev", resourceCulture);
            }
        }
        
        internal static string PriU {
            get {
                return ResourceManager.GetString("PriU", resourceCulture);
            }
        }
        
        internal static string PriV {
            get {
                return ResourceManager.GetString("PriV", resourceCulture);
            }
        }
        
        internal static string ProbeDetectionResults {
            get {
                return ResourceManager.GetString("ProbeDetectionResults", resourceCulture);
            }
        }
        
        internal static string ProbeLead {
            get {
                return ResourceManager.GetString("ProbeLead", resourceCulture);
            }
        }
        
        internal static string Probes {
            get {
                return ResourceManager.GetString("Probes", resourceCulture);
            }
        }
        
        internal static string ProbeSet {
            get {
                return ResourceManager.GetString("ProbeSet", resourceCulture);
            }
        }
        
        internal static string ProbeSetAbbrev {
            get {
                return ResourceManager.GetString("ProbeSetAbbrev", resourceCulture);
            }
        }
        
        internal static string Problem {
            get {
                return ResourceManager.GetString("Problem", resourceCulture);
            }
        }
        
        internal static string ProblemColon {
            get {
                return ResourceManager.GetString("ProblemColon", resourceCulture);
            }
        }
        
        internal static string procedureisinprogressorwhilethedeviceswriteactivity {
            get {
                return ResourceManager.GetString("procedureisinprogressorwhilethedeviceswriteactivity", resourceCulture);
            }
        }
        
        internal static string Process {
            get {
                return ResourceManager.GetString("Process", resourceCulture);
            }
        }
        
        internal static string ProcessCompleteDemagnetizationSuccessful {
            get {
                return ResourceManager.GetString("ProcessCompleteDemagnetizationSuccessful", resourceCulture);
            }
        }
        
        internal static string ProgramError {
            get {
                return ResourceManager.GetString("ProgramError", resourceCulture);
            }
        }
        
        internal static string Progress {
            get {
                return ResourceManager.GetString("Progress", resourceCulture);
            }
        }
        
        internal static string PT {
            get {
                return ResourceManager.GetString("PT", resourceCulture);
            }
        }
        
        internal static string PTBurdenMeasurement {
            get {
                return ResourceManager.GetString("PTBurdenMeasurement", resourceCulture);
            }
        }
        
        internal static string PtDesc {
            get {
                return ResourceManager.GetString("PtDesc", resourceCulture);
            }
        }
        
        internal static string PtEditor {
            get {
                return ResourceManager.GetString("PtEditor", resourceCulture);
            }
        }
        
        internal static string PtMode {
            get {
                return ResourceManager.GetString("PtMode", resourceCulture);
            }
        }
        
        internal static string PtPhase {
            get {
                return ResourceManager.GetString("PtPhase", resourceCulture);
            }
        }
        
        internal static string PTRatioTest {
            get {
                return ResourceManager.GetString("PTRatioTest", resourceCulture);
            }
        }
        
        internal static string PtSymbol {
            get {
                return ResourceManager.GetString("PtSymbol", resourceCulture);
            }
        }
        
        internal static string PTTest {
            get {
                return ResourceManager.GetString("PTTest", resourceCulture);
            }
        }
        
        internal static string PtTesting {
            get {
                return ResourceManager.GetString("PtTesting", resourceCulture);
            }
        }
        
        internal static string PTTestingCustomerLoad {
            get {
                return ResourceManager.GetString("PTTestingCustomerLoad", resourceCulture);
            }
        }
        
        internal static string PtTestingResults {
            get {
                return ResourceManager.GetString("PtTestingResults", resourceCulture);
            }
        }
        
        internal static string PtTestingResultsData {
            get {
                return ResourceManager.GetString("PtTestingResultsData", resourceCulture);
            }
        }
        
        internal static string PtTestingResultsGraphs {
            get {
                return ResourceManager.GetString("PtTestingResultsGraphs", resourceCulture);
            }
        }
        
        internal static string PtTestSetup {
            get {
                return ResourceManager.GetString("PtTestSetup", resourceCulture);
            }
        }
        
        internal static string Pulses {
            get {
                return ResourceManager.GetString("Pulses", resourceCulture);
            }
        }
        
        internal static string PulsesActualAbbrev {
            get {
                return ResourceManager.GetString("PulsesActualAbbrev", resourceCulture);
            }
        }
        
        internal static string PulsesDetectedNoPulseDetected {
            get {
                return ResourceManager.GetString("PulsesDetectedNoPulseDetected", resourceCulture);
            }
        }
        
        internal static string PulseSetup {
            get {
                return ResourceManager.GetString("PulseSetup", resourceCulture);
            }
        }
        
        internal static string PulsesExpectedAbbrev {
            get {
                return ResourceManager.GetString("PulsesExpectedAbbrev", resourceCulture);
            }
        }
        
        internal static string PulseToPulse {
            get {
                return ResourceManager.GetString("PulseToPulse", resourceCulture);
            }
        }
        
        internal static string purpose {
            get {
                return ResourceManager.GetString("purpose", resourceCulture);
            }
        }
        
        internal static string PWRAbbrev {
            get {
                return ResourceManager.GetString("PWRAbbrev", resourceCulture);
            }
        }
        
        internal static string Q1 {
            get {
                return ResourceManager.GetString("Q1", resourceCulture);
            }
        }
        
        internal static string Q1Desc {
            get {
                return ResourceManager.GetString("Q1Desc", resourceCulture);
            }
        }
        
        internal static string QA {
            get {
                return ResourceManager.GetString("QA", resourceCulture);
            }
        }
        
        internal static string QaDesc {
            get {
                return ResourceManager.GetString("QaDesc", resourceCulture);
            }
        }
        
        internal static string QT {
            get {
                return ResourceManager.GetString("QT", resourceCulture);
            }
        }
        
        internal static string QtDesc {
            get {
                return ResourceManager.GetString("QtDesc", resourceCulture);
            }
        }
        
        internal static string QueryFailed {
            get {
                return ResourceManager.GetString("QueryFailed", resourceCulture);
            }
        }
        
        internal static string QuickEdit {
            get {
                return ResourceManager.GetString("QuickEdit", resourceCulture);
            }
        }
        
        internal static string RatedVoltage {
            get {
                return ResourceManager.GetString("RatedVoltage", resourceCulture);
            }
        }
        
        internal static string RatedVoltageAbbrev {
            get {
                return ResourceManager.GetString("RatedVoltageAbbrev", resourceCulture);
            }
        }
        
        internal static string RatingFactor {
            get {
                return ResourceManager.GetString("RatingFactor", resourceCulture);
            }
        }
        
        internal static string RatingFactorAbbrev {
            get {
                return ResourceManager.GetString("RatingFactorAbbrev", resourceCulture);
            }
        }
        
        internal static string Ratio {
            get {
                return ResourceManager.GetString("Ratio", resourceCulture);
            }
        }
        
        internal static string RatioData {
            get {
                return ResourceManager.GetString("RatioData", resourceCulture);
            }
        }
        
        internal static string RatioError {
            get {
                return ResourceManager.GetString("RatioError", resourceCulture);
            }
        }
        
        internal static string RatioErrorPercent {
            get {
                return ResourceManager.GetString("RatioErrorPercent", resourceCulture);
            }
        }
        
        internal static string RatioOnly {
            get {
                return ResourceManager.GetString("RatioOnly", resourceCulture);
            }
        }
        
        internal static string ReactivePowerVARsQ {
            get {
                return ResourceManager.GetString("ReactivePowerVARsQ", resourceCulture);
            }
        }
        
        internal static string ReadingDataTrendFile {
            get {
                return ResourceManager.GetString("ReadingDataTrendFile", resourceCulture);
            }
        }
        
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        internal static string ReadyToProceed {
            get {
                return ResourceManager.GetString("ReadyToProceed", resourceCulture);
            }
        }
        
        internal static string ReadyToTest {
            get {
                return ResourceManager.GetString("ReadyToTest", resourceCulture);
            }
        }
        
        internal static string ReadyToTestPressF1 {
            get {
                return ResourceManager.GetString("ReadyToTestPressF1", resourceCulture);
            }
        }
        
        internal static string RecallData {
            get {
                return ResourceManager.GetString("RecallData", resourceCulture);
            }
        }
        
        internal static string Record {
            get {
                return ResourceManager.GetString("Record", resourceCulture);
            }
        }
        
        internal static string RecordingWaveFormsRequiresAnExternalStorage {
            get {
                return ResourceManager.GetString("RecordingWaveFormsRequiresAnExternalStorage", resourceCulture);
            }
        }
        
        internal static string Red {
            get {
                return ResourceManager.GetString("Red", resourceCulture);
            }
        }
        
        internal static string Reduce {
            get {
                return ResourceManager.GetString("Reduce", resourceCulture);
            }
        }
        
        internal static string Reference {
            get {
                return ResourceManager.GetString("Reference", resourceCulture);
            }
        }
        
        internal static string ReferenceAbbrev {
            get {
                return ResourceManager.GetString("ReferenceAbbrev", resourceCulture);
            }
        }
        
        internal static string ReferenceAmps {
            get {
                return ResourceManager.GetString("ReferenceAmps", resourceCulture);
            }
        }
        
        internal static string ReferenceVolts {
            get {
                return ResourceManager.GetString("ReferenceVolts", resourceCulture);
            }
        }
        
        internal static string Region {
            get {
                return ResourceManager.GetString("Region", resourceCulture);
            }
        }
        
        internal static string RegisterTest {
            get {
                return ResourceManager.GetString("RegisterTest", resourceCulture);
            }
        }
        
        internal static string RegisterTestErrorLimits {
            get {
                return ResourceManager.GetString("RegisterTestErrorLimits", resourceCulture);
            }
        }
        
        internal static string Registration {
            get {
                return ResourceManager.GetString("Registration", resourceCulture);
            }
        }
        
        internal static string RelativePhaseData {
            get {
                return ResourceManager.GetString("RelativePhaseData", resourceCulture);
            }
        }
        
        internal static string Remote {
            get {
                return ResourceManager.GetString("Remote", resourceCulture);
            }
        }
        
        internal static string RequiredProbesDetectedAdvancingToNextStep {
            get {
                return ResourceManager.GetString("RequiredProbesDetectedAdvancingToNextStep", resourceCulture);
            }
        }
        
        internal static string RequiredProbesDetectedPressNextToContinue {
            get {
                return ResourceManager.GetString("RequiredProbesDetectedPressNextToContinue", resourceCulture);
            }
        }
        
        internal static string Rescan {
            get {
                return ResourceManager.GetString("Rescan", resourceCulture);
            }
        }
        
        internal static string RescanProbes {
            get {
                return ResourceManager.GetString("RescanProbes", resourceCulture);
            }
        }
        
        internal static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        internal static string ResetDemandRegister {
            get {
                return ResourceManager.GetString("ResetDemandRegister", resourceCulture);
            }
        }
        
        internal static string Restart {
            get {
                return ResourceManager.GetString("Restart", resourceCulture);
            }
        }
        
        internal static string Results {
            get {
                return ResourceManager.GetString("Results", resourceCulture);
            }
        }
        
        internal static string Retest {
            get {
                return ResourceManager.GetString("Retest", resourceCulture);
            }
        }
        
        internal static string RetestAll {
            get {
                return ResourceManager.GetString("RetestAll", resourceCulture);
            }
        }
        
        internal static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        internal static string Return {
            get {
                return ResourceManager.GetString("Return", resourceCulture);
            }
        }
        
        internal static string Revs {
            get {
                return ResourceManager.GetString("Revs", resourceCulture);
            }
        }
        
        internal static string RMSFaults {
            get {
                return ResourceManager.GetString("RMSFaults", resourceCulture);
            }
        }
        
        internal static string Rotation {
            get {
                return ResourceManager.GetString("Rotation", resourceCulture);
            }
        }
        
        internal static string RotEqualsABC {
            get {
                return ResourceManager.GetString("RotEqualsABC", resourceCulture);
            }
        }
        
        internal static string RotEqualsCBA {
            get {
                return ResourceManager.GetString("RotEqualsCBA", resourceCulture);
            }
        }
        
        internal static string RS232toCONTROLIN {
            get {
                return ResourceManager.GetString("RS232toCONTROLIN", resourceCulture);
            }
        }
        
        internal static string RunningTestDotDotDot {
            get {
                return ResourceManager.GetString("RunningTestDotDotDot", resourceCulture);
            }
        }
        
        internal static string S1 {
            get {
                return ResourceManager.GetString("S1", resourceCulture);
            }
        }
        
        internal static string S1Desc {
            get {
                return ResourceManager.GetString("S1Desc", resourceCulture);
            }
        }
        
        internal static string S1PQ {
            get {
                return ResourceManager.GetString("S1PQ", resourceCulture);
            }
        }
        
        internal static string S1pqDesc {
            get {
                return ResourceManager.GetString("S1pqDesc", resourceCulture);
            }
        }
        
        internal static string SA {
            get {
                return ResourceManager.GetString("SA", resourceCulture);
            }
        }
        
        internal static string SaDesc {
            get {
                return ResourceManager.GetString("SaDesc", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SaveAdditionalDataAfterMeterTests {
            get {
                return ResourceManager.GetString("SaveAdditionalDataAfterMeterTests", resourceCulture);
            }
        }
        
        internal static string SaveAndContinue {
            get {
                return ResourceManager.GetString("SaveAndContinue", resourceCulture);
            }
        }
        
        internal static string SaveAndExit {
            get {
                return ResourceManager.GetString("SaveAndExit", resourceCulture);
            }
        }
        
        internal static string SaveAndKeepEditing {
            get {
                return ResourceManager.GetString("SaveAndKeepEditing", resourceCulture);
            }
        }
        
        internal static string SaveAndSelect {
            get {
                return ResourceManager.GetString("SaveAndSelect", resourceCulture);
            }
        }
        
        internal static string SaveDatabaseSnapshot {
            get {
                return ResourceManager.GetString("SaveDatabaseSnapshot", resourceCulture);
            }
        }
        
        internal static string SaveDatabaseSnapshotBackup {
            get {
                return ResourceManager.GetString("SaveDatabaseSnapshotBackup", resourceCulture);
            }
        }
        
        internal static string SavePromptCaption {
            get {
                return ResourceManager.GetString("SavePromptCaption", resourceCulture);
            }
        }
        
        internal static string SavePromptMessage {
            get {
                return ResourceManager.GetString("SavePromptMessage", resourceCulture);
            }
        }
        
        internal static string SaveSettings {
            get {
                return ResourceManager.GetString("SaveSettings", resourceCulture);
            }
        }
        
        internal static string SaveSetup {
            get {
                return ResourceManager.GetString("SaveSetup", resourceCulture);
            }
        }
        
        internal static string SCAN {
            get {
                return ResourceManager.GetString("SCAN", resourceCulture);
            }
        }
        
        internal static string SCANNING {
            get {
                return ResourceManager.GetString("SCANNING", resourceCulture);
            }
        }
        
        internal static string ScanningDotDotDot {
            get {
                return ResourceManager.GetString("ScanningDotDotDot", resourceCulture);
            }
        }
        
        internal static string SDCard {
            get {
                return ResourceManager.GetString("SDCard", resourceCulture);
            }
        }
        
        internal static string SDMemoryCard {
            get {
                return ResourceManager.GetString("SDMemoryCard", resourceCulture);
            }
        }
        
        internal static string SeatmeterintoMTA15Zandlocksocketjaws {
            get {
                return ResourceManager.GetString("SeatmeterintoMTA15Zandlocksocketjaws", resourceCulture);
            }
        }
        
        internal static string SecAmps {
            get {
                return ResourceManager.GetString("SecAmps", resourceCulture);
            }
        }
        
        internal static string SecI {
            get {
                return ResourceManager.GetString("SecI", resourceCulture);
            }
        }
        
        internal static string Second {
            get {
                return ResourceManager.GetString("Second", resourceCulture);
            }
        }
        
        internal static string Secondary {
            get {
                return ResourceManager.GetString("Secondary", resourceCulture);
            }
        }
        
        internal static string SecondaryAbbrev {
            get {
                return ResourceManager.GetString("SecondaryAbbrev", resourceCulture);
            }
        }
        
        internal static string SecondaryAmperageExceedsSystemTolerancesWaiting30 {
            get {
                return ResourceManager.GetString("SecondaryAmperageExceedsSystemTolerancesWaiting30", resourceCulture);
            }
        }
        
        internal static string SecondaryamperageexceedssystemtolerancesWaiting45 {
            get {
                return ResourceManager.GetString("SecondaryamperageexceedssystemtolerancesWaiting45", resourceCulture);
            }
        }
        
        internal static string SecondaryAmps {
            get {
                return ResourceManager.GetString("SecondaryAmps", resourceCulture);
            }
        }
        
        internal static string SecondaryAmpsAbbrev {
            get {
                return ResourceManager.GetString("SecondaryAmpsAbbrev", resourceCulture);
            }
        }
        
        internal static string SecondaryCurrentChange {
            get {
                return ResourceManager.GetString("SecondaryCurrentChange", resourceCulture);
            }
        }
        
        internal static string SecondaryCurrentExceedsMaximumThreshold {
            get {
                return ResourceManager.GetString("SecondaryCurrentExceedsMaximumThreshold", resourceCulture);
            }
        }
        
        internal static string SecondaryCurrentExceedsMaximumThreshold12 {
            get {
                return ResourceManager.GetString("SecondaryCurrentExceedsMaximumThreshold12", resourceCulture);
            }
        }
        
        internal static string SecondaryCurrentExceedsMaximumThreshold15 {
            get {
                return ResourceManager.GetString("SecondaryCurrentExceedsMaximumThreshold15", resourceCulture);
            }
        }
        
        internal static string Secondarycurrentexceedsmaximumthreshold20 {
            get {
                return ResourceManager.GetString("Secondarycurrentexceedsmaximumthreshold20", resourceCulture);
            }
        }
        
        internal static string SecondaryProbes {
            get {
                return ResourceManager.GetString("SecondaryProbes", resourceCulture);
            }
        }
        
        internal static string SecondaryProbeSet {
            get {
                return ResourceManager.GetString("SecondaryProbeSet", resourceCulture);
            }
        }
        
        internal static string SecondaryVolts {
            get {
                return ResourceManager.GetString("SecondaryVolts", resourceCulture);
            }
        }
        
        internal static string SecondaryVoltsAbbrev {
            get {
                return ResourceManager.GetString("SecondaryVoltsAbbrev", resourceCulture);
            }
        }
        
        internal static string Seconds {
            get {
                return ResourceManager.GetString("Seconds", resourceCulture);
            }
        }
        
        internal static string SecondsAbbrev {
            get {
                return ResourceManager.GetString("SecondsAbbrev", resourceCulture);
            }
        }
        
        internal static string Section {
            get {
                return ResourceManager.GetString("Section", resourceCulture);
            }
        }
        
        internal static string SecU {
            get {
                return ResourceManager.GetString("SecU", resourceCulture);
            }
        }
        
        internal static string SecV {
            get {
                return ResourceManager.GetString("SecV", resourceCulture);
            }
        }
        
        internal static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        internal static string SelectComponent {
            get {
                return ResourceManager.GetString("SelectComponent", resourceCulture);
            }
        }
        
        internal static string SelectedMeterAndServiceTypeAreNotCompatible {
            get {
                return ResourceManager.GetString("SelectedMeterAndServiceTypeAreNotCompatible", resourceCulture);
            }
        }
        
        internal static string SelectedSite {
            get {
                return ResourceManager.GetString("SelectedSite", resourceCulture);
            }
        }
        
        internal static string SelectInformationtoView {
            get {
                return ResourceManager.GetString("SelectInformationtoView", resourceCulture);
            }
        }
        
        internal static string SelectionsheredeterminewhichdefinitionforthequantitywillbeusedforMeterAccuracyTests {
            get {
                return ResourceManager.GetString("SelectionsheredeterminewhichdefinitionforthequantitywillbeusedforMeterAccuracyTests" +
                        "", resourceCulture);
            }
        }
        
        internal static string SelectSignalstoDisplay {
            get {
                return ResourceManager.GetString("SelectSignalstoDisplay", resourceCulture);
            }
        }
        
        internal static string SelectSite {
            get {
                return ResourceManager.GetString("SelectSite", resourceCulture);
            }
        }
        
        internal static string SelectSitesToAddToAnalyzer {
            get {
                return ResourceManager.GetString("SelectSitesToAddToAnalyzer", resourceCulture);
            }
        }
        
        internal static string SelectTest {
            get {
                return ResourceManager.GetString("SelectTest", resourceCulture);
            }
        }
        
        internal static string SelecttheDatatoReview {
            get {
                return ResourceManager.GetString("SelecttheDatatoReview", resourceCulture);
            }
        }
        
        internal static string SelectTheDesiredDestinationDeviceAndPressCONTINUEWhenReady {
            get {
                return ResourceManager.GetString("SelectTheDesiredDestinationDeviceAndPressCONTINUEWhenReady", resourceCulture);
            }
        }
        
        internal static string SelectThedesiredStorageDeviceAndPressStartTestWhenReady {
            get {
                return ResourceManager.GetString("SelectThedesiredStorageDeviceAndPressStartTestWhenReady", resourceCulture);
            }
        }
        
        internal static string SelecttheDesiredUpgradeFileandPressINSTALLWhenReady {
            get {
                return ResourceManager.GetString("SelecttheDesiredUpgradeFileandPressINSTALLWhenReady", resourceCulture);
            }
        }
        
        internal static string Selectupto6toview {
            get {
                return ResourceManager.GetString("Selectupto6toview", resourceCulture);
            }
        }
        
        internal static string SelfContainedAbbrev {
            get {
                return ResourceManager.GetString("SelfContainedAbbrev", resourceCulture);
            }
        }
        
        internal static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        internal static string SerialNoAbbrev {
            get {
                return ResourceManager.GetString("SerialNoAbbrev", resourceCulture);
            }
        }
        
        internal static string SeriesParallelCalibrationCheck {
            get {
                return ResourceManager.GetString("SeriesParallelCalibrationCheck", resourceCulture);
            }
        }
        
        internal static string Service {
            get {
                return ResourceManager.GetString("Service", resourceCulture);
            }
        }
        
        internal static string ServiceType {
            get {
                return ResourceManager.GetString("ServiceType", resourceCulture);
            }
        }
        
        internal static string ServiceTypeNotCompatibleWithMTA15Z {
            get {
                return ResourceManager.GetString("ServiceTypeNotCompatibleWithMTA15Z", resourceCulture);
            }
        }
        
        internal static string Set {
            get {
                return ResourceManager.GetString("Set", resourceCulture);
            }
        }
        
        internal static string SetSystemTime {
            get {
                return ResourceManager.GetString("SetSystemTime", resourceCulture);
            }
        }
        
        internal static string Setup {
            get {
                return ResourceManager.GetString("Setup", resourceCulture);
            }
        }
        
        internal static string SetUpBenchTopCTTest {
            get {
                return ResourceManager.GetString("SetUpBenchTopCTTest", resourceCulture);
            }
        }
        
        internal static string Setupchangeswillapplytothistestonly {
            get {
                return ResourceManager.GetString("Setupchangeswillapplytothistestonly", resourceCulture);
            }
        }
        
        internal static string SetupName {
            get {
                return ResourceManager.GetString("SetupName", resourceCulture);
            }
        }
        
        internal static string ShortDatePattern {
            get {
                return ResourceManager.GetString("ShortDatePattern", resourceCulture);
            }
        }
        
        internal static string ShortTimePattern {
            get {
                return ResourceManager.GetString("ShortTimePattern", resourceCulture);
            }
        }
        
        internal static string ShowAll {
            get {
                return ResourceManager.GetString("ShowAll", resourceCulture);
            }
        }
        
        internal static string ShowEnabled {
            get {
                return ResourceManager.GetString("ShowEnabled", resourceCulture);
            }
        }
        
        internal static string ShowingAllItems {
            get {
                return ResourceManager.GetString("ShowingAllItems", resourceCulture);
            }
        }
        
        internal static string ShowingEnabledItems {
            get {
                return ResourceManager.GetString("ShowingEnabledItems", resourceCulture);
            }
        }
        
        internal static string ShowWiring {
            get {
                return ResourceManager.GetString("ShowWiring", resourceCulture);
            }
        }
        
        internal static string Signal {
            get {
                return ResourceManager.GetString("Signal", resourceCulture);
            }
        }
        
        internal static string SignificantHarmonics {
            get {
                return ResourceManager.GetString("SignificantHarmonics", resourceCulture);
            }
        }
        
        internal static string SimultaneousMeasurement {
            get {
                return ResourceManager.GetString("SimultaneousMeasurement", resourceCulture);
            }
        }
        
        internal static string Single {
            get {
                return ResourceManager.GetString("Single", resourceCulture);
            }
        }
        
        internal static string SingleCalibrationCheck {
            get {
                return ResourceManager.GetString("SingleCalibrationCheck", resourceCulture);
            }
        }
        
        internal static string SiteEditor {
            get {
                return ResourceManager.GetString("SiteEditor", resourceCulture);
            }
        }
        
        internal static string SiteId {
            get {
                return ResourceManager.GetString("SiteId", resourceCulture);
            }
        }
        
        internal static string SiteInformation {
            get {
                return ResourceManager.GetString("SiteInformation", resourceCulture);
            }
        }
        
        internal static string SiteInstructionsandInformation {
            get {
                return ResourceManager.GetString("SiteInstructionsandInformation", resourceCulture);
            }
        }
        
        internal static string SiteMenu {
            get {
                return ResourceManager.GetString("SiteMenu", resourceCulture);
            }
        }
        
        internal static string SiteTestInformation {
            get {
                return ResourceManager.GetString("SiteTestInformation", resourceCulture);
            }
        }
        
        internal static string SocketJawsNotClosed {
            get {
                return ResourceManager.GetString("SocketJawsNotClosed", resourceCulture);
            }
        }
        
        internal static string Software {
            get {
                return ResourceManager.GetString("Software", resourceCulture);
            }
        }
        
        internal static string SoftwareRevisions {
            get {
                return ResourceManager.GetString("SoftwareRevisions", resourceCulture);
            }
        }
        
        internal static string SortBy {
            get {
                return ResourceManager.GetString("SortBy", resourceCulture);
            }
        }
        
        internal static string spaceandpresstheRESCANbutton {
            get {
                return ResourceManager.GetString("spaceandpresstheRESCANbutton", resourceCulture);
            }
        }
        
        internal static string SPE {
            get {
                return ResourceManager.GetString("SPE", resourceCulture);
            }
        }
        
        internal static string SpecificationAccuracy {
            get {
                return ResourceManager.GetString("SpecificationAccuracy", resourceCulture);
            }
        }
        
        internal static string ST {
            get {
                return ResourceManager.GetString("ST", resourceCulture);
            }
        }
        
        internal static string Stabilization {
            get {
                return ResourceManager.GetString("Stabilization", resourceCulture);
            }
        }
        
        internal static string StabilizeLoadBoxPhases {
            get {
                return ResourceManager.GetString("StabilizeLoadBoxPhases", resourceCulture);
            }
        }
        
        internal static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }
        
        internal static string StandardKt {
            get {
                return ResourceManager.GetString("StandardKt", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string StartDrive {
            get {
                return ResourceManager.GetString("StartDrive", resourceCulture);
            }
        }
        
        internal static string StartingLoadBox {
            get {
                return ResourceManager.GetString("StartingLoadBox", resourceCulture);
            }
        }
        
        internal static string StartingTestDotDotDot {
            get {
                return ResourceManager.GetString("StartingTestDotDotDot", resourceCulture);
            }
        }
        
        internal static string StartRegister {
            get {
                return ResourceManager.GetString("StartRegister", resourceCulture);
            }
        }
        
        internal static string StartTest {
            get {
                return ResourceManager.GetString("StartTest", resourceCulture);
            }
        }
        
        internal static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        internal static string StateOrProvince {
            get {
                return ResourceManager.GetString("StateOrProvince", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string StatusModeA {
            get {
                return ResourceManager.GetString("StatusModeA", resourceCulture);
            }
        }
        
        internal static string StatusModeB {
            get {
                return ResourceManager.GetString("StatusModeB", resourceCulture);
            }
        }
        
        internal static string StdDeviation {
            get {
                return ResourceManager.GetString("StdDeviation", resourceCulture);
            }
        }
        
        internal static string StDesc {
            get {
                return ResourceManager.GetString("StDesc", resourceCulture);
            }
        }
        
        internal static string SteppingI {
            get {
                return ResourceManager.GetString("SteppingI", resourceCulture);
            }
        }
        
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        internal static string StorageDevice {
            get {
                return ResourceManager.GetString("StorageDevice", resourceCulture);
            }
        }
        
        internal static string Style {
            get {
                return ResourceManager.GetString("Style", resourceCulture);
            }
        }
        
        internal static string Substation {
            get {
                return ResourceManager.GetString("Substation", resourceCulture);
            }
        }
        
        internal static string SuccessfullyConnectedToWebHost {
            get {
                return ResourceManager.GetString("SuccessfullyConnectedToWebHost", resourceCulture);
            }
        }
        
        internal static string Sum {
            get {
                return ResourceManager.GetString("Sum", resourceCulture);
            }
        }
        
        internal static string SwitchProbesTo {
            get {
                return ResourceManager.GetString("SwitchProbesTo", resourceCulture);
            }
        }
        
        internal static string SynchronizeTestToClockEndToEndTesting {
            get {
                return ResourceManager.GetString("SynchronizeTestToClockEndToEndTesting", resourceCulture);
            }
        }
        
        internal static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        internal static string SystemAbbrev {
            get {
                return ResourceManager.GetString("SystemAbbrev", resourceCulture);
            }
        }
        
        internal static string SystemCaclulations {
            get {
                return ResourceManager.GetString("SystemCaclulations", resourceCulture);
            }
        }
        
        internal static string SystemCAPS {
            get {
                return ResourceManager.GetString("SystemCAPS", resourceCulture);
            }
        }
        
        internal static string SystemConfig {
            get {
                return ResourceManager.GetString("SystemConfig", resourceCulture);
            }
        }
        
        internal static string SystemConfiguration {
            get {
                return ResourceManager.GetString("SystemConfiguration", resourceCulture);
            }
        }
        
        internal static string SystemDateandTime {
            get {
                return ResourceManager.GetString("SystemDateandTime", resourceCulture);
            }
        }
        
        internal static string SystemFrequency {
            get {
                return ResourceManager.GetString("SystemFrequency", resourceCulture);
            }
        }
        
        internal static string SystemItemAbbrev {
            get {
                return ResourceManager.GetString("SystemItemAbbrev", resourceCulture);
            }
        }
        
        internal static string SystemOverallSummary {
            get {
                return ResourceManager.GetString("SystemOverallSummary", resourceCulture);
            }
        }
        
        internal static string SystemTimeZone {
            get {
                return ResourceManager.GetString("SystemTimeZone", resourceCulture);
            }
        }
        
        internal static string TA {
            get {
                return ResourceManager.GetString("TA", resourceCulture);
            }
        }
        
        internal static string TAHi {
            get {
                return ResourceManager.GetString("TAHi", resourceCulture);
            }
        }
        
        internal static string Tahoma {
            get {
                return ResourceManager.GetString("Tahoma", resourceCulture);
            }
        }
        
        internal static string TDRMS {
            get {
                return ResourceManager.GetString("TDRMS", resourceCulture);
            }
        }
        
        internal static string TDRMSDesc {
            get {
                return ResourceManager.GetString("TDRMSDesc", resourceCulture);
            }
        }
        
        internal static string TechnicianName {
            get {
                return ResourceManager.GetString("TechnicianName", resourceCulture);
            }
        }
        
        internal static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        internal static string TestAborted {
            get {
                return ResourceManager.GetString("TestAborted", resourceCulture);
            }
        }
        
        internal static string TestAbortedDueToProgrammingError {
            get {
                return ResourceManager.GetString("TestAbortedDueToProgrammingError", resourceCulture);
            }
        }
        
        internal static string TestAmps {
            get {
                return ResourceManager.GetString("TestAmps", resourceCulture);
            }
        }
        
        internal static string TestAmpsHigh {
            get {
                return ResourceManager.GetString("TestAmpsHigh", resourceCulture);
            }
        }
        
        internal static string TestAmpsHighAbbrev {
            get {
                return ResourceManager.GetString("TestAmpsHighAbbrev", resourceCulture);
            }
        }
        
        internal static string TestAmpsLow {
            get {
                return ResourceManager.GetString("TestAmpsLow", resourceCulture);
            }
        }
        
        internal static string TestAmpsLowAbbrev {
            get {
                return ResourceManager.GetString("TestAmpsLowAbbrev", resourceCulture);
            }
        }
        
        internal static string TestCalibrationSetup {
            get {
                return ResourceManager.GetString("TestCalibrationSetup", resourceCulture);
            }
        }
        
        internal static string TestCanceled {
            get {
                return ResourceManager.GetString("TestCanceled", resourceCulture);
            }
        }
        
        internal static string TestCannotBeRun {
            get {
                return ResourceManager.GetString("TestCannotBeRun", resourceCulture);
            }
        }
        
        internal static string TestComplete {
            get {
                return ResourceManager.GetString("TestComplete", resourceCulture);
            }
        }
        
        internal static string TestCompleteCheckConnections {
            get {
                return ResourceManager.GetString("TestCompleteCheckConnections", resourceCulture);
            }
        }
        
        internal static string TestConfigurationProblem {
            get {
                return ResourceManager.GetString("TestConfigurationProblem", resourceCulture);
            }
        }
        
        internal static string TestData {
            get {
                return ResourceManager.GetString("TestData", resourceCulture);
            }
        }
        
        internal static string TestEditor {
            get {
                return ResourceManager.GetString("TestEditor", resourceCulture);
            }
        }
        
        internal static string TestFailed {
            get {
                return ResourceManager.GetString("TestFailed", resourceCulture);
            }
        }
        
        internal static string TestInfo {
            get {
                return ResourceManager.GetString("TestInfo", resourceCulture);
            }
        }
        
        internal static string TestInProcess {
            get {
                return ResourceManager.GetString("TestInProcess", resourceCulture);
            }
        }
        
        internal static string TestInProcessDoNotRemoveDataStorageDevice {
            get {
                return ResourceManager.GetString("TestInProcessDoNotRemoveDataStorageDevice", resourceCulture);
            }
        }
        
        internal static string TestMeter {
            get {
                return ResourceManager.GetString("TestMeter", resourceCulture);
            }
        }
        
        internal static string TestMeterNoSite {
            get {
                return ResourceManager.GetString("TestMeterNoSite", resourceCulture);
            }
        }
        
        internal static string TestMode {
            get {
                return ResourceManager.GetString("TestMode", resourceCulture);
            }
        }
        
        internal static string TestNotes {
            get {
                return ResourceManager.GetString("TestNotes", resourceCulture);
            }
        }
        
        internal static string TestPeriod {
            get {
                return ResourceManager.GetString("TestPeriod", resourceCulture);
            }
        }
        
        internal static string TestPhase {
            get {
                return ResourceManager.GetString("TestPhase", resourceCulture);
            }
        }
        
        internal static string TestResultsEmpty {
            get {
                return ResourceManager.GetString("TestResultsEmpty", resourceCulture);
            }
        }
        
        internal static string TestResultsWFGStartupTime {
            get {
                return ResourceManager.GetString("TestResultsWFGStartupTime", resourceCulture);
            }
        }
        
        internal static string TestRevs {
            get {
                return ResourceManager.GetString("TestRevs", resourceCulture);
            }
        }
        
        internal static string TestSeconds {
            get {
                return ResourceManager.GetString("TestSeconds", resourceCulture);
            }
        }
        
        internal static string TestSessionInfo {
            get {
                return ResourceManager.GetString("TestSessionInfo", resourceCulture);
            }
        }
        
        internal static string TestSetup {
            get {
                return ResourceManager.GetString("TestSetup", resourceCulture);
            }
        }
        
        internal static string TestTime {
            get {
                return ResourceManager.GetString("TestTime", resourceCulture);
            }
        }
        
        internal static string TestTimeSec {
            get {
                return ResourceManager.GetString("TestTimeSec", resourceCulture);
            }
        }
        
        internal static string THD {
            get {
                return ResourceManager.GetString("THD", resourceCulture);
            }
        }
        
        internal static string Theinformationwillbecopiedtoasubdirectoryonthestorage {
            get {
                return ResourceManager.GetString("Theinformationwillbecopiedtoasubdirectoryonthestorage", resourceCulture);
            }
        }
        
        internal static string thelistbelowSelectitandpressCONTINUE {
            get {
                return ResourceManager.GetString("thelistbelowSelectitandpressCONTINUE", resourceCulture);
            }
        }
        
        internal static string TheLowValueForInput {
            get {
                return ResourceManager.GetString("TheLowValueForInput", resourceCulture);
            }
        }
        
        internal static string TheLowValueForInputAndOutput {
            get {
                return ResourceManager.GetString("TheLowValueForInputAndOutput", resourceCulture);
            }
        }
        
        internal static string TheLowValueForOutput {
            get {
                return ResourceManager.GetString("TheLowValueForOutput", resourceCulture);
            }
        }
        
        internal static string ThePowerMasterAnalyzerUpdateProcess {
            get {
                return ResourceManager.GetString("ThePowerMasterAnalyzerUpdateProcess", resourceCulture);
            }
        }
        
        internal static string TheSelectedTimeFormatsWillNotTakeEffectUntilYourResetYourAnalyzer {
            get {
                return ResourceManager.GetString("TheSelectedTimeFormatsWillNotTakeEffectUntilYourResetYourAnalyzer", resourceCulture);
            }
        }
        
        internal static string TheseSignalsDoNotMeetTheirNormalThresholdValues {
            get {
                return ResourceManager.GetString("TheseSignalsDoNotMeetTheirNormalThresholdValues", resourceCulture);
            }
        }
        
        internal static string TheSystemTimeZoneis {
            get {
                return ResourceManager.GetString("TheSystemTimeZoneis", resourceCulture);
            }
        }
        
        internal static string thevaluefrommeterselection {
            get {
                return ResourceManager.GetString("thevaluefrommeterselection", resourceCulture);
            }
        }
        
        internal static string ThisAttempt {
            get {
                return ResourceManager.GetString("ThisAttempt", resourceCulture);
            }
        }
        
        internal static string ThisProcessWillDeleteAllSiteAndTestData {
            get {
                return ResourceManager.GetString("ThisProcessWillDeleteAllSiteAndTestData", resourceCulture);
            }
        }
        
        internal static string ThisSetupExceeds20Amps {
            get {
                return ResourceManager.GetString("ThisSetupExceeds20Amps", resourceCulture);
            }
        }
        
        internal static string ThisSetupExceeds30Amps {
            get {
                return ResourceManager.GetString("ThisSetupExceeds30Amps", resourceCulture);
            }
        }
        
        internal static string ThisSetupExceeds5Amps {
            get {
                return ResourceManager.GetString("ThisSetupExceeds5Amps", resourceCulture);
            }
        }
        
        internal static string ThisSetupExceedsTheCurrentRating {
            get {
                return ResourceManager.GetString("ThisSetupExceedsTheCurrentRating", resourceCulture);
            }
        }
        
        internal static string ThisSitesSelectedServiceType {
            get {
                return ResourceManager.GetString("ThisSitesSelectedServiceType", resourceCulture);
            }
        }
        
        internal static string ThisSitesSelectedServiceTypeAndMeterType {
            get {
                return ResourceManager.GetString("ThisSitesSelectedServiceTypeAndMeterType", resourceCulture);
            }
        }
        
        internal static string ThisTestRequestsaCurrentFfAmps {
            get {
                return ResourceManager.GetString("ThisTestRequestsaCurrentFfAmps", resourceCulture);
            }
        }
        
        internal static string Thisunithasnotyetbeencalibrated {
            get {
                return ResourceManager.GetString("Thisunithasnotyetbeencalibrated", resourceCulture);
            }
        }
        
        internal static string Thisunitrequiredcalibrationdaysago {
            get {
                return ResourceManager.GetString("Thisunitrequiredcalibrationdaysago", resourceCulture);
            }
        }
        
        internal static string ThreePhaseCalibrationCheck {
            get {
                return ResourceManager.GetString("ThreePhaseCalibrationCheck", resourceCulture);
            }
        }
        
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        internal static string Timed {
            get {
                return ResourceManager.GetString("Timed", resourceCulture);
            }
        }
        
        internal static string TimeDomain {
            get {
                return ResourceManager.GetString("TimeDomain", resourceCulture);
            }
        }
        
        internal static string TimeFormat {
            get {
                return ResourceManager.GetString("TimeFormat", resourceCulture);
            }
        }
        
        internal static string TimeIncrement {
            get {
                return ResourceManager.GetString("TimeIncrement", resourceCulture);
            }
        }
        
        internal static string TimeInMinutes {
            get {
                return ResourceManager.GetString("TimeInMinutes", resourceCulture);
            }
        }
        
        internal static string TimeInterval {
            get {
                return ResourceManager.GetString("TimeInterval", resourceCulture);
            }
        }
        
        internal static string TimeLeft {
            get {
                return ResourceManager.GetString("TimeLeft", resourceCulture);
            }
        }
        
        internal static string TimeRemaining {
            get {
                return ResourceManager.GetString("TimeRemaining", resourceCulture);
            }
        }
        
        internal static string TimeRemainingThisInterval {
            get {
                return ResourceManager.GetString("TimeRemainingThisInterval", resourceCulture);
            }
        }
        
        internal static string TimeSec {
            get {
                return ResourceManager.GetString("TimeSec", resourceCulture);
            }
        }
        
        internal static string TimeStart {
            get {
                return ResourceManager.GetString("TimeStart", resourceCulture);
            }
        }
        
        internal static string TimeStop {
            get {
                return ResourceManager.GetString("TimeStop", resourceCulture);
            }
        }
        
        internal static string TimeZone {
            get {
                return ResourceManager.GetString("TimeZone", resourceCulture);
            }
        }
        
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        internal static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        internal static string ToCompleteTheTimeZoneCorrectionPleaseResetTheAnalyzerNow {
            get {
                return ResourceManager.GetString("ToCompleteTheTimeZoneCorrectionPleaseResetTheAnalyzerNow", resourceCulture);
            }
        }
        
        internal static string TopOffMode {
            get {
                return ResourceManager.GetString("TopOffMode", resourceCulture);
            }
        }
        
        internal static string TopSwitchNotEngaged {
            get {
                return ResourceManager.GetString("TopSwitchNotEngaged", resourceCulture);
            }
        }
        
        internal static string ToSaveaDatabaseSnapshot {
            get {
                return ResourceManager.GetString("ToSaveaDatabaseSnapshot", resourceCulture);
            }
        }
        
        internal static string toselecttheoneyouwishtoinstallthenpresstheINSTALLkey {
            get {
                return ResourceManager.GetString("toselecttheoneyouwishtoinstallthenpresstheINSTALLkey", resourceCulture);
            }
        }
        
        internal static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        internal static string TotalBurden {
            get {
                return ResourceManager.GetString("TotalBurden", resourceCulture);
            }
        }
        
        internal static string TotalHarmonicDistortionAbbrev {
            get {
                return ResourceManager.GetString("TotalHarmonicDistortionAbbrev", resourceCulture);
            }
        }
        
        internal static string TotalHarmonicDistortionItemAbbrev {
            get {
                return ResourceManager.GetString("TotalHarmonicDistortionItemAbbrev", resourceCulture);
            }
        }
        
        internal static string TotalTime {
            get {
                return ResourceManager.GetString("TotalTime", resourceCulture);
            }
        }
        
        internal static string TotalTimeRemaining {
            get {
                return ResourceManager.GetString("TotalTimeRemaining", resourceCulture);
            }
        }
        
        internal static string Transducer {
            get {
                return ResourceManager.GetString("Transducer", resourceCulture);
            }
        }
        
        internal static string TransducerEditor {
            get {
                return ResourceManager.GetString("TransducerEditor", resourceCulture);
            }
        }
        
        internal static string TransducerSymbol {
            get {
                return ResourceManager.GetString("TransducerSymbol", resourceCulture);
            }
        }
        
        internal static string TransducerTest {
            get {
                return ResourceManager.GetString("TransducerTest", resourceCulture);
            }
        }
        
        internal static string TransducerTesting {
            get {
                return ResourceManager.GetString("TransducerTesting", resourceCulture);
            }
        }
        
        internal static string TransducerTestLoadBox {
            get {
                return ResourceManager.GetString("TransducerTestLoadBox", resourceCulture);
            }
        }
        
        internal static string TransformerLossCompensation {
            get {
                return ResourceManager.GetString("TransformerLossCompensation", resourceCulture);
            }
        }
        
        internal static string TransformerLossSetupAbbrev {
            get {
                return ResourceManager.GetString("TransformerLossSetupAbbrev", resourceCulture);
            }
        }
        
        internal static string TransformerRatedAbbrev2 {
            get {
                return ResourceManager.GetString("TransformerRatedAbbrev2", resourceCulture);
            }
        }
        
        internal static string TransformerSpecs {
            get {
                return ResourceManager.GetString("TransformerSpecs", resourceCulture);
            }
        }
        
        internal static string TransformerSpecsForPhase {
            get {
                return ResourceManager.GetString("TransformerSpecsForPhase", resourceCulture);
            }
        }
        
        internal static string TransformerTesting {
            get {
                return ResourceManager.GetString("TransformerTesting", resourceCulture);
            }
        }
        
        internal static string Trending {
            get {
                return ResourceManager.GetString("Trending", resourceCulture);
            }
        }
        
        internal static string TrendingData {
            get {
                return ResourceManager.GetString("TrendingData", resourceCulture);
            }
        }
        
        internal static string TrendOverview {
            get {
                return ResourceManager.GetString("TrendOverview", resourceCulture);
            }
        }
        
        internal static string TurnOffAuxPowerAndContinue {
            get {
                return ResourceManager.GetString("TurnOffAuxPowerAndContinue", resourceCulture);
            }
        }
        
        internal static string Turns {
            get {
                return ResourceManager.GetString("Turns", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string UnableToDelete {
            get {
                return ResourceManager.GetString("UnableToDelete", resourceCulture);
            }
        }
        
        internal static string UniqueNameRequired {
            get {
                return ResourceManager.GetString("UniqueNameRequired", resourceCulture);
            }
        }
        
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        internal static string UnsupportedChannel {
            get {
                return ResourceManager.GetString("UnsupportedChannel", resourceCulture);
            }
        }
        
        internal static string Untouched {
            get {
                return ResourceManager.GetString("Untouched", resourceCulture);
            }
        }
        
        internal static string Unused {
            get {
                return ResourceManager.GetString("Unused", resourceCulture);
            }
        }
        
        internal static string UploadingTestData {
            get {
                return ResourceManager.GetString("UploadingTestData", resourceCulture);
            }
        }
        
        internal static string UploadToMeterSiteManager {
            get {
                return ResourceManager.GetString("UploadToMeterSiteManager", resourceCulture);
            }
        }
        
        internal static string USB {
            get {
                return ResourceManager.GetString("USB", resourceCulture);
            }
        }
        
        internal static string USBStorageDevice {
            get {
                return ResourceManager.GetString("USBStorageDevice", resourceCulture);
            }
        }
        
        internal static string Use24HourClock {
            get {
                return ResourceManager.GetString("Use24HourClock", resourceCulture);
            }
        }
        
        internal static string UseCTRatio {
            get {
                return ResourceManager.GetString("UseCTRatio", resourceCulture);
            }
        }
        
        internal static string UseInternalPulser {
            get {
                return ResourceManager.GetString("UseInternalPulser", resourceCulture);
            }
        }
        
        internal static string UseMTA15Z {
            get {
                return ResourceManager.GetString("UseMTA15Z", resourceCulture);
            }
        }
        
        internal static string UsePageUpDown {
            get {
                return ResourceManager.GetString("UsePageUpDown", resourceCulture);
            }
        }
        
        internal static string UsePTRatio {
            get {
                return ResourceManager.GetString("UsePTRatio", resourceCulture);
            }
        }
        
        internal static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        internal static string UserDefinedAccuracy {
            get {
                return ResourceManager.GetString("UserDefinedAccuracy", resourceCulture);
            }
        }
        
        internal static string UserDefinedAccuracyParallelogram {
            get {
                return ResourceManager.GetString("UserDefinedAccuracyParallelogram", resourceCulture);
            }
        }
        
        internal static string UserEndedTest {
            get {
                return ResourceManager.GetString("UserEndedTest", resourceCulture);
            }
        }
        
        internal static string UserPreferences {
            get {
                return ResourceManager.GetString("UserPreferences", resourceCulture);
            }
        }
        
        internal static string UsingAmplifierCable {
            get {
                return ResourceManager.GetString("UsingAmplifierCable", resourceCulture);
            }
        }
        
        internal static string UsingUniversalSocketAdapter {
            get {
                return ResourceManager.GetString("UsingUniversalSocketAdapter", resourceCulture);
            }
        }
        
        internal static string Utilities {
            get {
                return ResourceManager.GetString("Utilities", resourceCulture);
            }
        }
        
        internal static string VaAbbrev {
            get {
                return ResourceManager.GetString("VaAbbrev", resourceCulture);
            }
        }
        
        internal static string VaHourAbbrev {
            get {
                return ResourceManager.GetString("VaHourAbbrev", resourceCulture);
            }
        }
        
        internal static string VarAbbrev {
            get {
                return ResourceManager.GetString("VarAbbrev", resourceCulture);
            }
        }
        
        internal static string VARCopperLoss {
            get {
                return ResourceManager.GetString("VARCopperLoss", resourceCulture);
            }
        }
        
        internal static string VarHourAbbrev {
            get {
                return ResourceManager.GetString("VarHourAbbrev", resourceCulture);
            }
        }
        
        internal static string VARIronLoss {
            get {
                return ResourceManager.GetString("VARIronLoss", resourceCulture);
            }
        }
        
        internal static string VDrive {
            get {
                return ResourceManager.GetString("VDrive", resourceCulture);
            }
        }
        
        internal static string Vector {
            get {
                return ResourceManager.GetString("Vector", resourceCulture);
            }
        }
        
        internal static string VectorDiagram {
            get {
                return ResourceManager.GetString("VectorDiagram", resourceCulture);
            }
        }
        
        internal static string VectorDiagramPlacement {
            get {
                return ResourceManager.GetString("VectorDiagramPlacement", resourceCulture);
            }
        }
        
        internal static string VectorGraph {
            get {
                return ResourceManager.GetString("VectorGraph", resourceCulture);
            }
        }
        
        internal static string Vertical {
            get {
                return ResourceManager.GetString("Vertical", resourceCulture);
            }
        }
        
        internal static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        internal static string ViewTrend {
            get {
                return ResourceManager.GetString("ViewTrend", resourceCulture);
            }
        }
        
        internal static string Voltage {
            get {
                return ResourceManager.GetString("Voltage", resourceCulture);
            }
        }
        
        internal static string VoltageChar {
            get {
                return ResourceManager.GetString("VoltageChar", resourceCulture);
            }
        }
        
        internal static string VoltageExceedsMaximumForCTBurdenMeasurement {
            get {
                return ResourceManager.GetString("VoltageExceedsMaximumForCTBurdenMeasurement", resourceCulture);
            }
        }
        
        internal static string VoltageV {
            get {
                return ResourceManager.GetString("VoltageV", resourceCulture);
            }
        }
        
        internal static string Volts {
            get {
                return ResourceManager.GetString("Volts", resourceCulture);
            }
        }
        
        internal static string VREF {
            get {
                return ResourceManager.GetString("VREF", resourceCulture);
            }
        }
        
        internal static string VSysAbbrev {
            get {
                return ResourceManager.GetString("VSysAbbrev", resourceCulture);
            }
        }
        
        internal static string WARNING {
            get {
                return ResourceManager.GetString("WARNING", resourceCulture);
            }
        }
        
        internal static string WARNINGDonotremovethememorystoragedevicewhilethebackup {
            get {
                return ResourceManager.GetString("WARNINGDonotremovethememorystoragedevicewhilethebackup", resourceCulture);
            }
        }
        
        internal static string WARNINGIfyouremovetheUSBflashdrivebeforetheupgradeprocess {
            get {
                return ResourceManager.GetString("WARNINGIfyouremovetheUSBflashdrivebeforetheupgradeprocess", resourceCulture);
            }
        }
        
        internal static string Watt {
            get {
                return ResourceManager.GetString("Watt", resourceCulture);
            }
        }
        
        internal static string WattChar {
            get {
                return ResourceManager.GetString("WattChar", resourceCulture);
            }
        }
        
        internal static string WattCopperLoss {
            get {
                return ResourceManager.GetString("WattCopperLoss", resourceCulture);
            }
        }
        
        internal static string WattHourAbbrev {
            get {
                return ResourceManager.GetString("WattHourAbbrev", resourceCulture);
            }
        }
        
        internal static string WattIronLoss {
            get {
                return ResourceManager.GetString("WattIronLoss", resourceCulture);
            }
        }
        
        internal static string Watts {
            get {
                return ResourceManager.GetString("Watts", resourceCulture);
            }
        }
        
        internal static string Waveform {
            get {
                return ResourceManager.GetString("Waveform", resourceCulture);
            }
        }
        
        internal static string WaveformAnalysis {
            get {
                return ResourceManager.GetString("WaveformAnalysis", resourceCulture);
            }
        }
        
        internal static string WaveformAnalyzer {
            get {
                return ResourceManager.GetString("WaveformAnalyzer", resourceCulture);
            }
        }
        
        internal static string WaveformGeneratorError {
            get {
                return ResourceManager.GetString("WaveformGeneratorError", resourceCulture);
            }
        }
        
        internal static string Waveforms {
            get {
                return ResourceManager.GetString("Waveforms", resourceCulture);
            }
        }
        
        internal static string WebHost {
            get {
                return ResourceManager.GetString("WebHost", resourceCulture);
            }
        }
        
        internal static string Wecannotdeletethisansipls {
            get {
                return ResourceManager.GetString("Wecannotdeletethisansipls", resourceCulture);
            }
        }
        
        internal static string Wecannotdeletethisphantomloadtestsetupbecauseitisinusebyatestconfiguration {
            get {
                return ResourceManager.GetString("Wecannotdeletethisphantomloadtestsetupbecauseitisinusebyatestconfiguration", resourceCulture);
            }
        }
        
        internal static string WFG {
            get {
                return ResourceManager.GetString("WFG", resourceCulture);
            }
        }
        
        internal static string WFGTestSetup {
            get {
                return ResourceManager.GetString("WFGTestSetup", resourceCulture);
            }
        }
        
        internal static string Wh {
            get {
                return ResourceManager.GetString("Wh", resourceCulture);
            }
        }
        
        internal static string WhenthePowerMasterAnalyzerrebootsitwillfindtheupgradefile {
            get {
                return ResourceManager.GetString("WhenthePowerMasterAnalyzerrebootsitwillfindtheupgradefile", resourceCulture);
            }
        }
        
        internal static string WhenthescreenasksyoutodosoresetthePowerMasterAnalyzer {
            get {
                return ResourceManager.GetString("WhenthescreenasksyoutodosoresetthePowerMasterAnalyzer", resourceCulture);
            }
        }
        
        internal static string Whethelistofpossibleupgradefilesappearsusethearrowkeys {
            get {
                return ResourceManager.GetString("Whethelistofpossibleupgradefilesappearsusethearrowkeys", resourceCulture);
            }
        }
        
        internal static string Whichadapterareyouusing {
            get {
                return ResourceManager.GetString("Whichadapterareyouusing", resourceCulture);
            }
        }
        
        internal static string WireBurden {
            get {
                return ResourceManager.GetString("WireBurden", resourceCulture);
            }
        }
        
        internal static string WireDiameterUnits {
            get {
                return ResourceManager.GetString("WireDiameterUnits", resourceCulture);
            }
        }
        
        internal static string WireLength {
            get {
                return ResourceManager.GetString("WireLength", resourceCulture);
            }
        }
        
        internal static string WireLengthUnits {
            get {
                return ResourceManager.GetString("WireLengthUnits", resourceCulture);
            }
        }
        
        internal static string WithDemandTest {
            get {
                return ResourceManager.GetString("WithDemandTest", resourceCulture);
            }
        }
        
        internal static string withMTA15Z {
            get {
                return ResourceManager.GetString("withMTA15Z", resourceCulture);
            }
        }
        
        internal static string WorkingDotDotDot {
            get {
                return ResourceManager.GetString("WorkingDotDotDot", resourceCulture);
            }
        }
        
        internal static string WorkQueue {
            get {
                return ResourceManager.GetString("WorkQueue", resourceCulture);
            }
        }
        
        internal static string WorkQueueIsEmpty {
            get {
                return ResourceManager.GetString("WorkQueueIsEmpty", resourceCulture);
            }
        }
        
        internal static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        internal static string Yellow {
            get {
                return ResourceManager.GetString("Yellow", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        internal static string Youcanalsochangethepowerqualityeventlimits {
            get {
                return ResourceManager.GetString("Youcanalsochangethepowerqualityeventlimits", resourceCulture);
            }
        }
        
        internal static string YouMustDefine {
            get {
                return ResourceManager.GetString("YouMustDefine", resourceCulture);
            }
        }
        
        internal static string YouMustEnterAValueGreaterThan0ForImpPerKWH {
            get {
                return ResourceManager.GetString("YouMustEnterAValueGreaterThan0ForImpPerKWH", resourceCulture);
            }
        }
        
        internal static string YouMustEnterAValueGreaterThan0ForKt {
            get {
                return ResourceManager.GetString("YouMustEnterAValueGreaterThan0ForKt", resourceCulture);
            }
        }
        
        internal static string YourAnalyzerIsConfiguredToUseaHourClock {
            get {
                return ResourceManager.GetString("YourAnalyzerIsConfiguredToUseaHourClock", resourceCulture);
            }
        }
        
        internal static string YourCommentsandNotesRegardingThisTestingSession {
            get {
                return ResourceManager.GetString("YourCommentsandNotesRegardingThisTestingSession", resourceCulture);
            }
        }
        
        internal static string ZipCode {
            get {
                return ResourceManager.GetString("ZipCode", resourceCulture);
            }
        }
    }
}

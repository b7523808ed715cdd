namespace Dalsario.ObjectModel.Resources {
    public partial class Messages {
		
        /// <summary>
        ///   Grouping of Message keys.
        /// </summary>
        public partial class MessageKeys {
			
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentStatus_RunFailed {
                get {
                    return FEPKMPAFPCMAGOCNPKLCENMDCBKKGKAPECIP;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentStatus_RunSuccessful {
                get {
                    return ELFPNAAGKENBMCIECGMGHBLLIIFPGHJCCCEL;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Hold_duration {
                get {
                    return FJMHAKIDCNCEEDEEAHJMPGKIEJKJHMOMCJFM;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Hold_Temperature {
                get {
                    return JNLJJNLCMGDAICOBPNFLJFCPPNLJEEONPOED;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey LocalSettings_ApplicationId {
                get {
                    return LDOGNNKGIGABNGHMCGDPPFOPMAHLMOLMGEDF;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Melt_HoldFor {
                get {
                    return GELPOBCNJMJPHBLLHGMOMFFLOBBOHFKOICCL;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Melt_Temperature {
                get {
                    return INCKLMONHJOPOIAFJCOEALFBPPJGNBMKBNFC;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Melt_TemperatureDelta {
                get {
                    return OMNNKHMILNGNGPDEIIGFNAJOBLCAOLFBIGML;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey MeltGainSettings_MaxFluorescence {
                get {
                    return HLIFPBLANNFKIHFAOLKMAIEAMENMGHDEJADM;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey MeltRunProfileStep_StepSizeOutOfRange {
                get {
                    return POKBHDLGBHNJOOMMKPEIOLIJGGANDBMFOHNM;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey MeltRunProfileStep_TemperatureOutOfRange {
                get {
                    return JPBNMKIGEOHNLJNGHCHJILOGCNMEMEGEHGCD;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraKit_KitName {
                get {
                    return NMLNFPOFANMHCAIKIOGDLPECPJHPFELKLBJM;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraKit_MaterialNumber {
                get {
                    return HJALGMNMEDMCBMIILILBPNIAEAJFLEHJKJJH;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RalsatraKitLot_LotNumber {
                get {
                    return MCOGBJKKFEMEBEPGLCGDMLNANMIEECEHEFGK;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTable_ConcentrationUnit_Invalid_lbl {
                get {
                    return LDKNFOGPILMIHKELOELCLCFMJOCHLAKKACPF;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTable_Result_DefaultUnit_lbl {
                get {
                    return EDKNBMIMJBHPGLMLOLFDFMJACDMPIIBPMJOI;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTable_Result_Eluate_lbl {
                get {
                    return PKMALGKCHOALNOLCMOCNPOCGBKOCONCCKKGJ;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ResultsTable_Result_Sample_lbl {
                get {
                    return GEPLBDEMDLGOOIHILCEBBNADABKFKKJIELON;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Run_OperatorName {
                get {
                    return HCHNFGGGIEBODMPFLGAJPNDHAGONCHAKJEGI;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RunProfile_AutogainTemperature {
                get {
                    return HHFNEAFOMCGCNHIMCPAIGGALIHHNLNPMOPBG;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UpstreamStatus_Invalid {
                get {
                    return ALKBHPKMMIJBAAOLHONAFJCKHEFCGIIDMAMA;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UpstreamStatus_None {
                get {
                    return PMPADLEGBKOIGLDIOMPCDFFPMDIHJBJCFHNG;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UpstreamStatus_Unclear {
                get {
                    return PDEPPIOHKDBDOOACIHKABAELFJJDGFFPIPHE;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UpstreamStatus_Valid {
                get {
                    return JIFEDKAJNDLAIICHLDPIMAJDACGENDMHMDNG;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_ApsNameNotAllowLeadingTrailingWhiteSpase_msg {
                get {
                    return LLEHOMAAHDKLBFDPCEHOBAMEJPCDGKMPKAJN;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayParameterSetName_Length {
                get {
                    return FFMCEBJKDNMKHHEFPFNMMLNFEOBAEPLGKFFI;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_AllowedOpticalConfigurationEmptyList {
                get {
                    return DMFEMJMLFOIHHPNAALAAKPMNHNABGLOPHLMK;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_AllowedOpticalConfigurationIds {
                get {
                    return BAMCJAJKCMKFFPLNPEFDFGDJNHDODPAPNLPE;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_AtLeastOneEntryExistInReactionVolume {
                get {
                    return EAPBEPGBBGFOAIFGKCIBEDMOGGPMHGADPBIN;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_AtLeastOneRotorTypeNameExist {
                get {
                    return FPCPAJMGMHOFJKNIGENJHLONAAPPCCLEBKDF;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_CyclingGroupEmpty {
                get {
                    return BALGCGDIMHOJCHNJHDKJDEJOKACGJIFCAOND;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_CyclingGroupLength {
                get {
                    return OKECPCPAFIFHBLDNKLPEIJFCBCHMIEEDOIDP;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_CyclingGroupUnnecessary {
                get {
                    return FGPOPAMCHENBPHLIENEIEBCDEHIPNFEINBAK;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_EluateVolumeMustNotSet {
                get {
                    return NKOPPOAOCIACHLCDJPLMBMEBNJELADBLEHGI;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_ReactionVolumeRange {
                get {
                    return DCMEMBPPCKOEDBJGLOPEELBCCKNCCNBFMHJD;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_RunProfileShouldExist {
                get {
                    return AIGJPCOFNFGHJCKFCNDPOOHBBDAOOCFDJOGH;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_SampleInputVolumeNotSet {
                get {
                    return POMAAAEKJHFIEBMDELCBNFALAOMLAOHIJILH;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_SampleProfileNamesNotUnique {
                get {
                    return DFFNJMONKFOCAEMABBBEHIEJJOLHOJADGBDN;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_AssayProfile_TargetProfileNamesNotUnique {
                get {
                    return AGGADKAMCPMOIOLPFHFOCBHACPHCNEEMIDDO;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Experiment_MoreThanOneSampleInOneTube {
                get {
                    return OIBBNOCGIOMJHEKAJLNMOGAHDCBDGPALECCL;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Experiment_NumberOfTubesMatchingRotor {
                get {
                    return KEOBACEIONCCOMPNDGKEACIEEJMJGEJHAMLJ;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Experiment_SampleReferencingNonexistingTube {
                get {
                    return MOMEHCJLCJAADELICEFDMJAKGBCPAEAHGGGJ;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Experiment_TubePositionMissing {
                get {
                    return GKFDAKPPNGLPKHBFEFKEKGDONHKHKENNKJBJ;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Experiment_TubePositionsDoNotStartAtOne {
                get {
                    return FPOOFIJIJPKCIEMOGIJPMBLOMJGMAKGBKAGE;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Experiment_TubePositionsNotUnique {
                get {
                    return ELBLKDNDBMDBOPGFJOGGKLHPMMDOJLFNIHHB;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_GeneralSettings_CustomerSupportMailAddress_Length {
                get {
                    return IODEHJHPGOEDJAOOHILPBLBKACEPCPDIDDHP;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_GivenConcentration {
                get {
                    return BCGIDIIJIKJKCGBMIMHJHIEMBCPPBPMFLPDG;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_GivenConcentration_EmptyValue {
                get {
                    return HKJGFGHAONGACBEABBEFMKBJGKJIIADIHOKH;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_LocalSettings_PathDoesNotExist {
                get {
                    return OBGICKEFPINIBALEFGBIDELPPPIHGJKOKNGL;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_LocalSettings_PathInvalidRange {
                get {
                    return NHOEMJKCGIMIJPMPGPCAIFLFJFMEJPIGLHIN;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_OpticalConfiguration_DetectorName {
                get {
                    return OLAJNNDONOGIAKCFPNAGEFJHEOKINPNDFDPB;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_OpticalConfiguration_DetectorPosition {
                get {
                    return MDDBEMNNHAANDCEBKIGGKMMNGAPECPDFEJOH;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_OpticalConfiguration_EmittorName {
                get {
                    return DOFEMLFAACFMPOKKCJFNLCPPFBBMHGBLMNPK;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_OpticalConfiguration_EmittorPosition {
                get {
                    return JKIFKHPMCEMPJHOFNKPAOAOMJICLPNGEOMJP;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_OpticalConfiguration_Name {
                get {
                    return FFJDHNCELFMHDEIECGLFNCPOFMLNCBKPINEK;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_ProfileName_NameTooLong {
                get {
                    return MCHAHKIBGBCLMBPEJGGEDNHHNGAEMPNDCDDH;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_RunProfile_AtLeastOneRunProfileEntry {
                get {
                    return EKOPAIBJMDGJDLMPHIGPCLFJJANODGOEMOFC;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_SampleProfile_EmptyRelativeTubePosition {
                get {
                    return NDLFDNMEIBJPPGMEKJAJJGMEINOPJDJNBEHM;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_SampleProfile_NumberOfTubes {
                get {
                    return IFLAPPMNAHODKGLFKOHOHGCNOKHEBLJIIIAB;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_SampleProfile_RelativeTubePosition {
                get {
                    return HPMBGDIKJAJFCFDJBOFAHOLBEAEPGBKNJLAF;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_SampleProfile_RelativeTubePositionLimit {
                get {
                    return JBAEJKKIOMKJIJBJCHJGABJOKKDKAFOCDBBE;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_SampleProfile_TargetReferredOncePerSample {
                get {
                    return KHAEJAGNLPEIEPDDDOIBJOMJNDHAFNLBFFKC;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_ShortAssayName {
                get {
                    return MBGAKILACBLNABLHPIOOKGIFDCJOLHGFCBNP;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_TargetProfile_Name {
                get {
                    return LJBHMPDEBOFPOPNPFLOAPDAKEOCFKCOAHDHN;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_TargetProfileKey_GivenConcentration {
                get {
                    return FJLEONOLHKAOFBFHOHEBFALDGFJBCMAHGAGE;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_TargetUnitConversionFactorNotNull {
                get {
                    return PGKMCEOLCBKAJKBMKNPNHNAEIPHCDGNOEJEJ;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Tubes_EmptyValue {
                get {
                    return FDOONIBIPDKCMHELNPMFGHHCHEPPPHGJAPHL;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_AssayContainsNoTestSamples {
                get {
                    return EBCEGEMKCEPJNBNFGDMHBNBFBCEFHBAKLLFK;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_AssayIsMissingAssayKit {
                get {
                    return PCELKIJDAABNIIHDCGJFDPFMKCENDECMAPID;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_CheckNumberOfTubes {
                get {
                    return JJEPPDBLPGAKAEALOBNMICAMFHEJLKDMFGEE;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_ContainsInvalidTubes {
                get {
                    return PCEKBJPEPJCLFCBFKBKIFFACCEAFDGKKLKLE;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_Name {
                get {
                    return CJNJFGFADKGBJFPNAMGCKMMHHINDGEPHGPOJ;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_NoAssay {
                get {
                    return IIIDGHFGEJFAAOEEPBNAECBDFNEBMHPKLONK;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_NoRotor {
                get {
                    return JHKDNOMKCHIAOKJJFOOOICOOIOOMAJBPAFGF;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_NoTubes {
                get {
                    return ANKECOGAIICBPDMPKEHLKHGFNNNPOAININHG;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_ReactionVolumeGreaterZero {
                get {
                    return FPNJCBFMFPOKLOHIADFCGJLGDHCLOFGPNHLM;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_SamplesNeedAtLeastOneTarget {
                get {
                    return PHIHKJFFENLPNOJEMJKFCBLKHLFMCPKPMMNC;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_Worklist_TargetTubeReferencesExceedRotorTubeCount {
                get {
                    return KMNMIDBLBJFHGBDFAPKEHPKHDLHCKGFGACEL;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Validation_WorklistSettings_UserDefinableStringLength {
                get {
                    return GOCAKKOCOFDCABNANDGLMGHHJCJOGLFEPDAJ;
				}
			}
			
			public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ValidatorTest {
                get {
                    return GJOFNKLJPIEFLBFHGNBGMCLKLCJPPIGMACPP;
				}
			}
			
			public MessageKeys() {
			}
		}
	}
}

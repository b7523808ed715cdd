/*
 * Builds, once per process, the table of message keys exposed by the nested MessageKeys class. Its
 * static constructor creates one MessageKey for each static field, and every key gets the same
 * Labels.ResourceManager, a resource-name literal and a numeric id. The assignments do not depend
 * on each other, and the ids appear in no sorted order. Each field name contains the number that
 * is passed as its id, so a field and its id can be found with one search. The runtime runs the
 * constructor before any member of MessageKeys is first used, so callers reading these fields from
 * outside it see them already assigned.
 */
namespace Dalsario.Process.Resources
{
    public partial class Labels
    {
        
        public partial class MessageKeys
        {

            /// <summary>
            /// The class has an explicit static constructor, so C# does not mark it
            /// beforefieldinit. This body therefore runs at the first access to a MessageKeys
            /// static member, not at some earlier point the runtime picks. The CLR runs it once,
            /// even when several threads touch the class together; the others wait until it
            /// finishes. If any MessageKey constructor throws, the failure surfaces as a
            /// TypeInitializationException. Every later access to MessageKeys then throws again for
            /// the life of the application domain, so one failing entry makes every key unusable.
            /// All 259 keys are built eagerly here, even when only one is ever read.
            /// </summary>
            static MessageKeys()
            {
                // Each assignment reads only the shared Labels.ResourceManager and two literals,
                // and none reads another field. Entries can therefore be moved, added or removed
                // without changing the others. For example, the AssayModeAddDescription key is
                // given id 20044232, the same number its field name carries. The global:: prefix
                // resolves Dalsario from the root namespace. Without it, a type or namespace named
                // Dalsario nested inside Dalsario.Process.Resources would hide the intended one.
                MessageKey_20044232 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeAddDescription", 20044232);
                // The Info and Title keys of the add group sit next to the Description key, but
                // their ids are 20044091 and 20044240. Being placed together here therefore says
                // nothing about being numbered together.
                MessageKey_20044091 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeAddInfo", 20044091);
                MessageKey_20044240 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeAddTitle", 20044240);
                // The delete group uses the same Description, Info and Title suffixes as the add
                // group. Its ids 20044196, 20044239 and 20044178 are not consecutive, so look a
                // key up by its field name or its literal rather than by guessing from a
                // neighbour's number.
                MessageKey_20044196 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeDeleteDescription", 20044196);
                MessageKey_20044239 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeDeleteInfo", 20044239);
                MessageKey_20044178 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeDeleteTitle", 20044178);
                // The UsedMode pair is a separate set of resource names beside the plain delete
                // keys. This constructor builds both sets on every run, so choosing between them
                // at display time never meets an unassigned field.
                MessageKey_20044169 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeDeleteUsedModeDescription", 20044169);
                MessageKey_20044236 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeDeleteUsedModeInfo", 20044236);
                // Each case of the name-edit group has its own key: Empty, Exist, Incorrect and
                // Long, plus Description, Info and Title. Adding a case takes three edits that
                // must agree: a new static field, a new assignment here and the literal that names
                // the resource. If the field is declared but never assigned here, it stays null
                // after type initialization.
                MessageKey_20044237 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeEditNameDescription", 20044237);
                // The literal is passed exactly as written. If the resource entry is renamed and
                // this string is not, the two no longer name the same thing, and the compiler
                // cannot detect that because the name is only a string.
                MessageKey_20044171 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeEditNameEmpty", 20044171);
                MessageKey_20044168 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeEditNameExist", 20044168);
                MessageKey_20044174 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeEditNameInfo", 20044174);
                MessageKey_20044172 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeEditNameIncorrect", 20044172);
                MessageKey_20044173 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeEditNameLong", 20044173);
                MessageKey_20044170 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeEditNameTitle", 20044170);
                // This header key stands alone, without the Description, Info and Title set used
                // around it. Nothing here requires a group to be complete; each field is a
                // self-contained key.
                MessageKey_20044123 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeNameHeader", 20044123);
                // The SaveChanged and SaveNotChanged groups are separate sets of resource names
                // for the two outcomes. Both are built up front, so the code that picks one needs
                // no null check on either.
                MessageKey_20044224 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeSaveChangedDescription", 20044224);
                MessageKey_20044217 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeSaveChangedInfo", 20044217);
                MessageKey_20044195 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeSaveChangedTitle", 20044195);
                MessageKey_20044215 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeSaveNotChangedDescription", 20044215);
                MessageKey_20044216 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeSaveNotChangedInfo", 20044216);
                MessageKey_20044203 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeSaveNotChangedTitle", 20044203);
                // Building a key here keeps no list of keys and has no side effect on the others
                // shown. Removing an entry only leaves its own field unassigned.
                MessageKey_20044204 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeSetDefaultDescription", 20044204);
                MessageKey_20044000 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeSetDefaultInfo", 20044000);
                MessageKey_20044144 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeSetDefaultTitle", 20044144);
                // A status label key among the dialog groups. Its id 20044145 is one below the
                // next entry's 20044146, the kind of adjacency that does not hold in general
                // across this constructor.
                MessageKey_20044145 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayModeStatus", 20044145);
                // The parameter-modification group shows the mixed numbering at work. Its
                // Description, Info and Title carry 20044146, 20044001 and 20044191, so the Info
                // key's id is far from its siblings.
                MessageKey_20044146 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayParameterModificationDescription", 20044146);
                MessageKey_20044001 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayParameterModificationInfo", 20044001);
                MessageKey_20044191 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayParameterModificationTitle", 20044191);
                // The reset group's Info and Title ids, 20044101 and 20044102, are consecutive,
                // but its Description id 20044192 is not. Consecutive ids appear only in some
                // groups, so none should be assumed.
                MessageKey_20044192 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayParametersResetDescription", 20044192);
                MessageKey_20044101 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayParametersResetInfo", 20044101);
                MessageKey_20044102 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayParametersResetTitle", 20044102);
                // Only Description and Info names appear for parameter saving, and the key after
                // them uses its own spelling. Treat every literal as exact text to match, not as a
                // pattern to rebuild from a prefix.
                MessageKey_20044103 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayParametersSaveDescription", 20044103);
                MessageKey_20044229 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssayParametersSaveInfo", 20044229);
                MessageKey_20044165 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "AssyaModeSaveInfo", 20044165);
                // The busy-indicator keys are built with the same resource manager as the dialog
                // keys. All texts in this class therefore come from the single Labels resource
                // set, whatever part of the program shows them.
                MessageKey_20044220 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "BusyIndicatorDescription", 20044220);
                MessageKey_20044166 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "BusyIndicatorInfo", 20044166);
                MessageKey_20044167 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "BusyIndicatorTitle", 20044167);
                // These delete keys carry no prefix and are separate from the assay-mode delete
                // group above. Both sets coexist because their field names differ by id.
                MessageKey_20044189 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DeleteDescription", 20044189);
                MessageKey_20044190 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DeleteInfo", 20044190);
                MessageKey_20044008 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DeleteTitle", 20044008);
                // The design-wizard keys make up the largest prefixed block of resource names, and
                // most come as Description, Info and Title sets. As in the rest of the
                // constructor, the three ids of a set are chosen independently. For example, the
                // mismatch set uses 20044082, 20044009 and 20044010.
                MessageKey_20044082 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardAssayMismatchDescription", 20044082);
                MessageKey_20044009 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardAssayMismatchInfo", 20044009);
                MessageKey_20044010 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardAssayMismatchTitle", 20044010);
                // The assemble-assay set repeats the pattern: its Description id 20044083 sits
                // apart from its Info and Title ids, 20044011 and 20044012.
                MessageKey_20044083 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardAssembleAssayDescription", 20044083);
                MessageKey_20044011 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardAssembleAssayInfo", 20044011);
                MessageKey_20044012 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardAssembleAssayTitle", 20044012);
                // Close confirmation and plain close are two separate sets of resource names. Both
                // are created here, so a dialog flow can move from one to the other without
                // triggering more initialization.
                MessageKey_20044197 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardCloseConfirmationDescription", 20044197);
                MessageKey_20044084 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardCloseConfirmationInfo", 20044084);
                MessageKey_20044227 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardCloseConfirmationTitle", 20044227);
                MessageKey_20044226 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardCloseDescription", 20044226);
                MessageKey_20044002 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardCloseInfo", 20044002);
                MessageKey_20044003 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardCloseTitle", 20044003);
                // The data-loss set is numbered consecutively, 20044004 to 20044006, as is the
                // close set before it. Adding a new set does not require continuing any such run,
                // because nothing here reads the ids.
                MessageKey_20044004 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDataLossDescription", 20044004);
                MessageKey_20044005 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDataLossInfo", 20044005);
                MessageKey_20044006 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDataLossTitle", 20044006);
                // Two delete-assay variants follow, a click variant and a plain one. They are
                // separate resource names with separate fields, so changing one text cannot affect
                // the other.
                MessageKey_20044007 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDeleteAssayClickDescription", 20044007);
                MessageKey_20044125 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDeleteAssayClickInfo", 20044125);
                MessageKey_20044124 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDeleteAssayClickTitle", 20044124);
                MessageKey_20044179 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDeleteAssayDescription", 20044179);
                MessageKey_20044180 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDeleteAssayInfo", 20044180);
                // The delete-modification set is laid out Description, Info, Title as elsewhere,
                // with ids 20044219, 20044218 and 20044181. Within a set the order of assignment
                // does not need to follow the ids.
                MessageKey_20044219 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDeleteModificationDescription", 20044219);
                MessageKey_20044218 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDeleteModificationInfo", 20044218);
                MessageKey_20044181 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardDeleteModificationTitle", 20044181);
                // The error set uses the run 20044027 to 20044029. The three keys are independent
                // objects that happen to share a prefix in their resource names.
                MessageKey_20044027 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardErrorDescription", 20044027);
                MessageKey_20044028 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardErrorInfo", 20044028);
                MessageKey_20044029 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardErrorTitle", 20044029);
                // This resource name contains an underscore-separated middle part unlike its
                // neighbours. It is still one opaque literal, passed unchanged to the MessageKey
                // constructor.
                MessageKey_20044013 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardGet_FLUOR_msg", 20044013);
                // The get-targets-fail set and the incomplete set that follows use the runs
                // 20044014 to 20044016 and 20044017 to 20044019.
                MessageKey_20044014 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardGetTargetsFailDescription", 20044014);
                MessageKey_20044015 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardGetTargetsFailInfo", 20044015);
                MessageKey_20044016 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardGetTargetsFailTitle", 20044016);
                MessageKey_20044017 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardIncompleteDescription", 20044017);
                MessageKey_20044018 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardIncompleteInfo", 20044018);
                MessageKey_20044019 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardIncompleteTitle", 20044019);
                // The master-mix install and wrong-master-mix sets continue that numbering, from
                // 20044020 to 20044025. Reordering these assignments would not change any value,
                // because each one uses only literals and the shared resource manager.
                MessageKey_20044020 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardInstallMasterMixDescription", 20044020);
                MessageKey_20044021 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardInstallMasterMixInfo", 20044021);
                MessageKey_20044022 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardInstallMasterMixTitle", 20044022);
                MessageKey_20044023 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardMasterMixWrongDescription", 20044023);
                MessageKey_20044024 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardMasterMixWrongInfo", 20044024);
                MessageKey_20044025 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardMasterMixWrongTitle", 20044025);
                // Single keys like this one and the two after it have no Info or Title partner.
                // Code that reads them needs only this one field.
                MessageKey_20044026 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardMutationAssayInstalledDescription", 20044026);
                MessageKey_20044225 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardRunVALRIFENHaveToBeInstalled", 20044225);
                MessageKey_20044266 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "DesignWizardTemplateRemovedDescription", 20044266);
                // The export and import keys use an underscore after the prefix. They cover
                // saving, format problems and reading failures for template files, each as its own
                // Description, Info and Title set.
                MessageKey_20044253 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "Export_UnableToSaveTemplatesFileDescription", 20044253);
                MessageKey_20044258 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "Export_UnableToSaveTemplatesFileInfo", 20044258);
                MessageKey_20044259 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "Export_UnableToSaveTemplatesFileTitle", 20044259);
                // The file-exists set sits between the export and import keys. Its ids are
                // 20044260, 20044261 and 20044256, so the title key is numbered below its
                // siblings.
                MessageKey_20044260 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "FileExistsReplaceDescription", 20044260);
                MessageKey_20044261 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "FileExistsReplaceInfo", 20044261);
                MessageKey_20044256 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "FileExistsReplaceTitle", 20044256);
                // The incorrect-file set and the unable-to-read set are separate resource names,
                // so each failure can have its own wording.
                MessageKey_20044254 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "Import_IncorrectTemplatesFileDescription", 20044254);
                MessageKey_20044257 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "Import_IncorrectTemplatesFileInfo", 20044257);
                MessageKey_20044263 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "Import_IncorrectTemplatesFileTitle", 20044263);
                MessageKey_20044255 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "Import_UnableToReadTemplatesFileDescription", 20044255);
                MessageKey_20044271 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "Import_UnableToReadTemplatesFileInfo", 20044271);
                MessageKey_20044246 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "Import_UnableToReadTemplatesFileTitle", 20044246);
                // The inconsistent-melt-data set mixes ids from different ranges, 20044228,
                // 20044270 and 20044030. This again shows that the numbers do not encode a
                // grouping that code here relies on.
                MessageKey_20044228 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "InconsistentMeltDataDescription", 20044228);
                MessageKey_20044270 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "InconsistentMeltDataInfo", 20044270);
                MessageKey_20044030 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "InconsistentMeltDataTitle", 20044030);
                // A caption key shared by name across information message boxes. Like every entry,
                // it is built eagerly with the rest on first access to the class.
                MessageKey_20044031 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "InformationMessageBoxCaption", 20044031);
                // The invalid-template-configuration set is numbered consecutively, 20044032 to
                // 20044034.
                MessageKey_20044032 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "InvalidTemplateConfigurationDescription", 20044032);
                MessageKey_20044033 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "InvalidTemplateConfigurationInfo", 20044033);
                MessageKey_20044034 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "InvalidTemplateConfigurationTitle", 20044034);
                // The about-box keys of the library details cover paths, versions, an application
                // name and a title. The id run 20044035 to 20044040 ties them together only in
                // number.
                MessageKey_20044035 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsAboutAppDataPath", 20044035);
                MessageKey_20044036 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsAboutILDBVersion", 20044036);
                MessageKey_20044037 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsAboutLibVersion", 20044037);
                MessageKey_20044038 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsAboutVALRIFENAppName", 20044038);
                MessageKey_20044039 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsAboutVALRIFENAppVersion", 20044039);
                MessageKey_20044040 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsAboutTitle", 20044040);
                // The colour-chemistry keys give each variant name its own resource string, for
                // example the _SSo_Advanced and _SSo_Classic suffixes. Adding a variant therefore
                // means another field and another assignment here, not a change to an existing
                // key.
                MessageKey_20044041 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry", 20044041);
                MessageKey_20044042 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry_SSo_Advanced", 20044042);
                MessageKey_20044043 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry_SSo_Classic", 20044043);
                MessageKey_20044203_Advanced = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry_Advanced", 20044203);
                MessageKey_20044204_Classic = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry_Classic", 20044204);
                // Each single-suffix chemistry name such as _FAM or _HEX gets its own key in the
                // run 20044205 to 20044209. Callers pick the field directly, with no string
                // concatenation.
                MessageKey_20044205 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry_FAM", 20044205);
                MessageKey_20044206 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry_HEX", 20044206);
                MessageKey_20044207 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry_JOE", 20044207);
                MessageKey_20044208 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry_LightCycler", 20044208);
                MessageKey_20044209 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry_TET", 20044209);
                // The resource name is used exactly as spelled in the literal. A lookup by a
                // differently spelled name would not reach this key.
                MessageKey_20044045 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsDisaply", 20044045);
                MessageKey_20044047 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsFluorophore", 20044047);
                // The header keys for assay and gene columns are consecutive, 20044048 and
                // 20044049. The display keys after them jump to 20044221 and 20044222.
                MessageKey_20044048 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsAssayHeader", 20044048);
                MessageKey_20044049 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsGeneHeader", 20044049);
                MessageKey_20044221 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneDisplay", 20044221);
                MessageKey_20044222 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneExpDisplay", 20044222);
                // This tag key is numbered 20044056 but sits between entries numbered in the
                // 200442xx and 200440[5-6]x ranges. That is harmless, since numbering and
                // placement are unrelated here.
                MessageKey_20044056 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsLabel_RUO_Tag", 20044056);
                // The _Null and _Not_Null resource names come in pairs of two separate keys. Both
                // members of every pair are built here without any condition, and choosing a
                // member by whether a value is present happens wherever the field is read.
                MessageKey_20044050 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_IND_PartNo_Null", 20044050);
                MessageKey_20044051 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_IND_PartNo_Not_NUll", 20044051);
                // The SNP number pair follows the same pattern as the part-number pair, with
                // consecutive ids 20044052 and 20044053.
                MessageKey_20044052 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_SNPno_Null", 20044052);
                MessageKey_20044053 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_SNPno_Not_Null", 20044053);
                // This chemistry key is placed among the LibraryDetails_ entries, away from the
                // other ColourChemistry keys. Each field is assigned on its own, so the placement
                // has no effect.
                MessageKey_20044210 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetailsColourChemistry_VIC", 20044210);
                // The control header and name labels are followed by another _Null and _Not_NUll
                // pair for the control value. The case of each literal matters to any
                // case-sensitive lookup by name.
                MessageKey_20044054 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Control_Header_Label", 20044054);
                MessageKey_20044247 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Control_Name_Label", 20044247);
                MessageKey_20044057 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Control_Null", 20044057);
                MessageKey_20044058 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Control_Not_NUll", 20044058);
                // The revision key stands alone, and the test and expiry pairs after it follow the
                // _Null and _Not_Null layout with ids 20044059 to 20044062.
                MessageKey_20044223 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_ILDB_Rev_V", 20044223);
                MessageKey_20044059 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_ILDB_test_null", 20044059);
                MessageKey_20044060 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_ILDB_Test_Not_Null", 20044060);
                MessageKey_20044061 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_ILDB_Expire_Null", 20044061);
                MessageKey_20044062 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_ILDB_Expire_Not_Null", 20044062);
                // The button, tooltip and validation-result keys of the details view are mixed
                // together in this stretch. The ids run from 20044126 to 20044164 in no particular
                // order.
                MessageKey_20044141 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Save_Button_Text", 20044141);
                // Passed, failed, warning and wrong-status results each have their own key. Code
                // showing a result needs only to read the matching field.
                MessageKey_20044127 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Validity_Check_Passed", 20044127);
                MessageKey_20044164 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Validation_Failed", 20044164);
                MessageKey_20044142 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Validation_Warning", 20044142);
                MessageKey_20044163 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Validation_Wrong_Status", 20044163);
                // The cancel text key follows the save text key. The three tooltip keys after it
                // are numbered 20044126, 20044129 and 20044128, so even adjacent ids are not kept
                // in order.
                MessageKey_20044143 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Cancel_Button_Text", 20044143);
                MessageKey_20044126 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Details_Save_Button_ToolTip", 20044126);
                MessageKey_20044129 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Details_Cancel_Button_ToolTip", 20044129);
                MessageKey_20044128 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Details_Button_ToolTip", 20044128);
                // This key has no LibraryDetails_ prefix even though it sits in that block. Its
                // name is still a literal like every other entry.
                MessageKey_20044267 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "List_Is_Empty", 20044267);
                // The gene name, description, concentration and units field labels come first,
                // then the ID label, a cell label and the _Empty variants. Labels and their
                // empty-input texts are separate keys.
                MessageKey_20044243 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneDescription", 20044243);
                MessageKey_20044193 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneName", 20044193);
                MessageKey_20044175 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneConcentration", 20044175);
                MessageKey_20044159 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneUnits", 20044159);
                MessageKey_20044160 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_IDLB_ID", 20044160);
                MessageKey_20044156 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_HumanGeneCell", 20044156);
                // The _Empty keys use ids 20044157, 20044158 and 20044161, apart from the label
                // ids above them. This is another case where a key and its companion are not
                // numbered side by side.
                MessageKey_20044157 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneDescription_Empty", 20044157);
                MessageKey_20044158 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneName_Empty", 20044158);
                MessageKey_20044161 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_IDLB_ID_Empty", 20044161);
                MessageKey_20044162 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044162);
                // Count, concentration, units and ID each have their own _Incorrect key.
                // Concentration also has a separate _Negative key, so a negative value can get
                // wording different from a malformed one.
                MessageKey_20044154 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Count_Incorrect", 20044154);
                MessageKey_20044147 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Concentration_Incorrect", 20044147);
                MessageKey_20044264 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Units_Incorrect", 20044264);
                MessageKey_20044265 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_IDLB_ID_Incorrect", 20044265);
                MessageKey_20044148 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Concentration_Negative", 20044148);
                // Lot and catalogue numbers each come as an _Incorrect and _Empty pair, in the run
                // 20044149 to 20044152. The empty case and the malformed case stay separate texts.
                MessageKey_20044149 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_LotNo_Incorrect", 20044149);
                MessageKey_20044150 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_LotNo_Empty", 20044150);
                MessageKey_20044151 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_AssayCatNo_Incorrect", 20044151);
                MessageKey_20044152 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_AssayCatNo_Empty", 20044152);
                // The list-limit key here is distinct from the list-limit warning key and the
                // too-many-values key further down. All three are separate resource names with
                // separate fields.
                MessageKey_20044153 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_LIST_LIMIT_REACH", 20044153);
                MessageKey_20044092 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044092);
                MessageKey_20044066 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044066);
                MessageKey_20044067 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044067);
                MessageKey_20044068 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044068);
                MessageKey_20044069 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044069);
                MessageKey_20044070 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044070);
                MessageKey_20044071 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044071);
                MessageKey_20044089 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044089);
                MessageKey_20044090 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044090);
                MessageKey_20044072 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044072);
                MessageKey_20044073 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044073);
                MessageKey_20044074 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044074);
                MessageKey_20044063 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044063);
                MessageKey_20044075 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044075);
                MessageKey_20044076 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044076);
                MessageKey_20044078 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044078);
                MessageKey_20044077 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044077);
                MessageKey_20044079 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044079);
                MessageKey_20044230 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044230);
                MessageKey_20044080 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044080);
                MessageKey_20044081 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044081);
                MessageKey_20044065 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044065);
                MessageKey_20044085 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044085);
                MessageKey_20044100 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044100);
                MessageKey_20044099 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044099);
                MessageKey_20044252 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044252);
                MessageKey_20044241 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044241);
                MessageKey_20044242 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044242);
                MessageKey_20044118 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044118);
                MessageKey_20044104 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044104);
                MessageKey_20044105 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044105);
                MessageKey_20044106 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044106);
                MessageKey_20044233 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044233);
                MessageKey_20044107 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044107);
                MessageKey_20044108 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044108);
                MessageKey_20044109 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044109);
                MessageKey_20044112 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044112);
                MessageKey_20044113 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044113);
                MessageKey_20044110 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044110);
                MessageKey_20044114 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044114);
                MessageKey_20044111 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044111);
                MessageKey_20044234 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044234);
                MessageKey_20044122 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044122);
                MessageKey_20044201 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044201);
                MessageKey_20044200 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044200);
                MessageKey_20044116 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044116);
                MessageKey_20044120 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044120);
                MessageKey_20044235 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044235);
                MessageKey_20044097 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044097);
                MessageKey_20044098 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044098);
                MessageKey_20044093 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044093);
                MessageKey_20044248 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044248);
                MessageKey_20044094 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044094);
                MessageKey_20044095 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044095);
                MessageKey_20044096 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044096);
                MessageKey_20044249 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044249);
                MessageKey_20044250 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044250);
                MessageKey_20044251 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044251);
                MessageKey_20044187 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044187);
                MessageKey_20044188 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044188);
                MessageKey_20044130 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044130);
                MessageKey_20044131 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044131);
                MessageKey_20044132 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044132);
                MessageKey_20044133 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044133);
                MessageKey_20044245 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044245);
                MessageKey_20044136 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044136);
                MessageKey_20044134 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044134);
                MessageKey_20044135 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044135);
                MessageKey_20044137 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044137);
                MessageKey_20044138 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044138);
                MessageKey_20044139 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044139);
                MessageKey_20044140 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "", 20044140);
                // The named keys resume after the block above and keep the same construction: one
                // shared resource manager, one literal, one id. The list-limit warning gets
                // 20044064, far from the 20044153 of the list-limit key built earlier.
                MessageKey_20044064 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Validation_Warning_List_Limit", 20044064);
                // The gene-expression and annotation-control keys each come with an _Available
                // variant in some cases. Each variant is its own key and is built here whether or
                // not it is ever read.
                MessageKey_20044177 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Gene_Expression", 20044177);
                MessageKey_20044086 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Annotation_control", 20044086);
                MessageKey_20044176 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Annotation_control_Available", 20044176);
                // The gene ID label has separate _Not_Empty and _Incorrect keys, with ids 20044198
                // and 20044199, far from the label's own 20044087.
                MessageKey_20044087 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneID", 20044087);
                MessageKey_20044088 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Control_Available", 20044088);
                MessageKey_20044198 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneID_Not_Empty", 20044198);
                MessageKey_20044199 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_GeneID_Incorrect", 20044199);
                // This key and the update key after it carry no LibraryDetails_ prefix. They still
                // use the same Labels resource manager as every other entry.
                MessageKey_20044121 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "List_To_Much_Values", 20044121);
                MessageKey_20044269 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "Ild_Update_Not_Rec", 20044269);
                // The cancel-confirmation and save-changes keys begin the unsaved-changes texts
                // that close the constructor. Their ids, 20044212 and 20044194, are unrelated to
                // the run that follows.
                MessageKey_20044212 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Cancel_Button_Comfirmation", 20044212);
                MessageKey_20044194 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Save_Changes_Button_Text", 20044194);
                // The unsaved-info and discard keys are separate from the not-yet-saved,
                // validation-failed-cancel, changes-lost and not-acknowledged keys. The last four
                // use the run 20044183 to 20044186.
                MessageKey_20044202 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Changes_UnSaved_Info", 20044202);
                MessageKey_20044182 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Discard_Changes", 20044182);
                MessageKey_20044183 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Data_Not_Yet_Save", 20044183);
                MessageKey_20044184 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Validation_Failed_Changes_Cancel", 20044184);
                MessageKey_20044185 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Following_Changes_Lost", 20044185);
                // This is the last assignment of the static constructor. Once it returns, type
                // initialization is complete and every field assigned above holds its MessageKey.
                // Any field declared in MessageKeys that is not assigned in this body stays null.
                MessageKey_20044186 = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Dalsario.Process.Resources.Labels.ResourceManager, "LibraryDetails_Changes_Not_Ack", 20044186);
            }
        }
    }
}

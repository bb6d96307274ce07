/*
 * Defines each shared resource key once as a string constant, so callers name a key through the
 * compiler instead of typing the literal. The constants are grouped by their first segment
 * (Common, Controls, Execution, ScenarioDesigner, WelcomeScreen) and kept in alphabetical order.
 * Because they are const, each value is copied into every calling assembly when that assembly is
 * compiled. A changed value therefore reaches a caller only after the caller is rebuilt. Keep
 * every value distinct: two constants with the same value would make both places show the same
 * text.
 */
namespace Mitanor.MelnoRen.Ressources
{
    /// <summary>
    /// Resource keys shared by the applications, to be passed to PaseoRessourcesManager.GetRessource.
    /// Each constant holds the key whose dots are the underscores of its name, for example
    /// ScenarioDesigner_Menus_Close is "ScenarioDesigner.Menus.Close".
    /// </summary>
    public static class CommonResources
    {
        /// <summary>
        /// The Common group holds keys whose names carry no screen prefix. The two Info keys differ
        /// only in their last segment, so a mistyped final segment would point to a different or
        /// missing entry without any compile error.
        /// </summary>
        public const string Common_Info_Loops = "Common.Info.Loops";
        public const string Common_Info_Notes = "Common.Info.Notes";
        /// <summary>
        /// Controls_Down and Controls_Up are a pair with two segments each, the shortest keys here.
        /// The underscore-to-dot rule still applies: one underscore in the name gives exactly one
        /// dot in the value.
        /// </summary>
        public const string Controls_Down = "Controls.Down";
        public const string Controls_Up = "Controls.Up";
        /// <summary>
        /// This is a three-segment key, like most of the rest. Each underscore in the identifier is
        /// one dot in the value, giving Execution, Info and LoadedComponentsNumber.
        /// </summary>
        public const string Execution_Info_LoadedComponentsNumber = "Execution.Info.LoadedComponentsNumber";
        /// <summary>
        /// From here to the last ScenarioDesigner constant, every key starts with the
        /// ScenarioDesigner segment. Entries with no middle segment sort among the grouped ones by
        /// plain alphabetical order, so CustomSequences comes before the Dock keys.
        /// </summary>
        public const string ScenarioDesigner_CustomSequences = "ScenarioDesigner.CustomSequences";
        /// <summary>
        /// The four Dock keys (Executions, Infos, Sequences, Wrappers) form one subgroup. Any new
        /// Dock key needs the same ScenarioDesigner.Dock prefix in its value so that name and value
        /// keep matching.
        /// </summary>
        public const string ScenarioDesigner_Dock_Executions = "ScenarioDesigner.Dock.Executions";
        public const string ScenarioDesigner_Dock_Infos = "ScenarioDesigner.Dock.Infos";
        public const string ScenarioDesigner_Dock_Sequences = "ScenarioDesigner.Dock.Sequences";
        public const string ScenarioDesigner_Dock_Wrappers = "ScenarioDesigner.Dock.Wrappers";
        /// <summary>
        /// ExecutionMonitor is a two-segment key. It sorts after the Dock subgroup because E comes
        /// after D.
        /// </summary>
        public const string ScenarioDesigner_ExecutionMonitor = "ScenarioDesigner.ExecutionMonitor";
        /// <summary>
        /// The three Info keys below share the ScenarioDesigner.Info prefix. They are separate from
        /// Common_Info_Loops and Common_Info_Notes, whose values start with a different first
        /// segment.
        /// </summary>
        public const string ScenarioDesigner_Info_ConnectedUser = "ScenarioDesigner.Info.ConnectedUser";
        public const string ScenarioDesigner_Info_Description = "ScenarioDesigner.Info.Description";
        public const string ScenarioDesigner_Info_None = "ScenarioDesigner.Info.None";
        /// <summary>
        /// LinkModelType and LoopNode sit between Info and Menus only because of alphabetical
        /// order. They belong to no subgroup.
        /// </summary>
        public const string ScenarioDesigner_LinkModelType = "ScenarioDesigner.LinkModelType";
        public const string ScenarioDesigner_LoopNode = "ScenarioDesigner.LoopNode";
        /// <summary>
        /// The Menus subgroup is by far the largest. Insert new menu keys in alphabetical position,
        /// with the value built from the name by the same underscore-to-dot rule.
        /// </summary>
        public const string ScenarioDesigner_Menus_About = "ScenarioDesigner.Menus.About";
        public const string ScenarioDesigner_Menus_AddOrRemoveButtons = "ScenarioDesigner.Menus.AddOrRemoveButtons";
        /// <summary>
        /// AddToFavorites has a separate counterpart, RemoveFromFavorites, further down. Each is
        /// its own key with its own entry.
        /// </summary>
        public const string ScenarioDesigner_Menus_AddToFavorites = "ScenarioDesigner.Menus.AddToFavorites";
        public const string ScenarioDesigner_Menus_AutoHide = "ScenarioDesigner.Menus.AutoHide";
        /// <summary>
        /// Close, CloseAll and CloseAllExceptThis are three independent keys. Nothing in this class
        /// links the shorter value to the longer ones.
        /// </summary>
        public const string ScenarioDesigner_Menus_Close = "ScenarioDesigner.Menus.Close";
        public const string ScenarioDesigner_Menus_CloseAll = "ScenarioDesigner.Menus.CloseAll";
        public const string ScenarioDesigner_Menus_CloseAllExceptThis = "ScenarioDesigner.Menus.CloseAllExceptThis";
        public const string ScenarioDesigner_Menus_CommandBarMenu = "ScenarioDesigner.Menus.CommandBarMenu";
        public const string ScenarioDesigner_Menus_CommandBarPanels = "ScenarioDesigner.Menus.CommandBarPanels";
        public const string ScenarioDesigner_Menus_CommandBarStandard = "ScenarioDesigner.Menus.CommandBarStandard";
        public const string ScenarioDesigner_Menus_ComponentsDocumentation = "ScenarioDesigner.Menus.ComponentsDocumentation";
        public const string ScenarioDesigner_Menus_Customize = "ScenarioDesigner.Menus.Customize";
        public const string ScenarioDesigner_Menus_DefaultPanelLayout = "ScenarioDesigner.Menus.DefaultPanelLayout";
        public const string ScenarioDesigner_Menus_Delete = "ScenarioDesigner.Menus.Delete";
        public const string ScenarioDesigner_Menus_DeleteAll = "ScenarioDesigner.Menus.DeleteAll";
        public const string ScenarioDesigner_Menus_Edit = "ScenarioDesigner.Menus.Edit";
        public const string ScenarioDesigner_Menus_Exit = "ScenarioDesigner.Menus.Exit";
        /// <summary>
        /// FAQ keeps its capitals in both name and value, because only underscores are converted
        /// and letter case is copied as written.
        /// </summary>
        public const string ScenarioDesigner_Menus_FAQ = "ScenarioDesigner.Menus.FAQ";
        public const string ScenarioDesigner_Menus_File = "ScenarioDesigner.Menus.File";
        public const string ScenarioDesigner_Menus_Forum = "ScenarioDesigner.Menus.Forum";
        public const string ScenarioDesigner_Menus_FreeScriptsSamples = "ScenarioDesigner.Menus.FreeScriptsSamples";
        public const string ScenarioDesigner_Menus_FullScreen = "ScenarioDesigner.Menus.FullScreen";
        public const string ScenarioDesigner_Menus_GenerateDocumentation = "ScenarioDesigner.Menus.GenerateDocumentation";
        public const string ScenarioDesigner_Menus_Help = "ScenarioDesigner.Menus.Help";
        public const string ScenarioDesigner_Menus_Import = "ScenarioDesigner.Menus.Import";
        public const string ScenarioDesigner_Menus_LockLink = "ScenarioDesigner.Menus.LockLink";
        public const string ScenarioDesigner_Menus_New = "ScenarioDesigner.Menus.New";
        public const string ScenarioDesigner_Menus_NewLink = "ScenarioDesigner.Menus.NewLink";
        public const string ScenarioDesigner_Menus_Open = "ScenarioDesigner.Menus.Open";
        public const string ScenarioDesigner_Menus_OpenContainingFolder = "ScenarioDesigner.Menus.OpenContainingFolder";
        /// <summary>
        /// Panels, PanelsCloseAll and PanelsOpenAll are distinct keys, not a prefix and its
        /// children. The shared start of their values is only part of the spelling.
        /// </summary>
        public const string ScenarioDesigner_Menus_Panels = "ScenarioDesigner.Menus.Panels";
        public const string ScenarioDesigner_Menus_PanelsCloseAll = "ScenarioDesigner.Menus.PanelsCloseAll";
        public const string ScenarioDesigner_Menus_PanelsOpenAll = "ScenarioDesigner.Menus.PanelsOpenAll";
        public const string ScenarioDesigner_Menus_Parameters = "ScenarioDesigner.Menus.Parameters";
        public const string ScenarioDesigner_Menus_PaseoTutorial = "ScenarioDesigner.Menus.PaseoTutorial";
        public const string ScenarioDesigner_Menus_Preferences = "ScenarioDesigner.Menus.Preferences";
        public const string ScenarioDesigner_Menus_Print = "ScenarioDesigner.Menus.Print";
        public const string ScenarioDesigner_Menus_ProblemReport = "ScenarioDesigner.Menus.ProblemReport";
        public const string ScenarioDesigner_Menus_Properties = "ScenarioDesigner.Menus.Properties";
        public const string ScenarioDesigner_Menus_RecentFiles = "ScenarioDesigner.Menus.RecentFiles";
        /// <summary>
        /// Redo and Undo are a pair but are far apart, because the order is alphabetical rather
        /// than by meaning.
        /// </summary>
        public const string ScenarioDesigner_Menus_Redo = "ScenarioDesigner.Menus.Redo";
        public const string ScenarioDesigner_Menus_RemoveFromFavorites = "ScenarioDesigner.Menus.RemoveFromFavorites";
        public const string ScenarioDesigner_Menus_RenameScenario = "ScenarioDesigner.Menus.RenameScenario";
        public const string ScenarioDesigner_Menus_Save = "ScenarioDesigner.Menus.Save";
        public const string ScenarioDesigner_Menus_SaveAll = "ScenarioDesigner.Menus.SaveAll";
        public const string ScenarioDesigner_Menus_SaveAs = "ScenarioDesigner.Menus.SaveAs";
        public const string ScenarioDesigner_Menus_Scenario = "ScenarioDesigner.Menus.Scenario";
        public const string ScenarioDesigner_Menus_SelectAll = "ScenarioDesigner.Menus.SelectAll";
        public const string ScenarioDesigner_Menus_ShowCategories = "ScenarioDesigner.Menus.ShowCategories";
        public const string ScenarioDesigner_Menus_ShowExecutions = "ScenarioDesigner.Menus.ShowExecutions";
        /// <summary>
        /// ShowFewerButtons and ShowMoreButtons are separate keys. They are split apart by
        /// ShowInfos and ShowLoopNodesPanel in alphabetical order.
        /// </summary>
        public const string ScenarioDesigner_Menus_ShowFewerButtons = "ScenarioDesigner.Menus.ShowFewerButtons";
        public const string ScenarioDesigner_Menus_ShowInfos = "ScenarioDesigner.Menus.ShowInfos";
        public const string ScenarioDesigner_Menus_ShowLoopNodesPanel = "ScenarioDesigner.Menus.ShowLoopNodesPanel";
        public const string ScenarioDesigner_Menus_ShowMoreButtons = "ScenarioDesigner.Menus.ShowMoreButtons";
        public const string ScenarioDesigner_Menus_ShowNavigation = "ScenarioDesigner.Menus.ShowNavigation";
        public const string ScenarioDesigner_Menus_ShowNoteNodesPanel = "ScenarioDesigner.Menus.ShowNoteNodesPanel";
        public const string ScenarioDesigner_Menus_ShowSequences = "ScenarioDesigner.Menus.ShowSequences";
        public const string ScenarioDesigner_Menus_ToolBars = "ScenarioDesigner.Menus.ToolBars";
        public const string ScenarioDesigner_Menus_Tools = "ScenarioDesigner.Menus.Tools";
        public const string ScenarioDesigner_Menus_Undo = "ScenarioDesigner.Menus.Undo";
        public const string ScenarioDesigner_Menus_UpdateCheck = "ScenarioDesigner.Menus.UpdateCheck";
        public const string ScenarioDesigner_Menus_UserAccounts = "ScenarioDesigner.Menus.UserAccounts";
        public const string ScenarioDesigner_Menus_View = "ScenarioDesigner.Menus.View";
        public const string ScenarioDesigner_Menus_ViewSource = "ScenarioDesigner.Menus.ViewSource";
        public const string ScenarioDesigner_Menus_Windows = "ScenarioDesigner.Menus.Windows";
        /// <summary>
        /// This is the only key under a Messages segment, so its value starts with
        /// ScenarioDesigner.Messages rather than ScenarioDesigner.Menus.
        /// </summary>
        public const string ScenarioDesigner_Messages_WrapperAlreadyInFavorites = "ScenarioDesigner.Messages.WrapperAlreadyInFavorites";
        public const string ScenarioDesigner_Modify = "ScenarioDesigner.Modify";
        public const string ScenarioDesigner_NoteType = "ScenarioDesigner.NoteType";
        /// <summary>
        /// OpenScenario_Title has three segments, with OpenScenario as the middle one, and follows
        /// the same name-to-value rule as the Menus keys.
        /// </summary>
        public const string ScenarioDesigner_OpenScenario_Title = "ScenarioDesigner.OpenScenario.Title";
        public const string ScenarioDesigner_SortAlphabetically = "ScenarioDesigner.SortAlphabetically";
        public const string ScenarioDesigner_SystemSequences = "ScenarioDesigner.SystemSequences";
        /// <summary>
        /// WelcomeScreen is the last group because W sorts after S. Its single key has two
        /// segments.
        /// </summary>
        public const string WelcomeScreen_Title = "WelcomeScreen.Title";
    }
}

/*
 * Tests of the catalog editor that fill its private edit controls through reflection. They fire
 * File > Save by calling the command manager's non-public OnCommandClick with the mnuSaveCatalog
 * command. Each then checks the result through a fresh CatalogManager or the editor's
 * CurrentCatalogHasChanged flag. A Windows Forms timer answers the message boxes the editor
 * raises, so no test waits on a dialog.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.CommandBars;
using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.RegistryOps;
using NormeTix;
using Xunit;

namespace Mitanor.Tests.CatalogEditor
{
    public class CatalogEditorTests
    {
        /// <summary>
        /// Reads a private instance field of the editor by its declared name and casts it. A name
        /// that is no field makes GetField return null and the call throw.
        /// </summary>
        private static T Field<T>(frmCatalogEditor editor, string name)
        {
            return (T)typeof(frmCatalogEditor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
        }

        // File > Save on an entry that has a file already: the encrypted .pcc it writes into the product
        // home's catalogs is the one the designer's CatalogManager reads.
        [Fact]
        public void SavedEntryIsReadBackByCatalogManager()
        {
            using (frmCatalogEditor editor = new frmCatalogEditor())
            {
                // The identifier the form starts with is kept; the same GUID later names the file
                // and finds the entry.
                Guid wrapperID = new Guid(Field<EditBox>(editor, "txtWrapperID").Text);
                Field<EditBox>(editor, "txtFrenchTitle").Text = "Titre";
                Field<EditBox>(editor, "txtEnglishTitle").Text = "Title";
                Field<EditBox>(editor, "txtEnglishSummary").Text = "Summary";
                Field<UIComboBox>(editor, "cbxTechnology").SelectedValue = Technology.Java;
                Field<UIComboBox>(editor, "cbxEdition").SelectedValue = PaseoEditions.Professional;
                // Category and group are chosen by numeric value, and the read-back expects 3 and
                // 1.
                Field<UIComboBox>(editor, "cbxCategory").SelectedValue = 3;
                Field<UIComboBox>(editor, "cbxCategoryGroup").SelectedValue = 1;
                // A 32 and a 64 pixel bitmap; the large image is recognized afterwards by its
                // width of 64.
                Field<PictureBox>(editor, "picSmallImage").Image = new Bitmap(32, 32);
                Field<PictureBox>(editor, "picLargeImage").Image = new Bitmap(64, 64);
                string file = Path.Combine(Path.Combine(RegistryManager.GetPaseoHome(), "catalogs"), "editor-test-" + wrapperID + ".pcc");
                editor.CurrentCatalogFilePath = file;

                UICommandManager commands = Field<UICommandManager>(editor, "uiCommandMgr");
                // Raises the command's click inside the command manager, the path a menu click
                // takes, with no form shown.
                typeof(UICommandManager).GetMethod("OnCommandClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(commands, new object[] { new CommandEventArgs(commands.Commands["mnuSaveCatalog"]) });
                try
                {
                    // A fresh CatalogManager finds the entry by the GUID. The finally block
                    // deletes the written file whether or not the checks pass.
                    CatalogEntry entry = new CatalogManager()[wrapperID];
                    Assert.Equal("Titre", entry.FrenchTitle);
                    Assert.Equal("Title", entry.EnglishTitle);
                    Assert.Equal("Summary", entry.EnglishSummary);
                    Assert.Equal(Technology.Java, entry.Technology);
                    Assert.Equal(PaseoEditions.Professional, entry.Edition);
                    Assert.Equal(3, entry.CategoryID);
                    Assert.Equal(1, entry.CategoryGroupID);
                    Assert.Equal(64, entry.GetLargeBitmap().Width);
                    // A successful save clears the change flag.
                    Assert.False(editor.CurrentCatalogHasChanged);
                }
                finally
                {
                    System.IO.File.Delete(file);
                }
            }
        }

        // File > Save on an entry whose identifier was typed over with text that is no GUID: the
        // editor warns, writes no file and keeps the change.
        [Fact]
        public void SaveWithAnIdentifierThatIsNoGuidWarnsAndWritesNothing()
        {
            using (frmCatalogEditor editor = new frmCatalogEditor())
            using (Timer answer = AnswerMessageBoxes(editor))
            {
                // Overwrites the generated identifier with text that Guid cannot parse.
                Field<EditBox>(editor, "txtWrapperID").Text = "not-a-guid";
                Field<EditBox>(editor, "txtFrenchTitle").Text = "Titre";
                Field<EditBox>(editor, "txtEnglishTitle").Text = "Title";
                Field<PictureBox>(editor, "picSmallImage").Image = new Bitmap(32, 32);
                Field<PictureBox>(editor, "picLargeImage").Image = new Bitmap(64, 64);
                string file = Path.Combine(Path.Combine(RegistryManager.GetPaseoHome(), "catalogs"), "editor-test-" + Guid.NewGuid() + ".pcc");
                editor.CurrentCatalogFilePath = file;
                // Marked as changed so the test can see that the refused save leaves the flag set.
                editor.CurrentCatalogHasChanged = true;

                UICommandManager commands = Field<UICommandManager>(editor, "uiCommandMgr");
                typeof(UICommandManager).GetMethod("OnCommandClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(commands, new object[] { new CommandEventArgs(commands.Commands["mnuSaveCatalog"]) });

                Assert.False(System.IO.File.Exists(file));
                Assert.True(editor.CurrentCatalogHasChanged);
            }
        }

        // Closing with changes, answering Yes to saving them, while the entry still lacks its
        // French title: the save stops at that check and the editor stays open with the changes.
        [Fact]
        public void CloseWhoseSaveStopsAtACheckKeepsTheEditorOpen()
        {
            using (frmCatalogEditor editor = new frmCatalogEditor())
            using (Timer answer = AnswerMessageBoxes(editor))
            {
                // Shown so that Close goes through the form's closing path; Visible still true
                // afterwards means the close was cancelled.
                editor.Show();
                Field<EditBox>(editor, "txtEnglishTitle").Text = "Title";
                // The title alone marks the entry changed, so Close asks whether to save. The
                // timer answers Yes, and the save then meets the missing French title.
                Assert.True(editor.CurrentCatalogHasChanged);

                editor.Close();

                Assert.True(editor.Visible);
                Assert.Equal("Title", Field<EditBox>(editor, "txtEnglishTitle").Text);
                // Cleared before the using block disposes the form.
                editor.CurrentCatalogHasChanged = false;
            }
        }

        // Answers Yes (or OK) to every message box the editor shows.
        private static Timer AnswerMessageBoxes(frmCatalogEditor editor)
        {
            // The timer ticks on the UI thread, so its ticks are still handled while a message box
            // runs its own message loop. Each tick gives every open form except the editor a
            // DialogResult of Yes, which closes a form shown modally. OpenForms is copied first
            // because a closing form leaves that collection. The caller stops the timer by
            // disposing it.
            Timer answer = new Timer();
            answer.Tick += delegate
            {
                foreach (Form box in new ArrayList(Application.OpenForms))
                    if (box != editor)
                        box.DialogResult = DialogResult.Yes;
            };
            answer.Start();
            return answer;
        }
    }
}

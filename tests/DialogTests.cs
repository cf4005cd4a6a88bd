/*
 * Each test opens a real dialog modally and does its work from event handlers that run while
 * ShowDialog blocks: a Shown handler finds controls by name through Find, sets them and presses a
 * button so the dialog closes and ShowDialog returns. Values seen during the show are saved in
 * local variables and checked only after the dialog has closed. The input dialog test also uses a
 * WinForms timer, whose ticks run inside the modal loops, to close the error box and then type a
 * correction. ErrorTextOf reads the dialog's private validator through reflection.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using Vector.ITE.ApplicationReusables.MessageBox;
using Vector.ITE.SharedResources;
using Vector.ITE.Utilities;
using Vector.ValidationFramework;
using Xunit;
using static Vector.ITE.ApplicationReusables.Tests.TestSupport;

namespace Vector.ITE.ApplicationReusables.Tests
{
    /// <summary>
    /// The read-only save prompts, the text input dialog and the column chooser.
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void ReadOnlyPromptsShowTheirTextsAndSaveAsReturnsOk()
        {
            using (var dialog = new SaveReadOnlyDialog("/tmp/locked.txt"))
            {
                dialog.Shown += (s, e) => Find<Button>(dialog, "mBtnSaveAs").PerformClick();
                Assert.Equal(DialogResult.OK, UserInteractionService.Instance.ShowDialog(dialog, DialogID.Undefined));
                Assert.Equal(string.Format(StringResources.SaveReadOnlyDialogText, "/tmp/locked.txt"), Find<Label>(dialog, "mLblText1").Text);
                Assert.Equal("/tmp/locked.txt", dialog.FileName);
            }

            // Height with a single short path, as the baseline for the twelve-line list below.
            int shortHeight;
            using (var dialog = new SaveReadOnlyProjectDialog("a.vtp"))
            {
                shortHeight = dialog.Height;
            }
            // Twelve paths such as "/projects/part1.vtp", one per line, which must make the label
            // and so the dialog taller than the baseline.
            var files = string.Join("\n", Enumerable.Range(1, 12).Select(i => "/projects/part" + i + ".vtp"));
            using (var dialog = new SaveReadOnlyProjectDialog(files))
            {
                dialog.Shown += (s, e) => Find<Button>(dialog, "mBtnCancel").PerformClick();
                Assert.Equal(DialogResult.Cancel, UserInteractionService.Instance.ShowDialog(dialog, DialogID.Undefined));
                Assert.Equal(string.Format(StringResources.SaveReadOnlyProjectDialogText, files), Find<Label>(dialog, "mLblText1").Text);
                Assert.Equal(StringResources.SaveReadOnlyProjectDescription, Find<Label>(dialog, "mLblText2").Text);
                Assert.True(dialog.Height > shortHeight, dialog.Height + " > " + shortHeight);
            }
        }

        [Fact]
        public void InputDialogRefusesAnInvalidInputOnOkAndStaysOpenForTheCorrection()
        {
            using (var dialog = new UserInputDialog(false, new NotEmptyValidator()))
            using (var timer = new Timer { Interval = 50 })
            {
                // Each result flag starts at the opposite of its expected value, so the asserts
                // fail if the tick code never gets that far.
                bool errorBoxClosed = false, stayedOpen = false, okWhileEmpty = true, okWhenFilled = false;
                string errorWhileEmpty = null, errorWhenFilled = null;
                dialog.Shown += (s, e) =>
                {
                    // The timer starts before the click because a modal error box opened by the
                    // click keeps PerformClick from returning until that box is closed.
                    timer.Start();
                    Find<Button>(dialog, "btnOK").PerformClick();
                };
                timer.Tick += (s, e) =>
                {
                    // The error box refusing the empty default is the other open form.
                    var errorBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dialog);
                    // The first tick that finds the error box closes it and returns; until the box
                    // appears, errorBoxClosed stays false and later ticks look again.
                    if (!errorBoxClosed)
                    {
                        errorBoxClosed = (errorBox != null);
                        errorBox?.Close();
                        return;
                    }
                    // Stopped here so the edits below run once, on the tick after the error box
                    // was closed.
                    timer.Stop();
                    stayedOpen = dialog.Visible && (errorBox == null);

                    var textBox = Find<TextBox>(dialog, "tbUserInput");
                    var ok = Find<Button>(dialog, "btnOK");
                    // The default is already empty, so the text is changed to "x" and back to make
                    // the assignment of "" a real change that the dialog reacts to.
                    textBox.Text = "x";
                    textBox.Text = "";
                    okWhileEmpty = ok.Enabled;
                    errorWhileEmpty = ErrorTextOf(dialog, textBox);
                    textBox.Text = "Alice";
                    okWhenFilled = ok.Enabled;
                    errorWhenFilled = ErrorTextOf(dialog, textBox);
                    // With valid input this click closes the dialog and lets ShowDialog return OK.
                    ok.PerformClick();
                };

                // The arguments are the prompt, the default input and the caption, which the test
                // expects as the dialog's Text.
                Assert.Equal(DialogResult.OK, dialog.ShowDialog("Name:", "", "New item"));
                Assert.True(stayedOpen);
                Assert.Equal("Alice", dialog.UserInput);
                Assert.Equal("New item", dialog.Text);
                Assert.False(okWhileEmpty);
                Assert.Equal(NotEmptyValidator.Error, errorWhileEmpty);
                Assert.True(okWhenFilled);
                Assert.Equal("", errorWhenFilled);
            }
        }

        [Fact]
        public void InputDialogInAutomaticTestModeReturnsTheDefaultWithoutShowing()
        {
            // AutomaticTestMode is global, so the finally block turns it off again even when an
            // assert fails.
            AutomaticTestMode.Enabled = true;
            try
            {
                using (var dialog = new UserInputDialog())
                {
                    // If the dialog were shown anyway, this closes it so the test fails rather
                    // than waits.
                    dialog.Shown += (s, e) => dialog.Close();
                    Assert.Equal(DialogResult.OK, dialog.ShowDialog("Name:", "default"));
                    Assert.Equal("default", dialog.UserInput);
                    Assert.False(dialog.Visible);
                }
            }
            finally
            {
                AutomaticTestMode.Enabled = false;
            }
        }

        [Fact]
        public void ColumnChooserMapsEachColumnToItsStateAndKeepsLockedColumnsChecked()
        {
            // One column each: visible, hidden, visible with an empty caption, and hidden but not
            // allowed to be moved to the customization form.
            var name = new TreeListColumn { Caption = "Name", Visible = true };
            var size = new TreeListColumn { Caption = "Size", Visible = false };
            var empty = new TreeListColumn { Caption = "", Visible = true };
            var type = new TreeListColumn { Caption = "Type", Visible = false };
            type.OptionsColumn.AllowMoveToCustomizationForm = false;

            using (var chooser = new ColumnChooser(new[] { name, size, empty, type }))
            {
                string[] texts = null;
                chooser.Shown += (s, e) =>
                {
                    var list = Find<CheckedListBoxControl>(chooser, "mCheckedListBoxControl");
                    texts = ((CheckedListBox)list).Items.Cast<object>().Select(list.GetItemText).ToArray();
                    // Name is unticked, Size ticked and Type unticked; the empty-caption column is
                    // left as it is.
                    list.SetItemChecked(0, false);
                    list.SetItemChecked(1, true);
                    list.SetItemChecked(3, false);
                    Find<Button>(chooser, "mButtonOK").PerformClick();
                };
                Assert.Equal(DialogResult.OK, chooser.ShowDialog());
                // The empty caption is listed as a single space.
                Assert.Equal(new[] { "Name", "Size", " ", "Type" }, texts);

                var result = chooser.GetResult();
                Assert.False(result[name]);
                Assert.True(result[size]);
                Assert.True(result[empty]);
                // Type stays true although it was unticked, because its column may not be moved to
                // the customization form.
                Assert.True(result[type]);
            }
        }

        /// <summary>
        /// Refuses an empty input.
        /// </summary>
        private class NotEmptyValidator : UserInputDialog.IInputValidator
        {
            public const string Error = "The name must not be empty.";

            public bool InputIsValid(string text, out string errorText)
            {
                // errorText is empty on valid input, which is what the dialog's error provider is
                // expected to show for the filled box.
                errorText = text.Length == 0 ? Error : string.Empty;
                return text.Length > 0;
            }
        }

        /// <summary>
        /// The error text shown beside the control by the dialog's validator.
        /// </summary>
        private static string ErrorTextOf(Form dialog, Control control)
        {
            // Reads the private field mGuiValidator; if that field is renamed, GetField returns
            // null and the call throws.
            var validator = (GUIValidator)typeof(UserInputDialog)
                .GetField("mGuiValidator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            return validator.ErrorProvider.GetError(control);
        }
    }
}

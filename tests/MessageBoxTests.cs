/*
 * Tests UserInteractionService in two modes: scripted, where queued responses answer dialogs by
 * their DialogID, and interactive, where each box is actually shown and a Shown handler presses
 * one of its buttons. The service is one shared instance, so the constructor and Dispose, which
 * xUnit runs before and after each test, switch interaction back on and Reset it so that queued
 * responses and recorded dialogs do not carry over between tests. Remembered answers of hideable
 * boxes are kept in persistent user data under EnumSettingsOwner.CWE, keyed by the DialogID's
 * name; Forget writes DialogResult.None over them before and after the tests that store one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vector.ITE.ApplicationReusables.MessageBox;
using Vector.ITE.PersistentStorage;
using Vector.ITE.SharedResources;
using Xunit;
using static Vector.ITE.ApplicationReusables.Tests.TestSupport;

namespace Vector.ITE.ApplicationReusables.Tests
{
    /// <summary>
    /// The scripted-dialog service, the message box, the hideable box and the delete
    /// question.
    /// </summary>
    public class MessageBoxTests : IDisposable
    {
        /// <summary>
        /// Every button a box can have, in the order the theory expects to see the visible ones.
        /// </summary>
        private static readonly string[] sButtonNames = { "mBtnOK", "mBtnYes", "mBtnNo", "mBtnCancel" };
        private readonly UserInteractionService mService = UserInteractionService.Instance;

        public MessageBoxTests()
        {
            mService.EnableUserInteraction = true;
            mService.Reset();
        }

        public void Dispose()
        {
            mService.EnableUserInteraction = true;
            mService.Reset();
        }

        private static void Forget(DialogID id)
        {
            // DialogResult.None is the value the later checks treat as no remembered answer.
            PersistentStorageService.Instance.ApplicationUserData.SetValue(EnumSettingsOwner.CWE, id.ToString(), DialogResult.None);
        }

        /// <summary>
        /// Shows the box through the service; once it is on the screen, answers it with the button
        /// of the given name, ticking the check box first when asked.
        /// </summary>
        private DialogResult Answer(MessageBoxBase box, string button, bool tick = false)
        {
            // The check box is set before the click because its state must already be in place
            // when the button closes the box.
            box.Shown += (s, e) =>
            {
                Find<CheckBox>(box, "mChkBoxShowAlways").Checked = tick;
                Find<Button>(box, button).PerformClick();
            };
            return mService.ShowMessageBox(box);
        }

        [Fact]
        public void ScriptedResponsesAnswerDialogsInOrderAndAreRecorded()
        {
            // Scripted mode: dialogs are answered from the queue filled below, first in, first
            // out.
            mService.EnableUserInteraction = false;
            mService.AddDialogResponse(DialogID.ProjectView_AskChangeContext, DialogResult.No);
            mService.AddDialogResponse(DialogID.TypeLibGen_AskChangeNamespaces, DialogResult.Yes);

            Assert.Equal(DialogResult.No, mService.ShowMessageBox("Change?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogID.ProjectView_AskChangeContext));
            using (var form = new Form())
            {
                Assert.Equal(DialogResult.Yes, mService.ShowDialog(form, DialogID.TypeLibGen_AskChangeNamespaces));
            }
            // A hideable box is answered from the fixed table, without a response.
            using (var box = new HideableMessageBox(DialogID.CB_UpdateSysEnv_UseNewConfig, "Use it?"))
            {
                Assert.Equal(DialogResult.Yes, mService.ShowMessageBox(box));
            }

            // Every answer is recorded in the order given, the one from the fixed table included.
            Assert.Equal(new[]
            {
                new KeyValuePair<DialogID, DialogResult>(DialogID.ProjectView_AskChangeContext, DialogResult.No),
                new KeyValuePair<DialogID, DialogResult>(DialogID.TypeLibGen_AskChangeNamespaces, DialogResult.Yes),
                new KeyValuePair<DialogID, DialogResult>(DialogID.CB_UpdateSysEnv_UseNewConfig, DialogResult.Yes)
            }, mService.GetShownDialogs());
            mService.Reset();
            Assert.Empty(mService.GetShownDialogs());
        }

        [Fact]
        public void ScriptedModeRefusesUndefinedAndMismatchedIds()
        {
            mService.EnableUserInteraction = false;
            // DialogID.Undefined can neither be scripted nor answered in scripted mode.
            Assert.Throws<ArgumentOutOfRangeException>(() => mService.AddDialogResponse(DialogID.Undefined, DialogResult.OK));
            using (var form = new Form())
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => mService.ShowDialog(form, DialogID.Undefined));
            }

            mService.AddDialogResponse(DialogID.ProjectView_AskChangeContext, DialogResult.Yes);
            // The next queued response is for another ID, so this call throws a plain Exception.
            Assert.Throws<Exception>(() => mService.ShowMessageBox("Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogID.CaplNavigator_Delete));
            // The response that did not match stays first in the queue.
            Assert.Equal(DialogResult.Yes, mService.ShowMessageBox("Change?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogID.ProjectView_AskChangeContext));
        }

        /// <summary>
        /// Buttons sit in the rightmost columns of the table, so the last visible one is always in
        /// column 3; for example YesNo uses columns 2 and 3 and YesNoCancel columns 1 to 3.
        /// </summary>
        [Theory]
        [InlineData(MessageBoxButtons.OK, "mBtnOK", new[] { "mBtnOK" }, new[] { 3 })]
        [InlineData(MessageBoxButtons.OKCancel, "mBtnOK", new[] { "mBtnOK", "mBtnCancel" }, new[] { 2, 3 })]
        [InlineData(MessageBoxButtons.YesNo, "mBtnNo", new[] { "mBtnYes", "mBtnNo" }, new[] { 2, 3 })]
        [InlineData(MessageBoxButtons.YesNoCancel, "mBtnYes", new[] { "mBtnYes", "mBtnNo", "mBtnCancel" }, new[] { 1, 2, 3 })]
        public void MessageBoxShowsTheButtonsOfItsStyleRightAlignedAndReturnsThePressedOne(MessageBoxButtons buttons, string press, string[] visible, int[] columns)
        {
            using (var box = new CustomMessageBox(DialogID.Undefined, "Save changes?", buttons, MessageBoxIcon.Question))
            {
                string[] shownButtons = null;
                int[] shownColumns = null;
                bool checkBoxVisible = true;
                box.Shown += (s, e) =>
                {
                    var table = Find<TableLayoutPanel>(box, "mTableLayoutPanel");
                    shownButtons = sButtonNames.Where(n => Find<Button>(box, n).Visible).ToArray();
                    shownColumns = shownButtons.Select(n => table.GetColumn(Find<Button>(box, n))).ToArray();
                    checkBoxVisible = Find<CheckBox>(box, "mChkBoxShowAlways").Visible;
                };
                // The expected result is taken from the button itself, so the test does not depend
                // on which DialogResult each button carries.
                var expected = Find<Button>(box, press).DialogResult;

                Assert.Equal(expected, Answer(box, press));
                Assert.Equal(visible, shownButtons);
                Assert.Equal(columns, shownColumns);
                // The remember check box is expected to be hidden on a plain box.
                Assert.False(checkBoxVisible);
                Assert.Equal(box.Caption, box.Text);
                Assert.Equal("Save changes?", Find<Label>(box, "mLblText").Text);
                Assert.NotNull(Find<PictureBox>(box, "mPictureBox").Image);
            }
        }

        [Fact]
        public void EscapeClosesWithCancelAndALongTextGrowsTheBox()
        {
            int shortHeight;
            // A one-word text gives the baseline height for the long text below.
            using (var box = new CustomMessageBox(DialogID.Undefined, "Short.", MessageBoxButtons.OK, MessageBoxIcon.Error))
            {
                Assert.Equal(DialogResult.OK, Answer(box, "mBtnOK"));
                shortHeight = box.Height;
            }
            // Twelve copies of one sentence joined by spaces, enough to wrap over many lines.
            var longText = string.Join(" ", Enumerable.Repeat("This line makes the text of the box much longer.", 12));
            using (var box = new EscapeMessageBox(longText))
            {
                int height = 0;
                box.Shown += (s, e) =>
                {
                    // Height is read while the box is shown, before Escape closes it.
                    height = box.Height;
                    box.PressEscape();
                };
                // Escape is expected to give Cancel even though the box has only an OK button.
                Assert.Equal(DialogResult.Cancel, mService.ShowMessageBox(box));
                Assert.True(height > shortHeight, height + " > " + shortHeight);
            }
        }

        [Fact]
        public void TickedAnswerOfAHideableBoxIsReturnedLaterWithoutShowingIt()
        {
            var id = DialogID.CB_UpdateSysEnv_UseNewConfig;
            // Clears an answer a past run may have stored, which would otherwise answer this box
            // without showing it.
            Forget(id);
            using (var box = new HideableMessageBox(id, "Use the new configuration?"))
            {
                string checkText = null;
                box.Shown += (s, e) => checkText = Find<CheckBox>(box, "mChkBoxShowAlways").Text;
                Assert.Equal(DialogResult.No, Answer(box, "mBtnNo", true));
                // For this ID the check box offers to remember the answer; for the ID in the next
                // test it reads as do-not-show.
                Assert.Equal(StringResources.HideableMsgBox_RememberAnswer, checkText);
            }

            using (var box = new HideableMessageBox(id, "Use the new configuration?"))
            {
                bool shown = false;
                // If the box were shown, this closes it at once; shown staying false proves the
                // stored No answered it.
                box.Shown += (s, e) => { shown = true; box.Close(); };
                Assert.Equal(DialogResult.No, mService.ShowMessageBox(box));
                Assert.False(shown);
            }
            Forget(id);
        }

        [Fact]
        public void CancelledOrUntickedAnswerIsNotRemembered()
        {
            var id = DialogID.ProjectView_AskChangeContext;
            Forget(id);
            using (var box = new HideableMessageBox(id, "Change the context?"))
            {
                string checkText = null;
                box.Shown += (s, e) => checkText = Find<CheckBox>(box, "mChkBoxShowAlways").Text;
                Assert.Equal(DialogResult.Yes, Answer(box, "mBtnYes"));
                Assert.Equal(StringResources.HideableMsgBox_DontShow, checkText);
            }
            using (var box = new HideableMessageBox(DialogID.CB_UpdateSysEnv_UseNewConfig, "Use it?"))
            {
                Forget(box.ID);
                // A ticked Cancel is not expected to be stored either.
                Assert.Equal(DialogResult.Cancel, Answer(box, "mBtnCancel", true));
            }

            var storage = PersistentStorageService.Instance.ApplicationUserData;
            // Neither the unticked Yes nor the ticked Cancel left a stored answer.
            Assert.Equal(DialogResult.None, storage.GetValue(EnumSettingsOwner.CWE, id.ToString(), DialogResult.None));
            Assert.Equal(DialogResult.None, storage.GetValue(EnumSettingsOwner.CWE, DialogID.CB_UpdateSysEnv_UseNewConfig.ToString(), DialogResult.None));
        }

        [Fact]
        public void RemoveQuestionsShareOneAnswerAndFileSystemDeletesAlwaysAsk()
        {
            Forget(DialogID.ProjectView_AskRemoveItem);
            using (var box = new DeleteMessageBox(DialogID.ProjectView_AskRemoveItem, "File", "a.txt", "It stays on disk."))
            {
                // The type and the quoted name are joined by a space, and the extra text follows
                // on a new line.
                Assert.Equal(string.Format(StringResources.AskRemoveItem, "File 'a.txt'") + Environment.NewLine + "It stays on disk.", box.Content);
                Assert.Equal(DialogResult.Yes, Answer(box, "mBtnYes", true));
            }
            using (var box = new DeleteMessageBox(DialogID.ProjectView_AskRemoveItems, "", "b.txt"))
            {
                // With an empty type only the quoted name is used, and no extra line is added.
                Assert.Equal(string.Format(StringResources.AskRemoveItems, "'b.txt'"), box.Content);
                // The box for the plural question is answered by the Yes ticked on the singular
                // one; if it were shown anyway, closing it would return a different result.
                box.Shown += (s, e) => box.Close();
                Assert.Equal(DialogResult.Yes, mService.ShowMessageBox(box));
            }
            Forget(DialogID.ProjectView_AskRemoveItem);

            // A stored Yes for the delete question, which the box must ignore.
            PersistentStorageService.Instance.ApplicationUserData.SetValue(EnumSettingsOwner.CWE, DialogID.ProjectView_AskDeleteItem.ToString(), DialogResult.Yes);
            using (var box = new DeleteMessageBox(DialogID.ProjectView_AskDeleteItem, "File", "c.txt"))
            {
                Assert.Equal(string.Format(StringResources.AskDeleteItemOnFileSystem, "File 'c.txt'"), box.Content);
                bool checkBoxVisible = true;
                box.Shown += (s, e) => checkBoxVisible = Find<CheckBox>(box, "mChkBoxShowAlways").Visible;
                Assert.Equal(DialogResult.No, Answer(box, "mBtnNo", true));
                // The delete box hides the check box and still asks, whatever is stored.
                Assert.False(checkBoxVisible);
            }
            Forget(DialogID.ProjectView_AskDeleteItem);
        }

        /// <summary>
        /// A message box on which the test presses Escape.
        /// </summary>
        private class EscapeMessageBox : CustomMessageBox
        {
            public EscapeMessageBox(string text)
                : base(DialogID.Undefined, text, MessageBoxButtons.OK, MessageBoxIcon.Warning)
            {
            }

            public void PressEscape()
            {
                // OnKeyDown is protected, so this subclass passes an Escape key press to the box's
                // own handling.
                OnKeyDown(new KeyEventArgs(Keys.Escape));
            }
        }
    }
}

/*
 * Drives the search panel, the search paths and InvokeEx through a real WinForms message loop. Run
 * shows a form, runs the test steps from its Shown event, rethrows a step's exception once the
 * loop ends, and closes the form on a timer so that a step that never finishes cannot hang the
 * test. RunPanel builds a form holding the search panel and a button and records each panel
 * callback as text, together with the search text at that moment. The search-path tests change the
 * shared SearchPaths singleton and restore it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Vector.ITE.ApplicationReusables.SearchPanel;
using Vector.ITE.SharedResources;
using Vector.ITE.Utilities;
using Xunit;
using static Vector.ITE.ApplicationReusables.Tests.TestSupport;

namespace Vector.ITE.ApplicationReusables.Tests
{
    /// <summary>
    /// The search panel, the library search paths and the call on the UI thread.
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// Runs the form's message loop; once the form is on the screen runs the steps, whose
        /// failure closes the form and is thrown here.
        /// </summary>
        private static void Run(Form form, Action shown)
        {
            // An exception thrown inside the Shown handler is caught and kept, so it can be
            // rethrown after Application.Run returns, with its original stack trace.
            ExceptionDispatchInfo failure = null;
            form.Shown += (s, e) =>
            {
                try
                {
                    shown();
                }
                catch (Exception ex)
                {
                    failure = ExceptionDispatchInfo.Capture(ex);
                    form.Close();
                }
            };
            // A step that never comes closes the form after a while, so the test fails
            // instead of hanging.
            using (var timeout = new System.Windows.Forms.Timer { Interval = 10000 })
            {
                // After 10 seconds the loop ends even if no step closed the form.
                timeout.Tick += (s, e) => form.Close();
                timeout.Start();
                Application.Run(form);
            }
            failure?.Throw();
        }

        /// <summary>
        /// Shows the panel in a form below a button that takes the focus first, as beside the list
        /// it searches in; runs the steps once the form is on the screen, then closes it.
        /// </summary>
        private static List<string> RunPanel(Action<TextBoxSearchPanel, TextBox, Button> steps)
        {
            var calls = new List<string>();
            using (var form = new Form())
            {
                // The button has tab index 0, so it takes the focus first and the search box
                // starts unfocused, showing its placeholder.
                var other = new Button { Dock = DockStyle.Bottom, TabIndex = 0 };
                var panel = new TextBoxSearchPanel { Dock = DockStyle.Top, TabIndex = 1 };
                panel.OnNextClick = (s, e) => calls.Add("next " + panel.GetSearchText());
                panel.OnPreviousClick = (s, e) => calls.Add("previous " + panel.GetSearchText());
                panel.OnTextBoxTextChanged = (s, e) => calls.Add("text " + panel.GetSearchText());
                form.Controls.Add(panel);
                form.Controls.Add(other);
                Run(form, () =>
                {
                    // Callbacks raised while the form was being built are dropped, so the list
                    // holds only those raised by the steps.
                    calls.Clear();
                    steps(panel, Find<TextBox>(form, "mTextBoxSearch"), other);
                    form.Close();
                });
            }
            return calls;
        }

        private static void AssertPlaceholder(TextBox box)
        {
            Assert.Equal(GUIResources.EmtpySearchTextBoxString, box.Text);
            Assert.True(box.Font.Italic);
        }

        [Fact]
        public void SearchPanelShowsThePlaceholderClearsItOnEntryAndCallsBack()
        {
            bool hadImages = false;
            var calls = RunPanel((panel, box, other) =>
            {
                AssertPlaceholder(box);
                hadImages = Find<Button>(panel, "mBtnNextResult").Image != null && Find<Button>(panel, "mBtnPreviousResult").Image != null;
                box.Focus();
                Assert.Equal("", box.Text);
                Assert.False(box.Font.Italic);
                box.Text = "abc";
                Find<Button>(panel, "mBtnNextResult").PerformClick();
                Find<Button>(panel, "mBtnPreviousResult").PerformClick();
            });
            Assert.True(hadImages);
            // Entering the box clears the placeholder, and this raises a text callback with empty
            // search text before "abc" is typed.
            Assert.Equal(new[] { "text ", "text abc", "next abc", "previous abc" }, calls);
        }

        [Fact]
        public void ReturnActsLikeNextAndLeavingABlankBoxBringsThePlaceholderBack()
        {
            var calls = RunPanel((panel, box, other) =>
            {
                box.Focus();
                box.Text = "abc";
                // Return pressed in the box: the box raises KeyDown as on a key press.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
                other.Focus();
                // Leaving the box keeps text that is not blank.
                Assert.Equal("abc", box.Text);
                box.Focus();
                // Whitespace-only text counts as blank, so leaving the box brings the placeholder
                // back.
                box.Text = "  ";
                other.Focus();
                AssertPlaceholder(box);
            });
            // Contains rather than Equal, because the text callbacks are recorded alongside it.
            Assert.Contains("next abc", calls);
        }

        [Fact]
        public void CommittedSearchPathsComeBackInANewInstance()
        {
            var paths = SearchPaths.Instance;
            paths.Add("/lib/a");
            paths.Add("/lib/b");
            paths.Commit();
            // This removal is not committed, so the storage still holds both paths.
            paths.Remove("/lib/a");
            try
            {
                // A new instance loads the paths from the storage as a new process does.
                Func<IEnumerable<string>> stored = () => ((SearchPaths)Activator.CreateInstance(typeof(SearchPaths), true)).Paths;
                // The filter keeps only these test paths, because the storage may hold other paths
                // as well.
                Assert.Equal(new[] { "/lib/a", "/lib/b" }, stored().Where(p => p.StartsWith("/lib/")));
                paths.Commit();
                Assert.Equal(paths.Paths, stored());
                Assert.DoesNotContain("/lib/a", stored());
            }
            finally
            {
                // Removes both test paths and commits, so the storage no longer holds them.
                paths.Remove("/lib/a");
                paths.Remove("/lib/b");
                paths.Commit();
            }
        }

        [Fact]
        public void SettingSearchPathsRaisesPropertyChangedOnceAtTheNextIdle()
        {
            var paths = SearchPaths.Instance;
            var old = paths.Paths.ToList();
            var seen = new List<string>();
            EventHandler changed = (s, e) => seen.Add(string.Join(";", paths.Paths));
            paths.PropertyChanged += changed;
            try
            {
                using (var form = new Form())
                {
                    Run(form, () =>
                    {
                        paths.Paths = new[] { "/x" };
                        paths.Paths = new[] { "/y" };
                        // Neither assignment raises PropertyChanged right away.
                        Assert.Empty(seen);
                        // Closing the form on the next idle lets any pending notification run
                        // first. The single entry "/y" checked below shows that the two changes
                        // produce one event carrying the last value.
                        IdleEventHandler.Instance.DoOnNextIdle(form.Close);
                    });
                }
            }
            finally
            {
                // Unsubscribing before the restore keeps the reset from being recorded.
                paths.PropertyChanged -= changed;
                paths.Paths = old;
            }
            Assert.Equal(new[] { "/y" }, seen);
        }

        [Fact]
        public void InvokeExRunsAtOnceOnTheUiThreadAndFromAWorkerOnTheUiThread()
        {
            int uiThread = Thread.CurrentThread.ManagedThreadId, ranOn = 0;
            bool ranAtOnce = false;
            using (var form = new Form())
            {
                Run(form, () =>
                {
                    form.InvokeEx(() => ranAtOnce = true);
                    // On the UI thread InvokeEx runs the action before it returns.
                    Assert.True(ranAtOnce);
                    // From a worker thread the action is run on the UI thread. If it never runs,
                    // the timeout closes the form, ranOn stays 0 and the assertion fails.
                    new Thread(() => form.InvokeEx(() =>
                    {
                        ranOn = Thread.CurrentThread.ManagedThreadId;
                        form.Close();
                    })).Start();
                });
            }
            Assert.Equal(uiThread, ranOn);
        }
    }
}

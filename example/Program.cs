/*
 * A console front end to the library: the first argument picks a job, and the remaining arguments
 * are that job's positional input. Each job builds one dialog, service call or small form, shows
 * it, and writes the result to standard output. Optional arguments fall back to defaults by
 * checking the input length. The scripted job registers its answers before it shows any box. The
 * search and invoke jobs run their own message loop until their form closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using Vector.ITE.ApplicationReusables.MessageBox;
using Vector.ITE.ApplicationReusables.PrintPreview;
using Vector.ITE.ApplicationReusables.SearchPanel;

namespace Vector.ITE.ApplicationReusables.Example
{
    /// <summary>
    /// Short example program: the first argument names a job, the others are its input. Each job
    /// calls the library the way a program would and prints the result on standard output.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Printed as usage when no job is given. Brackets mark optional arguments. The switch in
        /// Main must be kept in step with these entries by hand.
        /// </summary>
        private static readonly string[] sJobs =
        {
            "scripted ID=Result...", "message TEXT [BUTTONS] [ICON]", "hideable ID TEXT",
            "delete ID OBJECTTYPE [NAME] [ADDITIONALTEXT]", "readonly PATH", "readonly-project FILE...",
            "input TEXT [DEFAULT] [CAPTION]", "columns CAPTION... (!CAPTION: may not be hidden)", "search",
            "searchpaths [add PATH...|remove PATH...]", "invoke", "print FILE"
        };

        /// <summary>
        /// Windows Forms dialogs need a single-threaded apartment on the main thread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // With no arguments the program only prints the usage and succeeds.
            if (args.Length == 0)
            {
                Console.WriteLine("Jobs:");
                foreach (var job in sJobs)
                {
                    Console.WriteLine("  " + job);
                }
                return 0;
            }

            // Must run before any control is created, or the dialogs draw without visual styles.
            Application.EnableVisualStyles();
            // The job name is dropped, so input[0] is the job's first argument. A missing required
            // argument throws IndexOutOfRangeException.
            var input = args.Skip(1).ToArray();
            var service = UserInteractionService.Instance;
            switch (args[0])
            {
                case "scripted":
                    Scripted(input);
                    break;
                case "message":
                    // Buttons and icon are optional. For example, "message Hi yesno warning" shows
                    // a Yes/No warning box and prints the button chosen, such as "Yes".
                    Console.WriteLine(service.ShowMessageBox(input[0],
                        input.Length > 1 ? Parse<MessageBoxButtons>(input[1]) : MessageBoxButtons.OK,
                        input.Length > 2 ? Parse<MessageBoxIcon>(input[2]) : MessageBoxIcon.Information));
                    break;
                case "hideable":
                    using (var box = new HideableMessageBox(Parse<DialogID>(input[0]), input[1]))
                    {
                        Console.WriteLine(service.ShowMessageBox(box));
                    }
                    break;
                case "delete":
                    // A missing name or additional text becomes an empty string.
                    using (var box = new DeleteMessageBox(Parse<DialogID>(input[0]), input[1],
                        input.Length > 2 ? input[2] : "", input.Length > 3 ? input[3] : ""))
                    {
                        Console.WriteLine(service.ShowMessageBox(box));
                    }
                    break;
                case "readonly":
                    Console.WriteLine(service.ShowDialog(new SaveReadOnlyDialog(input[0]), DialogID.Undefined));
                    break;
                case "readonly-project":
                    // All file arguments are joined into one newline-separated text.
                    Console.WriteLine(service.ShowDialog(new SaveReadOnlyProjectDialog(string.Join(Environment.NewLine, input)), DialogID.Undefined));
                    break;
                case "input":
                    Input(input);
                    break;
                case "columns":
                    Columns(input);
                    break;
                case "search":
                    Search();
                    break;
                case "searchpaths":
                    SearchPathsJob(input);
                    break;
                case "invoke":
                    Invoke();
                    break;
                case "print":
                    // Every line of the file becomes one line of the report.
                    using (var dialog = new PrintPreviewWithSetup(new TextReport(File.ReadAllLines(input[0]))))
                    {
                        Console.WriteLine(dialog.ShowDialog());
                    }
                    break;
                default:
                    // Reported on standard error with exit code 1.
                    Console.Error.WriteLine("Unknown job '{0}'.", args[0]);
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Case-insensitive, so "yesnocancel" gives MessageBoxButtons.YesNoCancel. An unknown name
        /// throws ArgumentException.
        /// </summary>
        private static T Parse<T>(string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// Answers one message box per argument ID=Result from the scripted responses.
        /// </summary>
        private static void Scripted(string[] responses)
        {
            var service = UserInteractionService.Instance;
            // Turned off before any box is shown, so the boxes below are not left to the user.
            service.EnableUserInteraction = false;
            // "Delete=Yes" splits into ["Delete", "Yes"]. An argument without '=' makes p[1]
            // throw.
            var pairs = responses.Select(r => r.Split('=')).ToList();
            // Every response is registered before the first box appears.
            pairs.ForEach(p => service.AddDialogResponse(Parse<DialogID>(p[0]), Parse<DialogResult>(p[1])));
            // The dialog ID passed here is the one the response was registered under.
            pairs.ForEach(p => service.ShowMessageBox("Scripted " + p[0], MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, Parse<DialogID>(p[0])));
            foreach (var shown in service.GetShownDialogs())
            {
                Console.WriteLine("{0}={1}", shown.Key, shown.Value);
            }
        }

        private static void Input(string[] input)
        {
            // The validator rejects empty and blank text.
            using (var dialog = new UserInputDialog(false, new NotEmptyValidator()))
            {
                var result = dialog.ShowDialog(input[0], input.Length > 1 ? input[1] : "", input.Length > 2 ? input[2] : "");
                // On OK the typed text is printed; otherwise the result name, such as "Cancel".
                Console.WriteLine(result == DialogResult.OK ? dialog.UserInput : result.ToString());
            }
        }

        private static void Columns(string[] captions)
        {
            // A leading '!' is not part of the caption, and every column starts visible.
            var columns = captions.Select(c => new TreeListColumn { Caption = c.TrimStart('!'), Visible = true }).ToList();
            for (int i = 0; i < captions.Length; i++)
            {
                // Select keeps the order, so index i matches the caption to its column. "columns
                // Name !ID" lets only Name move to the customization form.
                columns[i].OptionsColumn.AllowMoveToCustomizationForm = !captions[i].StartsWith("!");
            }
            using (var chooser = new ColumnChooser(columns))
            {
                // Any result other than OK is printed as Cancel.
                if (chooser.ShowDialog() != DialogResult.OK)
                {
                    Console.WriteLine(DialogResult.Cancel);
                    return;
                }
                foreach (var pair in chooser.GetResult())
                {
                    Console.WriteLine("{0}={1}", pair.Key.Caption, pair.Value);
                }
            }
        }

        private static void Search()
        {
            using (var form = new Form { Text = "Search", Width = 500, Height = 90 })
            {
                // The close button comes first in the tab order, so the box starts unfocused and
                // shows its placeholder, as beside the list it searches in a program.
                var close = new Button { Text = "Close", Dock = DockStyle.Bottom, TabIndex = 0 };
                close.Click += (s, e) => form.Close();
                var panel = new TextBoxSearchPanel { Dock = DockStyle.Top, TabIndex = 1 };
                // Each handler prints the box's current text, so typing, next and previous can be
                // told apart in the output.
                panel.OnNextClick = (s, e) => Console.WriteLine("next: " + panel.GetSearchText());
                panel.OnPreviousClick = (s, e) => Console.WriteLine("previous: " + panel.GetSearchText());
                panel.OnTextBoxTextChanged = (s, e) => Console.WriteLine("text: " + panel.GetSearchText());
                form.Controls.Add(panel);
                form.Controls.Add(close);
                // Blocks until the form closes.
                Application.Run(form);
            }
        }

        private static void SearchPathsJob(string[] input)
        {
            var paths = SearchPaths.Instance;
            // The first argument is the verb and the rest are paths. With no arguments, Skip(1)
            // yields nothing, so input[0] is never read. An unknown verb changes nothing, but the
            // paths are still committed and listed.
            foreach (var path in input.Skip(1))
            {
                if (input[0] == "add")
                {
                    paths.Add(path);
                }
                else if (input[0] == "remove")
                {
                    paths.Remove(path);
                }
            }
            // Runs once, after every change, and before the list is printed.
            paths.Commit();
            paths.Paths.ToList().ForEach(Console.WriteLine);
        }

        /// <summary>
        /// Calls InvokeEx from a worker thread and prints which thread ran the action.
        /// </summary>
        private static void Invoke()
        {
            using (var form = new Form { Text = "Invoke" })
            {
                Console.WriteLine("UI thread: " + Thread.CurrentThread.ManagedThreadId);
                // Started on Shown, so the form's window exists before the worker calls InvokeEx
                // on it.
                form.Shown += (s, e) => new Thread(() =>
                {
                    Console.WriteLine("worker thread: " + Thread.CurrentThread.ManagedThreadId);
                    // Comparing the three printed thread IDs shows which thread ran the action.
                    // Closing the form ends Application.Run.
                    form.InvokeEx(() =>
                    {
                        Console.WriteLine("action ran on thread: " + Thread.CurrentThread.ManagedThreadId);
                        form.Close();
                    });
                }).Start();
                Application.Run(form);
            }
        }

        /// <summary>
        /// Refuses an empty or blank input.
        /// </summary>
        private class NotEmptyValidator : UserInputDialog.IInputValidator
        {
            public bool InputIsValid(string text, out string errorText)
            {
                // Whitespace-only text counts as empty.
                errorText = string.IsNullOrWhiteSpace(text) ? "The name must not be empty." : string.Empty;
                // Validity is derived from the error text, so the two can never disagree.
                return errorText.Length == 0;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace J2M.Tests
{
    // The main window as Program.Main creates it, with its controls reached by their designer names.
    public sealed class MainWindow : IDisposable
    {
        public readonly frmMain Form = new frmMain();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "j2m-" + Guid.NewGuid().ToString("N"));

        public MainWindow()
        {
            Directory.CreateDirectory(Folder);
            Form.Show();
        }

        public ListBox List => Get<ListBox>("lstJUGEMxmlFiles");

        public T Get<T>(string name) => Field<T>(Form, name);

        public static T Field<T>(frmMain form, string name) =>
            (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // Raises a control's own event the way Windows Forms does, through its protected On... method.
        public static void Raise(Control control, string method, EventArgs args) =>
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });

        public string File(string name, string text = "")
        {
            string path = Path.Combine(Folder, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        // Runs the action while a timer hands each modal dialog that opens to the next answer in turn.
        // Returns the text of every message box that was shown.
        public List<string> Answering(Action action, params Action<Form>[] answers)
        {
            var messages = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (dialog == Form || !dialog.Visible || !handled.Add(dialog))
                    {
                        continue;
                    }
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(dialog));
                    }
                    if (handled.Count <= answers.Length)
                    {
                        answers[handled.Count - 1](dialog);
                    }
                    else
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal(answers.Length, handled.Count);
            return messages;
        }

        public static Action<Form> Press(DialogResult result) => dialog => dialog.DialogResult = result;

        // Presses the Open or Save button of a file dialog, which takes the dialog's FileName set beforehand.
        public static Action<Form> Accept(FileDialog fileDialog) => dialog =>
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fileDialog)).PerformClick();

        public void Dispose()
        {
            Form.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}

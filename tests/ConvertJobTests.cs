/*
 * Tests the main window's output-browse and convert controls through MainWindow, answering each
 * modal dialog in order and checking the message box texts, the output file and the control
 * states. Each test creates its own form and temporary folder, and both are disposed at the end of
 * its using block. Input XML and expected output come from a data folder beside the test assembly.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace J2M.Tests
{
    public class ConvertJobTests
    {
        /// <summary>
        /// Resolves fixtures from the assembly's base directory rather than the working directory,
        /// so they are found wherever the runner starts.
        /// </summary>
        static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);

        [Fact]
        public void Browse_fills_the_output_box_with_the_name_chosen_in_the_save_dialog()
        {
            using (var window = new MainWindow())
            {
                // The save dialog is pointed at the temporary folder with a preset name, so
                // Accept's press of its Open/Save button takes that name with no typing.
                var dialog = window.Get<SaveFileDialog>("saveFileDialogMT");
                dialog.InitialDirectory = window.Folder;
                dialog.FileName = "out.txt";

                // Exactly one dialog, the save dialog, must open, because Answering asserts that
                // the number of dialogs handled equals the number of answers.
                window.Answering(window.Get<Button>("cmdMToutputBrowse").PerformClick, MainWindow.Accept(dialog));

                Assert.Equal(Path.Combine(window.Folder, "out.txt"), window.Get<TextBox>("txtMToutputFilename").Text);
            }
        }

        [Fact]
        public void Convert_writes_every_entry_of_the_listed_files_in_order_over_an_existing_file()
        {
            using (var window = new MainWindow())
            {
                // Pre-filling the output file tests overwriting: the final comparison is exact, so
                // any leftover old content would fail it.
                string output = window.File("out.txt", "old content\n");
                window.List.Items.AddRange(new object[] { Data("blog1.xml"), Data("blog2.xml") });
                window.Get<TextBox>("txtMToutputFilename").Text = output;

                // Two dialogs are expected: a confirmation answered Yes, then a message box
                // answered OK whose text becomes messages[1].
                var messages = window.Answering(window.Get<Button>("cmdStartConvert").PerformClick,
                    MainWindow.Press(DialogResult.Yes), MainWindow.Press(DialogResult.OK));

                Assert.StartsWith("変換が完了しました。", messages[1]);
                // The expected file is normalised to LF line endings, so the test still holds if
                // the fixture was checked out with CRLF.
                Assert.Equal(File.ReadAllText(Data("expected.txt")).Replace("\r\n", "\n"), File.ReadAllText(output, Encoding.UTF8));
            }
        }

        [Fact]
        public void Convert_writes_nothing_without_files_an_output_name_or_a_yes()
        {
            using (var window = new MainWindow())
            {
                Button convert = window.Get<Button>("cmdStartConvert");
                TextBox outputName = window.Get<TextBox>("txtMToutputFilename");
                string output = Path.Combine(window.Folder, "out.txt");

                outputName.Text = output;
                // With an empty list, the only dialog is a single message box, so its text is
                // messages[0].
                var messages = window.Answering(convert.PerformClick, MainWindow.Press(DialogResult.OK));
                Assert.Equal("XML ファイルを１つ以上登録してください。", messages[0]);

                window.List.Items.Add(Data("blog1.xml"));
                outputName.Text = "";
                // This time a file is listed but the output name is empty, which must give a
                // different single message.
                messages = window.Answering(convert.PerformClick, MainWindow.Press(DialogResult.OK));
                Assert.Equal("Movable Type ファイルの名前を指定してください。", messages[0]);

                outputName.Text = output;
                // Answering No to the confirmation must end the run, since any further dialog
                // would make the handled count exceed the one answer.
                window.Answering(convert.PerformClick, MainWindow.Press(DialogResult.No));

                // None of the three refused runs may create the output file.
                Assert.False(File.Exists(output));
            }
        }

        [Fact]
        public void Convert_of_a_malformed_file_shows_an_error_writes_nothing_and_enables_the_controls_again()
        {
            using (var window = new MainWindow())
            {
                string output = Path.Combine(window.Folder, "out.txt");
                // The second input has unclosed elements, so it cannot be parsed even though the
                // first file is valid.
                window.List.Items.AddRange(new object[] { Data("blog1.xml"), window.File("broken.xml", "<blog><entries>") });
                window.Get<TextBox>("txtMToutputFilename").Text = output;
                Button convert = window.Get<Button>("cmdStartConvert");

                var messages = window.Answering(convert.PerformClick, MainWindow.Press(DialogResult.Yes), MainWindow.Press(DialogResult.OK));

                Assert.StartsWith("変換できませんでした。", messages[1]);

                // The failure must leave no partial output, even though the valid file could have
                // been converted.
                Assert.False(File.Exists(output));
                // Both group boxes and the convert button must be usable again after the error.
                Assert.True(window.Get<GroupBox>("grpJUGEM").Enabled && window.Get<GroupBox>("grpMT").Enabled && convert.Enabled);
            }
        }
    }
}

/*
 * Tests the XML file list of the main window: adding files through the open dialog or by drag and
 * drop, removing them, reordering them, and showing a path on double-click. Tests that don't
 * target adding put items straight into the ListBox and select them with SetSelected, so that the
 * handlers under test see them. Protected event methods are called through MainWindow.Raise,
 * because a drop or a double-click can't be simulated otherwise.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace J2M.Tests
{
    public class ListJobTests
    {
        [Fact]
        public void Add_lists_the_files_chosen_in_the_dialog_in_order()
        {
            using (var window = new MainWindow())
            {
                // Both files must exist on disk, because the open dialog only returns files it can
                // find.
                string first = window.File("a.xml"), second = window.File("b.xml");
                var dialog = window.Get<OpenFileDialog>("openFileDialogJUGEM");
                dialog.InitialDirectory = window.Folder;
                // Quoted names separated by a space make up a multi-file selection; both names
                // must come back, in this order.
                dialog.FileName = "\"a.xml\" \"b.xml\"";

                window.Answering(window.Get<Button>("cmdJUGEMfileAdd").PerformClick, MainWindow.Accept(dialog));

                Assert.Equal(new[] { first, second }, window.List.Items.Cast<string>());
            }
        }

        [Fact]
        public void Drop_accepts_files_only_and_lists_those_that_exist()
        {
            using (var window = new MainWindow())
            {
                string existing = window.File("a.xml");
                // The second path is never created, so the drop carries one real file and one
                // missing file.
                var files = new DataObject(DataFormats.FileDrop, new[] { existing, existing + ".missing" });
                // Effect starts as None, so a Copy effect afterwards proves that the handler
                // accepted the file list.
                var enter = new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                // Text data starts with Copy, so a None effect afterwards proves that the handler
                // rejected non-file data.
                var text = new DragEventArgs(new DataObject(DataFormats.Text, "a.xml"), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy);

                MainWindow.Raise(window.List, "OnDragEnter", enter);
                MainWindow.Raise(window.List, "OnDragEnter", text);
                // Only the existing path may be added to the list; the missing one must be
                // skipped.
                MainWindow.Raise(window.List, "OnDragDrop", new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));

                Assert.Equal(DragDropEffects.Copy, enter.Effect);
                Assert.Equal(DragDropEffects.None, text.Effect);
                Assert.Equal(new[] { existing }, window.List.Items.Cast<string>());
            }
        }

        [Fact]
        public void Remove_drops_every_selected_item_and_keeps_the_rest()
        {
            using (var window = new MainWindow())
            {
                var remove = window.Get<Button>("cmdJUGEMfileDel");
                window.List.Items.AddRange(new object[] { "a", "b", "a", "c" });

                // With nothing selected, Remove must leave all four items, duplicates included.
                remove.PerformClick();
                Assert.Equal(new[] { "a", "b", "a", "c" }, window.List.Items.Cast<string>());

                // The second "a" is selected, so the first one must stay.
                window.List.SetSelected(2, true);
                window.List.SetSelected(3, true);
                // Items at indices 2 and 3 are removed by position, which leaves "a" and "b".
                remove.PerformClick();
                Assert.Equal(new[] { "a", "b" }, window.List.Items.Cast<string>());
            }
        }

        [Fact]
        public void Up_and_down_move_the_single_selected_item_and_keep_it_selected()
        {
            using (var window = new MainWindow())
            {
                ListBox list = window.List;
                Button up = window.Get<Button>("cmdJUGEMup"), down = window.Get<Button>("cmdJUGEMdown");
                list.Items.AddRange(new object[] { "a", "b", "c" });

                // The last item is selected, yet both buttons are enabled, so enabling depends on
                // there being one selected item, not on its position.
                list.SetSelected(2, true);
                Assert.True(up.Enabled && down.Enabled);
                // "c" moves from index 2 to 1, and the selection follows it to index 1.
                up.PerformClick();
                Assert.Equal(new[] { "a", "c", "b" }, list.Items.Cast<string>());
                Assert.Equal(new[] { 1 }, list.SelectedIndices.Cast<int>());
                down.PerformClick();
                // The first Down moves "c" back to index 2; the second, at the last position,
                // changes nothing and the selection stays at 2.
                down.PerformClick();
                Assert.Equal(new[] { "a", "b", "c" }, list.Items.Cast<string>());
                Assert.Equal(new[] { 2 }, list.SelectedIndices.Cast<int>());

                list.ClearSelected();
                list.SetSelected(0, true);
                // Up on the first item is a no-op.
                up.PerformClick();
                Assert.Equal(new[] { "a", "b", "c" }, list.Items.Cast<string>());

                // SetSelected adds to the existing selection in this multi-select list, so two
                // items are now selected and both buttons must be disabled.
                list.SetSelected(1, true);
                Assert.False(up.Enabled || down.Enabled);
                list.ClearSelected();
                Assert.False(up.Enabled || down.Enabled);
            }
        }

        [Fact]
        public void Double_click_shows_the_selected_path_only()
        {
            using (var window = new MainWindow())
            {
                window.List.Items.AddRange(new object[] { "/data/a.xml", "/data/b.xml" });

                // With no selection, no dialog may open; Answering asserts zero handled dialogs
                // against zero answers.
                Assert.Empty(window.Answering(() => MainWindow.Raise(window.List, "OnDoubleClick", System.EventArgs.Empty)));

                window.List.SetSelected(1, true);
                var messages = window.Answering(() => MainWindow.Raise(window.List, "OnDoubleClick", System.EventArgs.Empty),
                    MainWindow.Press(DialogResult.OK));
                // The message is a label, a newline, then the selected item's path indented by two
                // spaces; the other item does not appear.
                Assert.Equal(new[] { "ファイル名:\n  /data/b.xml" }, messages);
            }
        }
    }
}

/*
 * Checks that picking a new session file on the start window writes that file, hides the start
 * window and shows exactly one main window named after it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using MPNetv1._04;

namespace Multilevel.Tests
{
    public class StartTests
    {
        [Fact]
        public void NewSessionWritesTheFileAndOpensTheMainWindow()
        {
            string path = Path.Combine(Ui.NewFolder(), "first.pnet");
            using (StartForm start = new StartForm())
            {
                start.Show();
                // The save dialog is answered with path as soon as the click opens it.
                Ui.ClickThroughDialog(Ui.Get<Button>(start, "newButton"), Ui.Get<SaveFileDialog>(start, "newSaveFileDialog"), path);

                Assert.True(File.Exists(path));
                MainForm main = Application.OpenForms.OfType<MainForm>().Single();
                Assert.True(main.Visible);
                Assert.False(start.Visible);
                Assert.Equal("first", main.sessionName);
                // The using block covers only the start window, so the main window is disposed
                // here.
                main.Dispose();
            }
        }
    }
}

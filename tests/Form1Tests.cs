using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LPDDR.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void Start_ListsAndSelectsTheBoardPort_WithEmptyGridAndDefaults()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal("COM3", ui.Get<ComboBox>("COMPort").SelectedItem);
                DataGridView grid = ui.Get<DataGridView>("dataGridView1");
                Assert.Equal(256, grid.Rows.Count);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.Equal("", row.Cells[2].Value));
                Assert.True(ui.Get<RadioButton>("single").Checked);
                Assert.Equal("00000000", ui.Text("b1_Address"));
                Assert.Equal("0123456789ABCDEF", ui.Text("b1_Data"));
            }
        }
    }
}

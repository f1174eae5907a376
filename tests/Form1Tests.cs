/*
 * Drives Form1 through Ui against the board on COM3 and checks connecting, single and burst
 * transfers, address and data checks, and closing. Each test opens a new Form1. Where a test needs
 * the board, it connects first by clicking the button named Disconnect, whose text switches
 * between Connect and Disconnect. The board's memory is static and lasts across tests, so each
 * test writes to its own addresses. Tests that expect zeros from a word depend on no other test
 * writing that word.
 */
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
                // A burst covers 256 words, so before any read the grid already has one row per
                // word, each with an empty data cell.
                Assert.Equal(256, grid.Rows.Count);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.Equal("", row.Cells[2].Value));
                Assert.True(ui.Get<RadioButton>("single").Checked);
                Assert.Equal("00000000", ui.Text("b1_Address"));
                Assert.Equal("0123456789ABCDEF", ui.Text("b1_Data"));
            }
        }

        [Fact]
        public void ConnectAndDisconnect_AndConnectWhileAnotherFormHoldsThePort()
        {
            using (Ui ui = new Ui())
            {
                ui.Click("Disconnect");
                Assert.Equal("Disconnect", ui.Text("Disconnect"));
                // The status names the port by the caption from the Win32_PnPEntity query and adds
                // the baud rate.
                Assert.Equal("Connected : USB Serial Port (COM3) - 115200", ui.Status);

                // COM3 takes one open handle at a time, so a second form's connect fails with an
                // Error! box and its button stays at Connect.
                using (Ui other = new Ui())
                {
                    other.Click("Disconnect");
                    Assert.Equal(new[] { "Error!" }, other.Boxes);
                    Assert.Equal("Connect", other.Text("Disconnect"));
                }

                // Clicking again while connected disconnects, and a Warning box is shown.
                ui.Click("Disconnect");
                Assert.Equal(new[] { "Warning" }, ui.Boxes);
                Assert.Equal("COM Port Disconnected", ui.Status);
                Assert.Equal("Connect", ui.Text("Disconnect"));
            }
        }

        [Fact]
        public void SingleWrite_ThenSingleRead_GivesBackTheValueOfEachAddress()
        {
            using (Ui ui = new Ui())
            {
                ui.Click("Disconnect");
                ui.Write("00000040", "FEDCBA9876543210");
                Assert.Equal("Write operation completed", ui.Status);
                ui.Write("00000048", "0011223344556677");

                // Reading both addresses after both writes shows that the write to 0x48, the next
                // 8-byte word, left 0x40 unchanged.
                ui.Read("00000040");
                Assert.Equal("FEDCBA9876543210", ui.Text("b1_Data"));
                Assert.Equal("Read operation completed", ui.Status);
                ui.Read("00000048");
                Assert.Equal("0011223344556677", ui.Text("b1_Data"));
            }
        }

        [Fact]
        public void BurstWrite_ThenBurstRead_FillsTheGrid_AndShowsSingleWritesInTheirRows()
        {
            using (Ui ui = new Ui())
            {
                ui.Click("Disconnect");
                ui.Get<RadioButton>("burst").Checked = true;
                // A burst write stores the one 16-digit word at all 256 consecutive words from
                // 0x1000 to 0x17F8, so every row of the next burst read shows it.
                ui.Write("00001000", "1122334455667788");
                Assert.Equal("Write operation completed", ui.Status);
                ui.Read("00001000");
                Assert.Equal("Read operation completed", ui.Status);
                DataGridViewRow[] rows = ui.Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().ToArray();
                for (int i = 0; i < 256; i++)
                {
                    Assert.Equal((i + 1).ToString(), rows[i].Cells[0].Value);
                    // Row i holds address 0x1000 + 8 * i, so row 255 shows 000017F8.
                    Assert.Equal((0x1000 + 8 * i).ToString("X8"), rows[i].Cells[1].Value);
                    Assert.Equal("1122334455667788", rows[i].Cells[2].Value);
                }

                ui.Get<RadioButton>("single").Checked = true;
                ui.Write("00002000", "0102030405060708");
                ui.Write("00002008", "F0588AB0192640DD");
                ui.Get<RadioButton>("burst").Checked = true;
                // The board sends single-read words most significant byte first and burst-read
                // words least significant byte first, and these rows expect the same digits either
                // way. The word at 0x2010 was never written, so it reads as zeros.
                ui.Read("00002000");
                Assert.Equal("0102030405060708", rows[0].Cells[2].Value);
                Assert.Equal("F0588AB0192640DD", rows[1].Cells[2].Value);
                Assert.Equal("0000000000000000", rows[2].Cells[2].Value);
            }
        }

        [Fact]
        public void UnalignedAddress_IsRoundedDownToAWord_AndTheWriteLandsThere()
        {
            using (Ui ui = new Ui())
            {
                ui.Click("Disconnect");
                // 0x10D is not a multiple of 8, so it is rounded down to 0x108. That address is
                // written back into the box, an LPDDR SDRAM Address box is shown, and the write
                // still goes ahead. In the same way, 0x103 becomes 0x100.
                ui.Write("0000010D", "AAAAAAAAAAAAAAAA");
                Assert.Equal("00000108", ui.Text("b1_Address"));
                ui.Write("00000103", "BBBBBBBBBBBBBBBB");
                Assert.Equal("00000100", ui.Text("b1_Address"));
                Assert.Equal(new[] { "LPDDR SDRAM Address", "LPDDR SDRAM Address" }, ui.Boxes);

                ui.Read("00000108");
                Assert.Equal("AAAAAAAAAAAAAAAA", ui.Text("b1_Data"));
                ui.Read("00000100");
                Assert.Equal("BBBBBBBBBBBBBBBB", ui.Text("b1_Data"));
            }
        }

        [Fact]
        public void BadAddressOrData_IsRefusedWithABox_AndShortDataIsPadded()
        {
            using (Ui ui = new Ui())
            {
                ui.Click("Disconnect");
                // Each of these is refused before anything is sent: empty, a non-hex digit, nine
                // digits, and 0x04000000 in either mode. Burst mode also refuses 0x900, written in
                // full or as three digits, while other tests use 0x1000 and 0x2000 in burst mode.
                var addresses = new[] { ("single", ""), ("single", "12G45678"), ("single", "123456789"), ("single", "04000000"),
                    ("burst", "00000900"), ("burst", "900"), ("burst", "04000000") };
                foreach (var (transfer, address) in addresses)
                {
                    ui.Get<RadioButton>(transfer).Checked = true;
                    ui.Boxes.Clear();
                    ui.Write(address, "0123456789ABCDEF");
                    Assert.Equal(new[] { "LPDDR SDRAM Address" }, ui.Boxes);
                    // Ui.Write blanks the status first, so an empty status shows that no operation
                    // ran.
                    Assert.Equal("", ui.Status);
                }

                ui.Get<RadioButton>("single").Checked = true;
                // Empty data, a non-hex digit and seventeen digits are each refused.
                foreach (string data in new[] { "", "12G4", "00112233445566778" })
                {
                    ui.Boxes.Clear();
                    ui.Write("00000200", data);
                    Assert.Equal(new[] { "LPDDR SDRAM Data" }, ui.Boxes);
                    Assert.Equal("", ui.Status);
                }

                // Data shorter than 16 digits is padded on the left with zeros, and the read shows
                // that the board stored the padded value.
                ui.Write("00000200", "1F");
                Assert.Equal("000000000000001F", ui.Text("b1_Data"));
                ui.Read("00000200");
                Assert.Equal("000000000000001F", ui.Text("b1_Data"));
            }
        }

        [Fact]
        public void WriteOrReadBeforeConnect_ShowsHowToConnect_AndSendsNothing()
        {
            using (Ui ui = new Ui())
            {
                // Before connecting, both Write and Read answer with an Accessing LPDDR SDRAM box
                // and leave the status empty.
                ui.Write("00003000", "CAFECAFECAFECAFE");
                ui.Click("b1_Read");
                Assert.Equal(new[] { "Accessing LPDDR SDRAM", "Accessing LPDDR SDRAM" }, ui.Boxes);
                Assert.Equal("", ui.Status);

                ui.Click("Disconnect");
                // Reading the same address once connected gives zeros, which shows the earlier
                // write never reached the board.
                ui.Read("00003000");
                Assert.Equal("0000000000000000", ui.Text("b1_Data"));
            }
        }

        [Fact]
        public void ClearButtons_EmptyTheAddressAndTheData()
        {
            using (Ui ui = new Ui())
            {
                // button1 clears only the address, and button2 clears only the data.
                ui.Click("button1");
                Assert.Equal("", ui.Text("b1_Address"));
                Assert.Equal("0123456789ABCDEF", ui.Text("b1_Data"));
                ui.Click("button2");
                Assert.Equal("", ui.Text("b1_Data"));
            }
        }

        [Fact]
        public void ExitAndClosingTheWindow_ReleaseThePort()
        {
            using (Ui first = new Ui())
            {
                first.Click("Disconnect");
                // Exit hides the form and must release the port, or the second form's connect
                // would fail.
                first.Click("Exit");
                Assert.False(first.Form.Visible);
            }
            using (Ui second = new Ui())
            {
                second.Click("Disconnect");
                Assert.Equal("Disconnect", second.Text("Disconnect"));
                // Closing the window must also release the port, and the third form connecting
                // without any box shows that it did.
                second.Form.Close();
            }
            using (Ui third = new Ui())
            {
                third.Click("Disconnect");
                Assert.Empty(third.Boxes);
                Assert.Equal("Disconnect", third.Text("Disconnect"));
            }
        }
    }
}

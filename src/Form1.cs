/*
 * Drives a serial-port exchange with a board to write and read LPDDR SDRAM words, either one
 * 8-byte word or a 2048-byte block shown in a 256-row grid. The user first connects through
 * Disconnect_Click, which opens serialPort1 at 115200 baud 8N1 and sets com_configured.
 * b1_Write_Click and b1_Read_Click both validate the address first, then run a byte handshake in
 * which the board answers 'a' (and 'd' for writes) before the address and data bytes follow. For
 * reads, the reply arrives through DataReceivedHandler on a serial worker thread, which gathers
 * bytes into bBuffer and hands a copy to ProcessBuffer on the UI thread once 9 or 2050 bytes are
 * in. COMPortInfo and ProcessConnection use WMI to map port names such as COM3 to device captions
 * for the status bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime;
using System.Management;
using System.Threading;
using System.Diagnostics;
using System.IO;

namespace LPDDR
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Backs dataGridView1. Form1_Load adds three string columns and 256 blank rows, one per
        /// 8-byte word of a 2048-byte burst, so ProcessBuffer can overwrite rows by index instead
        /// of adding them.
        /// </summary>
        DataTable table = new DataTable();

        /// <summary>
        /// Raw bytes gathered by DataReceivedHandler on the serial worker thread. It is cleared on
        /// the UI thread after each processed reply, and by b1_Read_Click before a new request.
        /// </summary>
        List<byte> bBuffer = new List<byte>();
        /// <summary>
        /// Copy of a complete reply (9 or 2050 bytes) passed to ProcessBuffer, which empties it
        /// with RemoveRange once the bytes are shown.
        /// </summary>
        List<byte> bBufferbk = new List<byte>();
        /// <summary>
        /// Caption of the connected port, looked up from Array_COM_Description in Disconnect_Click.
        /// It is static, so if no name matches, the caption from an earlier connection stays in
        /// place.
        /// </summary>
        private static string COM_Description;
        /// <summary>
        /// True while the port is open. It switches Disconnect_Click between its two branches and
        /// gates b1_Write_Click and b1_Read_Click.
        /// </summary>
        private bool com_configured;
        /// <summary>
        /// Parallel arrays filled in Form1_Load from WMI: index n of Array_COM_Number holds a name
        /// such as COM3, and the same index here holds its full caption. Each has 20 slots.
        /// </summary>
        string[] Array_COM_Description = new string[20];
        string[] Array_COM_Number = new string[20];



        /// <summary>
        /// Shows Form2 on its own thread with its own message loop while this form is built. The
        /// 3.5 s sleep keeps that window up before InitializeComponent runs, and Abort then ends
        /// the thread.
        /// </summary>
        public Form1()
        {
            Thread thread = new Thread(spscreen);
            thread.Start();
            Thread.Sleep(3500);
            InitializeComponent();
            thread.Abort();


        }

        /// <summary>
        /// Thread body for the constructor: Application.Run gives Form2 a message loop on this
        /// thread, and the call returns only when that loop ends.
        /// </summary>
        public void spscreen()
        {
            Application.Run(new Form2());

        }


        /// <summary>
        /// Fills the port list, sets tooltips and default inputs, records WMI port captions and
        /// builds the grid table. It runs once, before the form is first shown.
        /// </summary>
        public void Form1_Load(object sender, EventArgs e)
        {

            String[] portName = SerialPort.GetPortNames();

            for (int i = 0; i < portName.Length; i++)
            {
                COMPort.Items.Add(portName[i]);
            }
            // Picks the last listed port. With no ports, Count - 1 is -1, which leaves nothing
            // selected, so Disconnect_Click then asks the user to choose.
            COMPort.SelectedIndex = COMPort.Items.Count - 1;

            ToolTip t = new ToolTip();
            t.UseFading = true;
            t.UseAnimation = true;
            t.IsBalloon = true;
            t.ShowAlways = true;
            t.AutoPopDelay = 3000;
            t.InitialDelay = 500;
            t.ReshowDelay = 500;
            t.SetToolTip(this.b1_Write, "Click me to write to LPDDR SDRAM");
            t.SetToolTip(this.b1_Read, "Click me to read from LPDDR SDRAM");
            t.SetToolTip(this.Exit, "Click me to exit demo");
            t.SetToolTip(this.Disconnect, "Click me to connect/disconnect COM port");
            t.SetToolTip(this.COMPort, "Select the correct COM port");
            t.SetToolTip(this.b1_Data, "64-bit data in Hex format");
            t.SetToolTip(this.b1_Address, "32-bit address in Hex format");
            t.SetToolTip(this.burst, "16 beat burst");

            // Defaults are address 0 and a 16-digit data word, with single transfer chosen so the
            // first Read or Write moves 8 bytes.
            b1_Address.Text = "00000000";
            b1_Data.Text = "0123456789ABCDEF";
            single.Select();
            Disconnect.Text = "Connect";

            //get COM port name and description through WMI
            int i1 = 0;

            // Only non-null entries are stored, packed from slot 0, so the two arrays stay aligned
            // index by index for the lookup in Disconnect_Click.
            List<COMPortInfo> comPortInfos = COMPortInfo.GetCOMPortsInfo();
            foreach (var item in comPortInfos)
            {
                if (item != null)
                {
                    Array_COM_Description[i1] = item.Description;
                    Array_COM_Number[i1] = item.Name;
                    i1++;
                }
            }


            table.Columns.Add("SI.No", typeof(string));
            table.Columns.Add("Address", typeof(string));
            table.Columns.Add("Data", typeof(string));


            // 256 rows × 8 bytes = 2048 bytes, the size of one burst read.
            for (int i2 = 0; i2 < 256; i2++)
            {
                System.Data.DataRow r = table.NewRow();
                r["SI.No"] = "";
                r["Address"] = "";
                r["Data"] = "";
                table.Rows.Add(r);

            }

            // Widths fit the row number, an 8-digit address and a 16-digit data word.
            dataGridView1.DataSource = table;
            dataGridView1.Columns[0].Width = 40;
            dataGridView1.Columns[1].Width = 100;
            dataGridView1.Columns[2].Width = 170;
            dataGridView1.AllowUserToAddRows = false;

            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.HeaderCell.Style.Font = new Font("Arial", 11, FontStyle.Bold, GraphicsUnit.Pixel);
            }





           
        }

        /// <summary>
        /// Turns each pair of hex digits into one byte, keeping the text order, so "00001234" gives
        /// {0x00, 0x00, 0x12, 0x34}. Callers pass X8 or X16 text, so the length is even and the
        /// most significant byte goes first.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }





        /// <summary>
        /// If the port is still open on closing, the receive handler is detached before Close so no
        /// further DataReceived callback reaches the form.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);
                serialPort1.Close();
                serialPort1.Dispose();
            }
            
        }

        /// <summary>
        /// Releases the port if it is open, then ends the application.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
          
            
            if (serialPort1.IsOpen)
            {
                
                serialPort1.Dispose();
                serialPort1.Close();
            }
            Application.Exit();
        }

        /// <summary>
        /// Runs on a thread-pool thread whenever the port reports data. It drains every waiting
        /// byte into bBuffer and acts only when the count matches a full reply exactly: 9 bytes in
        /// single mode or 2050 bytes for a burst. Partial counts just wait for the next event.
        /// </summary>
        private void DataReceivedHandler(
                        object sender,
                        SerialDataReceivedEventArgs e)
        {
            while (serialPort1.BytesToRead > 0 )
            {
                bBuffer.Add((byte)serialPort1.ReadByte());
            }

            // A single reply is 9 bytes, of which ProcessBuffer shows bytes 1 to 8. The bytes are
            // copied and handed over through BeginInvoke because the controls belong to the UI
            // thread.
            if (bBuffer.Count == 9 && bBuffer != null && single.Checked)
            {
                int i;

                for (i = 0; i < 9; i++)
                {

                    bBufferbk.Add(bBuffer[i]);
                }
                // BeginInvoke queues the delegate and returns at once. bBuffer is cleared only
                // inside it, after ProcessBuffer has read the copy.
                this.BeginInvoke(new EventHandler(delegate
                {
                    ProcessBuffer(bBufferbk);
                    bBuffer.Clear();

                }));
                return;
            }

            // A burst reply is 2 leading bytes followed by 256 words of 8 bytes: 2 + 2048 = 2050.
            if (bBuffer.Count == 2050 && bBuffer != null)
            {
                int i;
                for (i = 0; i < 2050; i++)
                {

                    bBufferbk.Add(bBuffer[i]);
                }
                this.BeginInvoke(new EventHandler(delegate
                {
                    ProcessBuffer(bBufferbk);
                    bBuffer.Clear();

                }));

            }

        }

        /// <summary>
        /// Runs on the UI thread with the copied reply; the parameter shadows the field of the same
        /// name and here is bBufferbk. Single mode writes bytes 1 to 8, in received order, as 16
        /// hex digits into b1_Data. Burst mode fills all 256 grid rows, reversing each 8-byte word
        /// and pairing it with an address that steps by 8 from the typed start.
        /// </summary>
        private void ProcessBuffer(List<byte> bBuffer)
        {
            if (single.Checked)
            {
                byte[] bArray = bBuffer.ToArray();

                // BitConverter.ToString yields "AA-BB-..." with two digits per byte, so splitting
                // on '-' gives one element per byte. Element 0 is skipped.
                string hex = BitConverter.ToString(bArray);

                string[] distinctstring = hex.Split('-');

                string cstring = distinctstring[1] + distinctstring[2] + distinctstring[3] + distinctstring[4] + distinctstring[5] + distinctstring[6] +
                    distinctstring[7] + distinctstring[8];

                b1_Data.Text = cstring;
               
                
                
                b1_Read.Enabled = true;
                toolStripStatusLabel1.Text = "Read operation completed";
             
            }
            else
            {
                string[] hexValues = new string[256];
                int kvalue1 = 0;
                string[] AddValues = new string[256];
                // The start address is read back from the text box, which b1_Read_Click has
                // already rewritten in aligned X8 form.
                int address = int.Parse(b1_Address.Text, System.Globalization.NumberStyles.HexNumber);

                // k runs 2, 10, 18 … 2042, which is 256 steps of 8 that skip the two leading
                // bytes.
                for (int k = 2; k < 2050; k = k + 8)
                {

                    byte[] hBuffer = { bBuffer[k], bBuffer[k + 1], bBuffer[k + 2], bBuffer[k + 3], bBuffer[k + 4], bBuffer[k + 5], 
                                         bBuffer[k + 6], bBuffer[k + 7] };
                    string hexstring8 = BitConverter.ToString(hBuffer);
                    string[] distinctstring8 = hexstring8.Split('-');
                    // Bytes are joined last to first, so received 01 02 03 04 05 06 07 08 shows as
                    // 0807060504030201.
                    string cstring8 = distinctstring8[7] + distinctstring8[6] + distinctstring8[5] + distinctstring8[4] + distinctstring8[3] + distinctstring8[2] +
                        distinctstring8[1] + distinctstring8[0];

                    hexValues[kvalue1] = cstring8;
                    // For example, start 00000100 gives rows 00000100, 00000108, 00000110 and so
                    // on, up to 000008F8 for row 256.
                    AddValues[kvalue1] = (address.ToString("X8"));
                    kvalue1 = kvalue1 + 1;
                    address = address + 8;

                }
                for (int kvalue2 = 0; kvalue2 < 256; kvalue2++)
                {
                    // Column 0 holds the 1-based row number.
                    table.Rows[kvalue2][0] = kvalue2 + 1;
                    table.Rows[kvalue2][1] = AddValues[kvalue2];
                    table.Rows[kvalue2][2] = hexValues[kvalue2];

                }



            }
            // Empties bBufferbk through the parameter. Without this, the next reply would be
            // appended behind the old bytes and the fixed indexes above would read stale data.
            bBuffer.RemoveRange(0, bBuffer.Count);
            // Re-enables Read, which b1_Read_Click disabled while the reply was pending.
            b1_Read.Enabled = true;
            toolStripStatusLabel1.Text = "Read operation completed";

        }



        /// <summary>
        /// Toggles the connection. When connected, it detaches the receive handler, drops unread
        /// input and closes the port. Otherwise it refreshes the port list, applies 115200 baud 8N1
        /// with 5 s timeouts, and opens the selected port.
        /// </summary>
        private void Disconnect_Click(object sender, EventArgs e)
        {
            if (com_configured)
            {

                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);
                com_configured = false;
                serialPort1.DiscardInBuffer();
                serialPort1.Close();
                serialPort1.Dispose();
                MessageBox.Show("COM port disconnected", "Warning");
                Disconnect.Text = "Connect";
                toolStripStatusLabel1.Text = "COM Port Disconnected";
                return;

            }

            if (!com_configured)
            {
                // Adds ports that appeared since Form1_Load, and the Contains check keeps existing
                // entries from being listed twice.
                String[] portName = SerialPort.GetPortNames();
                for (int i = 0; i < portName.Length; i++)
                {
                    if (!COMPort.Items.Contains(portName[i]))
                    {
                        COMPort.Items.Add(portName[i]);
                    }
                }


                if (COMPort.SelectedItem == null)
                {
                    MessageBox.Show("Select the correct COM port", "Error!");
                    return;
                }

                int baudrate = 115200;
                serialPort1.PortName = COMPort.SelectedItem.ToString();
                serialPort1.BaudRate = baudrate;
                serialPort1.DataBits = 8;
                serialPort1.Parity = Parity.None;
                serialPort1.StopBits = StopBits.One;
                // These timeouts bound each synchronous handshake Read and Write in b1_Write_Click
                // and b1_Read_Click. Past them a TimeoutException is raised and caught there.
                serialPort1.ReadTimeout = 5000;
                serialPort1.WriteTimeout = 5000;

                //COM Port Name
                int i1 = 0;
                // Walks the parallel arrays. Unfilled slots are null and never match, and if a
                // name appears more than once the last match wins.
                foreach (var item in Array_COM_Number)
                {
                    if (item == COMPort.SelectedItem.ToString()) COM_Description = Array_COM_Description[i1];
                    i1 = i1 + 1;
                }


                // On failure com_configured stays false, so the next click tries to connect again.
                try { serialPort1.Open(); toolStripStatusLabel1.Text = "Connected : " + COM_Description + " - " + baudrate; }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " Not able to access COM port. Reconnect the board and restart GUI", "Error!");
                    serialPort1.Close();
                    serialPort1.Dispose();
                    return;
                }
                com_configured = true;
                Disconnect.Text = "Disconnect";


            }



        }

        /// <summary>
        /// Write handshake: send 0x31 (single) or 0x33 (burst), wait for 'a', send 4 address bytes,
        /// wait for 'd', then send 8 data bytes. Each step returns early on a timeout or a wrong
        /// reply byte.
        /// </summary>
        private void b1_Write_Click(object sender, EventArgs e)
        {
            byte[] readBytes = new byte[1];
            byte[] readBytes2 = new byte[1];

            if (!com_configured)
            {
               MyMessageBox.ShowBox("              To write to LPDDR SDRAM, please configure the followings.\n\r\n                   1. Select the COM port and Click on the ‘Connect’ button\r\n                   2. Enter 32-bit address and 64-bit data  in hex format\r\n                   3. Click on the 'Write' button", "Accessing LPDDR SDRAM");
              return;
            }

            // Detached so the one-byte handshake replies reach the synchronous Read calls below
            // instead of being drained by DataReceivedHandler.
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);

            bool isChecked = single.Checked;
            // Address_validation may rewrite b1_Address.Text to an aligned value, so the text is
            // parsed only afterwards and the aligned address is what gets sent.
            int Add_val = Address_validation(b1_Address.Text, isChecked);
            if (Add_val == 1) return;

            int data_val = Data_validation(b1_Data.Text);
            if (data_val == 1) return;

            int address = int.Parse(b1_Address.Text, System.Globalization.NumberStyles.HexNumber);
            // X8 pads short input to 8 digits so StringToByteArray yields exactly 4 bytes. Typed
            // "1A" is first aligned by Address_validation to 00000018 and is sent as 00 00 00 18.
            b1_Address.Text = address.ToString("X8");
            byte[] addressBytes = StringToByteArray(b1_Address.Text);

            // Hex parsing into long accepts all 16 digits, including a top digit of 8 to F. X16
            // then pads short input, so "ABC" becomes 0000000000000ABC and 8 bytes are always
            // produced.
            long data = long.Parse(b1_Data.Text, System.Globalization.NumberStyles.HexNumber);
            b1_Data.Text = data.ToString("X16");

            byte[] dataBytes = StringToByteArray(b1_Data.Text);

            // Drops any leftover input so the next Read sees only the board's answer to this
            // command.
            serialPort1.DiscardInBuffer();

            if (single.Checked)
            {
                try { serialPort1.Write(new byte[] { 0x31 }, 0, 1); }
                catch (TimeoutException ex)
                { MessageBox.Show(ex.Message, " Write Error!"); return; }
               
            }
            else
            {
                try { serialPort1.Write(new byte[] { 0x33 }, 0, 1); }
                catch (TimeoutException ex)
                { MessageBox.Show(ex.Message, " Write Error!"); return; }
            }

            try
            {
                int r = serialPort1.Read(readBytes, 0, 1);

                if (r != 1) { 
                    return; }
                // continue processing the data which has been read


            }
            catch (TimeoutException ex)
            {
                MessageBox.Show(ex.Message, "Read Error!");
                   return ;
            }

            string message = System.Text.Encoding.ASCII.GetString(readBytes);

            // The board must answer with ASCII 'a' before it takes the address.
            if (message != "a")
            {
                MessageBox.Show("Wrong address request received !\nPlease try again or restart the board and invoke the application again", "Address Request", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try { serialPort1.Write(addressBytes, 0, 4); }
            catch (TimeoutException ex)
            { MessageBox.Show(ex.Message, " Write Error!"); return; }
            try
            {
                int r2 = serialPort1.Read(readBytes2, 0, 1);

                if (r2 != 1) {  return; }
                // continue processing the data which has been read


            }
            catch (TimeoutException ex)
            {
                MessageBox.Show(ex.Message, "Read Error!");
                  return;
            }

            string message2 = System.Text.Encoding.ASCII.GetString(readBytes2);

            // 'd' means the board is ready for the 8 data bytes.
            if (message2 != "d")
            {
                MessageBox.Show("Wrong data request received !\nPlease try again or restart the board and invoke the application again", "Data Request", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // The same 8 bytes are sent in both single and burst mode.
            try { serialPort1.Write(dataBytes, 0, 8); }
            catch (TimeoutException ex)
            { MessageBox.Show(ex.Message, " Write Error!"); return; }
            
            toolStripStatusLabel1.Text = "Write operation completed";

        }

        /// <summary>
        /// Returns 1 after showing a message if the address is unusable, and 0 otherwise. The
        /// checks run in this order: empty, more than 8 digits, non-hex, the burst 4 KB rule, then
        /// the range for the mode. An address whose last hex digit is not 0 or 8 is rounded down to
        /// an 8-byte boundary and written back to b1_Address, which callers read afterwards.
        /// </summary>
        private int Address_validation(string Addr, bool isChecked)
        {


            if (string.IsNullOrEmpty(Addr))
            {
                MessageBox.Show("Address should not be empty\nPlease enter 8-digit Hexadecimal value as address\nLPDDR SDRAM -> 00000000 - 03FFFFFF", "LPDDR SDRAM Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }

            if (Addr.Length > 8)
            {
                MessageBox.Show("Number of digits is more than 8\nPlease enter 8-digit Hexadecimal value as address", "LPDDR SDRAM Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }

            // Shorter input is accepted as long as it is hex. Later parsing treats it as the low
            // digits, so "1A" becomes 0000001A.
            if (Addr.Length < 8 || HexValidation(Addr) == 1)
            {
                if (HexValidation(Addr) == 1)
                {
                    MessageBox.Show("Wrong Hexadecimal value !\nPlease enter 8-digit Hexadecimal value as address", "LPDDR SDRAM Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }

            }

            //Burst transfer constraint
            if (burst.Checked)
            {
                uint startAddress = uint.Parse(Addr, System.Globalization.NumberStyles.HexNumber);

                // check if bit 12 of the start address differs from bit 12 of start address + 2048
                uint endAddress = startAddress + 2048; //0x800 = 0000 1000 0000 0000
                // Compares bit 12 of start and start + 2048. For example, 0x00000900 + 0x800 =
                // 0x00001100, where bit 12 goes from 0 to 1, so it is rejected. 0x00000000 + 0x800
                // = 0x00000800 keeps both at 0, so it is accepted. The test uses the address
                // before rounding.
                if (((((endAddress >> 12) & 0x01) ^ (startAddress >> 12) & 0x01)) == 1)
                {
                    MessageBox.Show("Provided address is crossing 4KB boundary for 2048 Bytes transfer !\n"
                    , "LPDDR SDRAM Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
            }


            string alignedAddress;
            string typedAddress;
            UInt32 address = uint.Parse(Addr, System.Globalization.NumberStyles.HexNumber);

            char[] addressDigits = address.ToString("X8").ToCharArray();
            // Convert.ToInt32 on a char gives its code: '0' is 48, '8' is 56, '9' is 57, and 'A'
            // to 'F' are 65 to 70, since X8 output is uppercase.
            int lastDigit = Convert.ToInt32(addressDigits[7]);

            typedAddress = new String(addressDigits);


            if (isChecked)
                // 64 bit Single Transfer - Double Words 
                //          0 & 8 - Allowed LSB of Hex value ( addressDigits[7])
            {

                // 0x03FFFFF8 is the last 8-byte-aligned start whose word ends at 0x03FFFFFF.
                if (address > 0x03FFFFF8)
                {
                    MessageBox.Show("LPDDR SDRAM address range should be 00000000 - 03FFFFF8", "LPDDR SDRAM Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }


                // Codes 49 to 55 are '1' to '7' and round down to '0', so 00000013 becomes
                // 00000010.
                if (lastDigit > 48 && lastDigit < 56)// i.e between 0 and 8 
                {
                    addressDigits[7] = '0';
                    alignedAddress = new String(addressDigits);
                    b1_Address.Text = alignedAddress;
                    MessageBox.Show("LPDDR SDRAM start address 0x" + typedAddress + " is not 64-bit aligned\n" +
                        "Writing to 64-bit aligned start address 0x" + alignedAddress, "LPDDR SDRAM Address", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                // Codes 57 to 70 cover '9' and 'A' to 'F' and round down to '8', so 0000001F
                // becomes 00000018. The characters with codes between these never occur in X8
                // output.
                if (lastDigit > 56 && lastDigit < 71)
                {

                    addressDigits[7] = '8';
                    alignedAddress = new String(addressDigits);
                    b1_Address.Text = alignedAddress;
                    MessageBox.Show("LPDDR SDRAM start address 0x" + typedAddress + " is not 64-bit aligned\n" +
                        "Writing to 64-bit aligned start address 0x" + alignedAddress, "LPDDR SDRAM Address", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
            else

            {
                // Burst starts are capped at 0x03FFF7F8, and then the same last-digit rounding as
                // in single mode follows.
                if (address > 0x03FFF7F8)
                {
                    MessageBox.Show("LPDDR SDRAM address for burst transfer should satisfy the following criteria: \nAddress + 2048 < 03FFF7F8 ",
                        "LPDDR SDRAM Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
                if (lastDigit > 48 && lastDigit < 56)
                {

                    addressDigits[7] = '0';
                    alignedAddress = new String(addressDigits);
                    b1_Address.Text = alignedAddress;
                    MessageBox.Show("LPDDR SDRAM start address 0x" + typedAddress + " is not 64-bit aligned\n" +
                        "Writing to 64-bit aligned start address 0x" + alignedAddress, "LPDDR SDRAM Address", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                if (lastDigit > 56 && lastDigit < 71)
                {

                    addressDigits[7] = '8';
                    alignedAddress = new String(addressDigits);
                    b1_Address.Text = alignedAddress;
                    MessageBox.Show("LPDDR SDRAM start address 0x" + typedAddress + " is not 64-bit aligned\n" +
                        "Writing to 64-bit aligned start address 0x" + alignedAddress, "LPDDR SDRAM Address", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }

            return 0;
        }


        /// <summary>
        /// Returns 1 at the first character outside 0-9, a-f and A-F, and 0 otherwise. An empty
        /// string returns 0, so callers check emptiness separately.
        /// </summary>
        private int HexValidation(string text)
        {
            int j;
            for (j = 0; j < text.Length; j++)
            {
                char c1 = text[j];
                if (!(Char.IsDigit(c1))
                     && ((c1 < 'a' || c1 > 'f') && (c1 < 'A' || c1 > 'F')))
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same 1/0 convention as Address_validation. Empty input, more than 16 digits, or
        /// a non-hex character each show a message and return 1. Shorter values pass and are
        /// zero-padded to 16 digits by b1_Write_Click.
        /// </summary>
        private int Data_validation(string DataV)
        {
            if (string.IsNullOrEmpty(DataV))
            {
                MessageBox.Show("Data should not be empty\nPlease enter 16-digit Hexadecimal value as data", "LPDDR SDRAM Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;

            }

            if (DataV.Length > 16)
            {
                MessageBox.Show("Number of digits is more than 16\nPlease enter 16-digit Hexadecimal value as data", "LPDDR SDRAM Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }

            if (HexValidation(DataV) == 1)
            {
                MessageBox.Show("Wrong Hexadecimal value !\nPlease enter 16-digit Hexadecimal value as data", "LPDDR SDRAM Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }


            return 0;

        }

        /// <summary>
        /// Read handshake: send 0x32 (single) or 0x34 (burst), wait synchronously for 'a', then
        /// attach DataReceivedHandler and send the 4 address bytes. The data reply is handled
        /// asynchronously and ends in ProcessBuffer.
        /// </summary>
        private void b1_Read_Click(object sender, EventArgs e)
        {
            byte[] readBytes = new byte[1];

            if (!com_configured)
            {
                MyMessageBox.ShowBox("              To read from LPDDR SDRAM, please configure the followings.\n\r\n                   1. Select the COM port and Click on the ‘Connect’ button\r\n                   2. Enter 32-bit address in hex format\r\n                   3. Click on the 'Read' button", "Accessing LPDDR SDRAM");
                return;
            }

            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);

            bool isChecked = single.Checked;
            int Add_val = Address_validation(b1_Address.Text, isChecked);
            if (Add_val == 1) return;



            int address = int.Parse(b1_Address.Text, System.Globalization.NumberStyles.HexNumber);
            b1_Address.Text = address.ToString("X8");
            byte[] addressBytes = StringToByteArray( b1_Address.Text);

            serialPort1.DiscardInBuffer();
            // Clearing bBuffer makes the handler count from zero toward 9 or 2050 bytes.
            bBuffer.Clear();
            if (single.Checked)
            {
                try { serialPort1.Write(new byte[] { 0x32 }, 0, 1); }
                catch (TimeoutException ex)
                { MessageBox.Show(ex.Message, " Write Error!"); return; }
               
            }
            else
            {
                try { serialPort1.Write(new byte[] { 0x34 }, 0, 1); }
                catch (TimeoutException ex)
                { MessageBox.Show(ex.Message, " Write Error!"); return; }
            }
            try
            {
                int r = serialPort1.Read(readBytes, 0, 1);

                if (r != 1) { 

                    return; }
                // continue processing the data which has been read


            }
            catch (TimeoutException ex)
            {
                MessageBox.Show(ex.Message, "Read Error!");
                   return ;
            }

            string message4 = System.Text.Encoding.ASCII.GetString(readBytes);

            if (message4 != "a")
            {
                MessageBox.Show("Wrong address request received !\nPlease try again or restart the board and invoke the application again", "Address Request", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Attached only after the 'a' byte has been read, so that byte is not taken by the
            // handler, and before the address is written, so the handler is in place when the
            // board replies.
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
            try { serialPort1.Write(addressBytes, 0, 4); }
            catch (TimeoutException ex)
            { MessageBox.Show(ex.Message, " Write Error!"); return; }
            // ProcessBuffer re-enables the button once a complete reply has been shown.
            b1_Read.Enabled = false;

            


        }

        /// <summary>
        /// The two small C buttons clear the address and data boxes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            b1_Address.Clear();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            b1_Data.Clear();
        }

        private void b1_Address_TextChanged(object sender, EventArgs e)
        {

        }

        private void burst_CheckedChanged(object sender, EventArgs e)
        {

        }
    
    
    
    /// <summary>
    /// One serial port found through WMI. Name is a port name such as COM3, Description is the full
    /// device caption, and NoOfCOM is its 1-based position among the ports found.
    /// </summary>
    public class COMPortInfo{
        public string Name{get;set;}
        public string Description { get; set; }
        public int NoOfCOM { get; set; }

        /// <summary>
        /// Queries Win32_PnPEntity for devices with ConfigManagerErrorCode = 0 and keeps those
        /// whose Caption contains "(COM". With none found, it shows a message and calls
        /// Application.Exit, then still returns the empty list.
        /// </summary>
        public static List<COMPortInfo> GetCOMPortsInfo()
        {
            //creating the list to hold the COM port “SerialPort” information
             List<COMPortInfo> com_info_list = new List<COMPortInfo>();
             ConnectionOptions options = ProcessConnection.ProcessConnectionOptions();
             ManagementScope connectionScope = ProcessConnection.ConnectionScope(Environment.MachineName, options,
                 @"\root\CIMV2");
             //Querying all CIM Win32_PnPEntity Objects without configuration errors
             ObjectQuery objectQuery = new ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");

            string caption=null;
            int i=0;
             using (var comPortSearcher = new ManagementObjectSearcher(connectionScope, objectQuery))
             {
                 foreach (ManagementObject item in comPortSearcher.Get())
                 {
                    if (item != null)
                    {
                        object captionObject = item["Caption"];
                        if (captionObject != null)
                        {
                            caption = captionObject.ToString();
                            if (caption.Contains("(COM"))
                            {
                                 i=i+1;
                      
                                COMPortInfo comPortInfo = new COMPortInfo();
                                // Takes the text from the last "(COM" and strips the parentheses,
                                // so "USB Serial Port (COM3)" gives "COM3".
                                comPortInfo.Name = caption.Substring(caption.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty);
                                comPortInfo.Description = caption;

                                comPortInfo.NoOfCOM = i;
                               
                                com_info_list.Add(comPortInfo);
                               
                            }
                        }
                    }

                        
                 }

                 if (i == 0)
                 {
                     MessageBox.Show("No COM Port found !\nPlease reconnect SmartFusion2 Evaluation kit Board", "COM Port Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     Application.Exit();
                 }
                    
             }

             return com_info_list;
        }
        

    }

  
    /// <summary>
    /// Helpers that build WMI connection settings and a connected scope for GetCOMPortsInfo.
    /// </summary>
    internal class ProcessConnection
    {
        public static ConnectionOptions ProcessConnectionOptions()
        {
            ConnectionOptions options = new ConnectionOptions();
            // Impersonate runs the WMI query under the calling user's identity.
            options.Impersonation = ImpersonationLevel.Impersonate;
            options.Authentication = AuthenticationLevel.Default;
            options.EnablePrivileges = true;
            return options;
        }
        public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
        {
            ManagementScope connectScope = new ManagementScope();
            // Builds a path such as \\MACHINE\root\CIMV2. Connect is called here, so a failure to
            // reach WMI surfaces in this method rather than when the query runs.
            connectScope.Path = new ManagementPath(@"\\" + machineName + path);
            connectScope.Options = options;
            connectScope.Connect();
            return connectScope;
        }
    }
    }
}

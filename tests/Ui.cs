/*
 * Test helper that presses Form1's buttons and fills its boxes by control name, reads back text
 * and the status strip, and waits for reads to finish. The assembly attribute below runs tests one
 * at a time, because the board allows one open port and Click looks at every open form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using LPDDR;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LPDDR.Tests
{
    // Drives Form1 as Program creates it. Message boxes opened by a click are closed by a timer
    // that ticks inside their modal loop; their titles are kept in Boxes.
    sealed class Ui : IDisposable
    {
        public readonly Form1 Form = new Form1();
        public readonly List<string> Boxes = new List<string>();

        public Ui()
        {
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control
        {
            // Find searches nested controls too, and Single throws unless exactly one control has
            // the name.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text(string name) { return Get<Control>(name).Text; }

        public void Type(string name, string text) { Get<Control>(name).Text = text; }

        public string Status
        {
            get { return Get<StatusStrip>("statusStrip1").Items[0].Text; }
            set { Get<StatusStrip>("statusStrip1").Items[0].Text = value; }
        }

        public void Click(string button)
        {
            // A Windows Forms timer ticks on the UI thread, so it still fires while a modal box
            // runs its own message loop inside PerformClick. The timer is disposed once the click
            // returns.
            using (Timer closer = new Timer { Interval = 50 })
            {
                closer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Form1 and the splash form are skipped, and every other open form is
                        // counted as a box.
                        if (box is Form1 || box is Form2) continue;
                        Boxes.Add(box.Text);
                        box.Close();
                    }
                };
                closer.Start();
                Get<Button>(button).PerformClick();
            }
        }

        public void Write(string address, string data)
        {
            Type("b1_Address", address);
            Type("b1_Data", data);
            // Blanking the status lets a test tell a refused write from a completed one.
            Status = "";
            Click("b1_Write");
        }

        // A read completes through DataReceived, which re-enables Read.
        public void Read(string address)
        {
            Type("b1_Address", address);
            // Emptying the data box first keeps an old value from passing as the read's result.
            Type("b1_Data", "");
            Status = "";
            Click("b1_Read");
            Stopwatch clock = Stopwatch.StartNew();
            while (!Get<Button>("b1_Read").Enabled && clock.ElapsedMilliseconds < 10000) Application.DoEvents();
            Assert.True(Get<Button>("b1_Read").Enabled, "the read did not complete");
        }

        public void Dispose()
        {
            // Closing a shown modeless form disposes it, so if a test already closed the form
            // there is nothing left to do.
            if (Form.IsDisposed) return;
            Form.Close();
            Form.Dispose();
        }
    }
}

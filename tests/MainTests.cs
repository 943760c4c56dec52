/*
 * Exercises the main window end to end by feeding it the protocol lines a simulator sends, either
 * straight into message_receive or through the TCP listener, and checking the boxes, model tabs
 * and replay counter they drive. The lines come in a set order: the tree structure, then the
 * variable list, then processor and model messages, each ended by a comma. Refused lines are
 * checked through the message boxes they raise, which CloseMessageBoxes collects by text into a
 * list. The last test checks that closing a child window only hides it, so the main window's
 * buttons can show it again.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using DEVS_DD;
using Xunit;

namespace DEVS_DD.Tests
{
    public class MainTests : UiTest
    {
        /// <summary>
        /// A processor state message for GENR whose sigma and phase become the box text "state s =
        /// (10 active)".
        /// </summary>
        private const string Processor = "pprocessor&name=GENR,message=state,sigma=10,phase=active,saying=job_1,";
        /// <summary>
        /// A model message for GENR: sigma 10.000 is shown on the tab as "10.00", and int_arr_time,
        /// not sigma or phase, fills the first extra variable label LB_VAR[0].
        /// </summary>
        private const string Model = "mname=GENR,message=out,port_name=OUT,port_value=job_1,sigma=10.000,phase=active,int_arr_time=10,";

        /// <summary>
        /// Shared checks for the state left by Structure, Variables, Processor and Model: box
        /// positions, the message text and green highlight of GENR's box (index 4), and the
        /// selected GENR tab.
        /// </summary>
        private void AssertShown()
        {
            Assert.Equal(new Point(10, 10), Box(0).Location);
            Assert.Equal(new Point(270, 75), Box(3).Location);
            Assert.Equal(new Point(400, 95), Box(4).Location);
            Assert.StartsWith("state s = (10 active)", Box(4).TB_MESSAGE.Text);
            Assert.Equal(Color.LightGreen, Box(4).GB_CRD.BackColor);

            Assert.Equal("GENR", main.MODEL_FORM.tabControl1.SelectedTab.Text);
            Assert.Equal("job_1", Label(Tab(4), "LB_OUTPORT"));
            Assert.Equal("10.00", Label(Tab(4), "LB_SIGMA"));
            Assert.Equal("active", Label(Tab(4), "LB_PHASE"));
            Assert.Equal("10", Tab(4).LB_VAR[0].Text);

            // Only the processor and model lines count as replay steps, so the counter reads 2.
            Assert.Equal("2", main.REPLAY_FORM.numBox.Text);
        }

        [Fact]
        public void Received_lines_reach_the_windows()
        {
            foreach (string message in new[] { Structure, Variables, Processor, Model }) main.message_receive(message);

            AssertShown();
        }

        [Fact]
        public void Lines_sent_to_the_listener_are_handled_alike()
        {
            main.Show();
            List<string> shown = new List<string>();
            using (TcpClient simulator = new TcpClient("127.0.0.1", 9000)) // the Port setting's default
            using (StreamWriter writer = new StreamWriter(simulator.GetStream()))
            {
                // Each line gets a newline terminator so the listener can split the stream into
                // separate messages.
                foreach (string message in new[] { Structure, Variables, Processor, Model }) writer.Write(message + "\n");
            }
            // Disposing the writer and client closes the connection; the window is pumped until a
            // message box appears, and ModelRunCompleted is the only one expected, so the end of
            // the stream is reported as the end of the run.
            CloseMessageBoxes(shown, () => Pump(() => shown.Count > 0));

            AssertShown();
            Assert.Equal(new[] { MESSAGE.ModelRunCompleted }, shown);
        }

        [Fact]
        public void A_box_repainted_in_part_keeps_its_frame_on_its_bounds()
        {
            foreach (string message in new[] { Structure, Variables, Model }) main.message_receive(message);

            foreach (Control box in new[] { Field<Control>(Tab(4), "GB_SIGMA"), Field<Control>(Tab(4), "GB_OUTPORT") })
            {
                // A 20-pixel strip across the middle of the box is repainted alone; if the frame
                // were drawn around the clip rectangle instead of the box bounds, its top and
                // bottom edges would run through the strip and fail the inner loop.
                Rectangle strip = new Rectangle(0, box.Height / 2, box.Width, 20);
                using (Bitmap bitmap = new Bitmap(box.Width, box.Height))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.SetClip(strip);
                    Raise(box, "OnPaint", new PaintEventArgs(graphics, strip));
                    // The left side of the frame crosses the strip, and no other part of it does.
                    Color frame = bitmap.GetPixel(0, strip.Y + 15);
                    // An alpha of 0 would mean nothing was drawn at x = 0, so the colour taken
                    // there must be opaque to serve as the frame colour.
                    Assert.NotEqual(0, frame.A);
                    for (int y = strip.Top; y < strip.Bottom; y++)
                    {
                        for (int x = 10; x < box.Width - 10; x++) Assert.NotEqual(frame, bitmap.GetPixel(x, y));
                    }
                }
            }
        }

        [Fact]
        public void Lines_that_name_no_node_or_no_kind_are_refused()
        {
            main.message_receive(Structure);
            List<string> shown = new List<string>();

            CloseMessageBoxes(shown, () =>
            {
                // A processor line and a model line naming an unknown node each raise ERR001;
                // "2|GENR" has a kind prefix other than the 0 and 1 used by structure and variable
                // lines, and raises ERR010.
                main.message_receive("pprocessor&name=NOBODY,message=*,");
                main.message_receive("mname=NOBODY,sigma=1,");
                main.message_receive("2|GENR");
            });

            Assert.Equal(new[] { MESSAGE.ERR001, MESSAGE.ERR001, MESSAGE.ERR010 }, shown);
            // None of the refused lines advances the replay counter.
            Assert.Equal("0", main.REPLAY_FORM.numBox.Text);
        }

        [Fact]
        public void Closed_windows_come_back_from_the_main_window()
        {
            main.Show();
            Form[] windows = { main.GB_FORM, main.MODEL_FORM, main.REPLAY_FORM, main.STATE_FORM };
            string[] buttons = { "Simulator", "Model", "Replay", "State Variables" };

            for (int i = 0; i < windows.Length; i++)
            {
                // Each button is found by its caption; the first click shows the window, so Close
                // acts on a visible form and the second click must bring the same instance back.
                Button button = main.Controls.OfType<Button>().Single(x => x.Text == buttons[i]);
                button.PerformClick();
                windows[i].Close();
                Assert.False(windows[i].Visible);
                button.PerformClick();
                Assert.True(windows[i].Visible);
            }
        }
    }
}

/*
 * Checks the replay window's stepping and file loading against the main window's boxes and model
 * tabs. A run is built either from messages fed to message_receive or from lines queued on
 * F_MAIN.messageQ and loaded through the trigger_load button, and numBox counts the simulation
 * messages applied so far. Stepping back undoes one message at a time: a processor message only
 * changes the box, and a model message only changes the tab. Loading replaces the whole tree,
 * while a cancelled load leaves the current run as it was.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DEVS_DD;
using Xunit;

namespace DEVS_DD.Tests
{
    public class ReplayTests : UiTest
    {
        private const string Processor1 = "pprocessor&name=GENR,message=state,sigma=10,phase=active,saying=job_1,";
        private const string Model1 = "mname=GENR,sigma=10,phase=active,";
        private const string Processor2 = "pprocessor&name=GENR,message=state,sigma=7,phase=passive,saying=job_2,";
        private const string Model2 = "mname=GENR,sigma=7,phase=passive,";

        [Fact]
        public void Back_then_forward_puts_box_and_tab_back_and_forward()
        {
            foreach (string message in new[] { Structure, Variables, Processor1, Model1, Processor2, Model2 }) main.message_receive(message);
            F_REPLAY replay = main.REPLAY_FORM;

            // Six lines give four steps, so numBox starts at 4; the first step back undoes Model2
            // and restores sigma 10 on the tab while the box still shows Processor2's state, and
            // the second step undoes Processor2.
            replay.previousmsg_button.PerformClick();
            Assert.Equal("10", Label(Tab(4), "LB_SIGMA"));
            Assert.StartsWith("state s = (7 passive)", Box(4).TB_MESSAGE.Text);
            replay.previousmsg_button.PerformClick();
            Assert.StartsWith("state s = (10 active)", Box(4).TB_MESSAGE.Text);
            Assert.Equal("2", replay.numBox.Text);

            // Two steps forward reapply Processor2 and then Model2, returning to step 4.
            replay.nextmsg_button.PerformClick();
            replay.nextmsg_button.PerformClick();
            Assert.StartsWith("state s = (7 passive)", Box(4).TB_MESSAGE.Text);
            Assert.Equal("7", Label(Tab(4), "LB_SIGMA"));
            Assert.Equal("4", replay.numBox.Text);

            // A key that steps nowhere leaves the arrow keys working.
            TextBox keys = Field<TextBox>(replay, "keyboard_event");
            // From step 4, Left must still step back to 3 after Keys.A has gone through the same
            // handler.
            Raise(keys, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.A));
            Raise(keys, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Left));
            Assert.Equal("3", replay.numBox.Text);

            // A jump to 0 or to nothing goes nowhere.
            foreach (string jump in new[] { "0", "" })
            {
                // Return in numBox jumps to the typed step; at step 3 Model1 is the latest model
                // message, so sigma still reading 10 shows that neither entry moved the run.
                replay.numBox.Text = jump;
                Raise(replay.numBox, "OnKeyDown", new KeyEventArgs(Keys.Return));
            }
            Assert.Equal("10", Label(Tab(4), "LB_SIGMA"));
        }

        [Fact]
        public void A_loaded_file_rebuilds_the_run()
        {
            // The lines as Save writes them: each message less its last character.
            foreach (string line in new[] { "[Model Structure]", "0=" + Structure, "0=" + Variables, "[Simulation Message]",
                                            "1=" + Processor1.TrimEnd(','), "2=" + Model1.TrimEnd(',') })
            {
                // Each line is queued as if read from a saved file; section headers separate the
                // structure lines, prefixed 0=, from the numbered simulation messages.
                F_MAIN.messageQ.Enqueue(line);
            }

            // Loading rebuilds the tree, the variable list and both messages, which leaves numBox
            // at 2.
            main.REPLAY_FORM.trigger_load.PerformClick();

            Assert.Equal(new Point(400, 95), Box(4).Location);
            Assert.StartsWith("state s = (10 active)", Box(4).TB_MESSAGE.Text);
            Assert.Equal("10", Label(Tab(4), "LB_SIGMA"));
            // The node name comes first, followed by its variable names, each kept with a trailing
            // space.
            Assert.Equal(new List<string> { "GENR", "sigma ", "phase ", "int_arr_time " }, F_STATE.FindStatusList("GENR"));
            Assert.Equal("2", main.REPLAY_FORM.numBox.Text);

            // Before the first model message the tab has no sigma, so stepping back to step 1
            // clears the label.
            main.REPLAY_FORM.previousmsg_button.PerformClick();
            Assert.Equal("", Label(Tab(4), "LB_SIGMA"));
        }

        [Fact]
        public void Loading_a_file_replaces_the_run_and_cancelling_keeps_it()
        {
            foreach (string message in new[] { Structure, Variables, Processor1, Model1 }) main.message_receive(message);
            F_REPLAY replay = main.REPLAY_FORM;

            // With no file chosen, the run's two steps remain, so one step back leaves numBox at
            // 1.
            Load(null);
            replay.previousmsg_button.PerformClick();
            Assert.Equal("1", replay.numBox.Text);

            // A smaller tree than the run's.
            string file = Path.GetTempFileName();
            // This tree has only R:EF_A, EF_A, EF and GENR, and its single message is Model2 with
            // sigma 7.
            File.WriteAllLines(file, new[] { "[Model Structure]", "0=0|CM,R:EF_A,EF_A,1,|CM,EF_A,EF,2,|AM,EF,GENR,3,|", "0=1|GENR:sigma GENR:int_arr_time ",
                                             "[Simulation Message]", "1=" + Model2.TrimEnd(',') });
            try
            {
                Load(file);
            }
            finally
            {
                File.Delete(file);
            }

            // The old tabs and boxes are removed rather than kept: three tabs, four boxes, and
            // GENR is now at tab index 3.
            Assert.Equal(new List<string> { "EF_A", "EF", "GENR" }, TabNames());
            Assert.Equal(4, ((Control)Box(0)).Parent.Controls.Count);
            Assert.Equal("7", Label(Tab(3), "LB_SIGMA"));
            Assert.Equal("1", replay.numBox.Text);
            replay.previousmsg_button.PerformClick();
            // Stepping back from the only message leaves no sigma to show.
            Assert.Equal("", Label(Tab(3), "LB_SIGMA"));
        }
    }
}

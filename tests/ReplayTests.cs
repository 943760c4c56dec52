using System.Collections.Generic;
using System.Drawing;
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

            replay.previousmsg_button.PerformClick();
            Assert.Equal("10", Label(Tab(4), "LB_SIGMA"));
            Assert.StartsWith("state s = (7 passive)", Box(4).TB_MESSAGE.Text);
            replay.previousmsg_button.PerformClick();
            Assert.StartsWith("state s = (10 active)", Box(4).TB_MESSAGE.Text);
            Assert.Equal("2", replay.numBox.Text);

            replay.nextmsg_button.PerformClick();
            replay.nextmsg_button.PerformClick();
            Assert.StartsWith("state s = (7 passive)", Box(4).TB_MESSAGE.Text);
            Assert.Equal("7", Label(Tab(4), "LB_SIGMA"));
            Assert.Equal("4", replay.numBox.Text);
        }

        [Fact]
        public void A_loaded_file_rebuilds_the_run()
        {
            // The lines as Save writes them: each message less its last character.
            foreach (string line in new[] { "[Model Structure]", "0=" + Structure, "0=" + Variables, "[Simulation Message]",
                                            "1=" + Processor1.TrimEnd(','), "2=" + Model1.TrimEnd(',') })
            {
                F_MAIN.messageQ.Enqueue(line);
            }

            main.REPLAY_FORM.trigger_load.PerformClick();

            Assert.Equal(new Point(400, 95), Box(4).Location);
            Assert.StartsWith("state s = (10 active)", Box(4).TB_MESSAGE.Text);
            Assert.Equal("10", Label(Tab(4), "LB_SIGMA"));
            Assert.Equal(new List<string> { "GENR", "sigma ", "phase ", "int_arr_time " }, F_STATE.FindStatusList("GENR"));
            Assert.Equal("2", main.REPLAY_FORM.numBox.Text);

            main.REPLAY_FORM.previousmsg_button.PerformClick();
            Assert.Equal("", Label(Tab(4), "LB_SIGMA"));
        }
    }
}

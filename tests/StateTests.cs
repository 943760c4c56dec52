/*
 * Checks that unticking variables in the state window's list and pressing Apply hides their boxes
 * on GENR's tab, and that ticking them again and applying shows them. List items are named
 * model:variable, and int_arr_time maps to the first extra variable box, GB_VAR[0].
 */
using System.Windows.Forms;
using DEVS_DD;
using Xunit;

namespace DEVS_DD.Tests
{
    public class StateTests : UiTest
    {
        [Fact]
        public void Unticked_variables_are_hidden_and_ticked_ones_shown()
        {
            foreach (string message in new[] { Structure, Variables, "mname=GENR,sigma=10,phase=active,int_arr_time=3," }) main.message_receive(message);
            F_STATE state = main.STATE_FORM;
            state.Show();
            Control[] boxes = { Field<Control>(Tab(4), "GB_SIGMA"), Field<Control>(Tab(4), "GB_PHASE"), Tab(4).GB_VAR[0] };
            string[] items = { "GENR:sigma", "GENR:phase", "GENR:int_arr_time" };

            foreach (string item in items) state.CLB_STATE.SetItemChecked(state.CLB_STATE.Items.IndexOf(item), false);
            state.BT_APPLY.PerformClick();
            foreach (Control box in boxes) Assert.False(box.Visible);

            foreach (string item in items) state.CLB_STATE.SetItemChecked(state.CLB_STATE.Items.IndexOf(item), true);
            state.BT_APPLY.PerformClick();
            foreach (Control box in boxes) Assert.True(box.Visible);
        }
    }
}

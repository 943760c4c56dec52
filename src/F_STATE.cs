using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DEVS_DD
{
    /// <summary>
    /// Lists every model:variable of state_var with a check box. Apply keeps the ticked entries
    /// of each model in checked_state_var and shows only those on the model's tab.
    /// </summary>
    public class F_STATE : Form
    {
        /// <summary>
        /// One list a model: [model, "var ", ...]; each entry keeps a trailing space.
        /// </summary>
        public static List<List<string>> state_var = new List<List<string>>();
        public static List<List<string>> checked_state_var = new List<List<string>>();

        public CheckedListBox CLB_STATE;
        public Button BT_APPLY;

        public F_STATE()
        {
            InitializeComponent();
        }

        public static List<string> FindStatusList(string model)
        {
            return state_var.Find(x => x[0] == model);
        }

        /// <summary>
        /// Takes the text after "1|": "GENR:sigma GENR:phase P:job_id " gives [GENR, "sigma ",
        /// "phase "] and [P, "job_id "], and lists every pair ticked.
        /// </summary>
        public void setStateVar(string message)
        {
            state_var = new List<List<string>>();
            CLB_STATE.Items.Clear();
            foreach (string token in message.Split(' '))
            {
                string[] pair = token.Split(':');
                if (pair.Length != 2) continue;
                List<string> list = FindStatusList(pair[0]);
                if (list == null)
                {
                    list = new List<string> { pair[0] };
                    state_var.Add(list);
                }
                list.Add(pair[1] + " ");
                CLB_STATE.Items.Add(token, true);
            }
        }

        private void BT_APPLY_Click(object sender, EventArgs e)
        {
            checked_state_var = new List<List<string>>();
            foreach (List<string> model in state_var)
            {
                List<string> list = new List<string> { model[0] };
                for (int j = 1; j < model.Count; j++)
                {
                    if (CLB_STATE.CheckedItems.Contains(model[0] + ":" + model[j].TrimEnd(' '))) list.Add(model[j]);
                }
                checked_state_var.Add(list);
            }
            F_MODEL_INFO.select_state_var();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Closing by the user only hides the form, so the ticks stay for the next time it is
            // shown.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.Visible = false;
        }

        private void InitializeComponent()
        {
            this.CLB_STATE = new System.Windows.Forms.CheckedListBox();
            this.BT_APPLY = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CLB_STATE
            // 
            this.CLB_STATE.CheckOnClick = true;
            this.CLB_STATE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CLB_STATE.Name = "CLB_STATE";
            this.CLB_STATE.TabIndex = 0;
            // 
            // BT_APPLY
            // 
            this.BT_APPLY.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BT_APPLY.Name = "BT_APPLY";
            this.BT_APPLY.Size = new System.Drawing.Size(260, 30);
            this.BT_APPLY.TabIndex = 1;
            this.BT_APPLY.Text = "Apply";
            this.BT_APPLY.Click += new System.EventHandler(this.BT_APPLY_Click);
            // 
            // F_STATE
            // 
            this.ClientSize = new System.Drawing.Size(260, 400);
            this.Controls.Add(this.CLB_STATE);
            this.Controls.Add(this.BT_APPLY);
            this.Name = "F_STATE";
            this.Text = "State Variables";
            this.ResumeLayout(false);
        }
    }
}

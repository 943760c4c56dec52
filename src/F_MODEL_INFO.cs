/*
 * Shows one tab per model record in a tool window and keeps each tab's panel up to date from text
 * messages. INFO_ParseMesage must run first: it rebuilds the shared INFO_NODE list and the
 * AI_Tabpage list so that index k in both refers to the same model, with index 0 reserved.
 * setVariables then registers each model's state variables, and select_state_var chooses which of
 * them are shown. INFO_process routes each update to the matching tab by its current title and
 * fills in the fields. The other methods detach, re-attach and select tabs, and OnDrawItem paints
 * the tab headers, marking the tab last updated through prev.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DEVS_DD
{
    public class F_MODEL_INFO : Form
    {
        /// <summary>
        /// Static, so the list is shared by every instance and by select_state_var. A new
        /// structure replaces the entries and the tabs of the one before.
        /// </summary>
        private static List<Atomic_INFO> INFO_NODE = new List<Atomic_INFO>();
        /// <summary>
        /// AI_Tabpage[k] hosts INFO_NODE[k]; entry 0 is a placeholder that is never attached, so
        /// loops over tabs start at 1.
        /// </summary>
        private List<TabPage> AI_Tabpage = new List<TabPage>();

        /// <summary>
        /// Read once per instance at construction from the primary screen and used only by
        /// F_MODEL_INFO_Load to place the form.
        /// </summary>
        private int deskHeight = Screen.PrimaryScreen.Bounds.Height;
        private int deskwidth = Screen.PrimaryScreen.Bounds.Width;

        /// <summary>
        /// One past the highest AI_Tabpage index in use, so after parsing n records it equals n +
        /// 1; the remove, restore and lookup loops are bounded by it.
        /// </summary>
        private int AI_NT_Count = 1;

        /// <summary>
        /// Index among the attached tabs of the tab INFO_process last selected; OnDrawItem fills
        /// that header green, and -1 matches no tab.
        /// </summary>
        public int prev = -1;

        public System.Windows.Forms.TabControl tabControl1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Counts records of type "CM" at indices 1 to index - 1, skipping the placeholder at 0;
        /// for types {_, CM, AM, CM} and index 3 it returns 1. An index beyond INFO_NODE.Count
        /// throws.
        /// </summary>
        public int Count_Before_CM_model(int index) 
        {
            int count = 0;
            for(int i=1;i<index;i++)
            {
                if (INFO_NODE[i].type == "CM") count++;
            }

            return count; 
        }

        /// <summary>
        /// Records sit between '|' separators, and the first and last pieces are skipped. Each
        /// record is type, parent, name and depth followed by a trailing comma, whose empty last
        /// piece is ignored. For "h|CM,root,M1,0,|AM,M1,A1,1,|" the records at tokens 1 and 2 fill
        /// INFO_NODE[1] (M1, depth 0) and INFO_NODE[2] (A1, depth 1).
        /// </summary>
        public void INFO_ParseMesage(string input_message)
        {
            string[] token = input_message.Split('|');
            // All_Remove runs before the lists are cleared and AI_NT_Count is reset, because it
            // detaches the old tabs by their old indices; in the other order the previous
            // structure's tabs would stay attached.
            All_Remove();
            INFO_NODE.Clear();
            AI_Tabpage.Clear();
            AI_NT_Count = 1;
            
            for(int i =1; i<token.Length-1;i++)
            {

                INFO_NODE.Add(new Atomic_INFO());
                string[] child_token = token[i].Split(',');
                
                for (int j = 0; j < child_token.Length - 1; j++)
                {
                    INFO_NODE.Add(new Atomic_INFO());
                    if(j==0)
                    {
                        INFO_NODE[i].type = child_token[j];
                    }
                    else if(j==1)
                    {
                        INFO_NODE[i].parent = child_token[j];
                    }
                    else if(j==2)
                    {
                        INFO_NODE[i].name = child_token[j];
                        // The model name is also copied onto the control's Name.
                        INFO_NODE[i].Name = INFO_NODE[i].name;
                    }
                    else if(j==3)
                    {
                        // int.Parse throws FormatException on a non-numeric depth, leaving nodes
                        // added but no tabs built.
                        INFO_NODE[i].depth = int.Parse(child_token[j]);
                    }

                }

            }
                        
            AI_Tabpage.Add(new TabPage());          // 1_2 model은 임의의 처리를 위해서 만들어 놓은 TaPage        
            
            // i and AI_NT_Count advance together, so tab k is created for record k and hosts
            // INFO_NODE[k]. The tab title starts as the model's name, which INFO_process later
            // matches on.
            for (int i = 1; i < token.Length-1; i++, AI_NT_Count++)
            {
                AI_Tabpage.Add(new TabPage());
                tabControl1.TabPages.Add(AI_Tabpage[AI_NT_Count]);
                tabControl1.Font = new Font("Cambria", 10F);
                
                AI_Tabpage[AI_NT_Count].Text = INFO_NODE[i].name;
                AI_Tabpage[AI_NT_Count].Controls.Add(INFO_NODE[i]);
      
            }

        }

        /// <summary>
        /// For each checked entry, finds the first node whose name equals the entry's first
        /// element. It hides every variable, phase and sigma box on that node, then re-shows only
        /// the listed ones; nodes with no entry keep their current visibility. The method is static
        /// because it works only on the shared INFO_NODE.
        /// </summary>
        public static void select_state_var()
        {
            foreach (var pair in F_STATE.checked_state_var)
            {

                for (int i = 0; i < INFO_NODE.Count; i++)
                {

                
                    if(INFO_NODE[i].name  == null)
                    {
                        continue;
                    }
                    if (INFO_NODE[i].name == pair[0])
                    {
                        for (int j = 0; j < INFO_NODE[i].GB_VAR.Length; j++)
                        {
                            INFO_NODE[i].GB_VAR[j].show = false;
                            INFO_NODE[i].GB_VAR[j].Visible = false;
                        }

                        INFO_NODE[i].GB_PHASE_SELECT(false);
                        INFO_NODE[i].GB_PHASE_VISIBLE_TF("false");
                        INFO_NODE[i].GB_SIGMA_SELECT(false);
                        INFO_NODE[i].GB_SIGMA_VISIBLE_TF("false");

                        for (int j = 1; j < pair.Count; j++)
                        {
                            // Each listed name loses its final character before comparison, so
                            // every entry must be at least one character long or Substring throws.
                            var variable = pair[j].Substring(0, pair[j].Length - 1);
                            if (variable == "sigma")
                            {
                                INFO_NODE[i].GB_SIGMA_SELECT(true);
                                INFO_NODE[i].GB_SIGMA_VISIBLE_TF("true");
                            }
                            else if (variable == "phase")
                            {
                                INFO_NODE[i].GB_PHASE_SELECT(true);
                                INFO_NODE[i].GB_PHASE_VISIBLE_TF("true");
                            }
                            else
                            {
                                // A name not found in var yields the default pair, whose key 0
                                // selects GB_VAR[0].
                                var index = INFO_NODE[i].var.FirstOrDefault(x => x.Value == variable).Key;

                                INFO_NODE[i].GB_VAR[index].show = true;
                                INFO_NODE[i].GB_VISIBLE_TF(variable, "true");
                            }
                            

                        }
                        // Stops at the first node with that name, so when names repeat only the
                        // first node is updated.
                        break;
                    }

                }

            }
        }

        /// <summary>
        /// The message holds space-separated name:variable pairs, split into alternating tokens.
        /// Each pair adds the variable to the first node with that name, under that node's next
        /// key, starting at 0 on every call. For "A1:q A1:sigma A1:r", q gets key 0 and r gets key
        /// 1. sigma and phase are skipped because they have their own boxes. A trailing name with
        /// no variable throws when it matches a node.
        /// </summary>
        public void setVariables(string message)
        {
            var messages = message.Split(' ', ':');
            var len_list = new int[INFO_NODE.Count];
            for (int i = 0; i < len_list.Length; i++)
                len_list[i] = 0;
            for (int i = 0; i < messages.Length; i += 2)
            {
                
                for (int j = 0; j < INFO_NODE.Count; j++)
                {

                    if (messages[i] == INFO_NODE[j].name)
                    {
                        if (messages[i + 1] != "sigma" && messages[i + 1] != "phase")
                        {
                            INFO_NODE[j].var.Add(len_list[j], messages[i + 1]);
                            len_list[j]++;
                        }
                        break;
                    }

                }
                
            }
            // Runs only after all pairs are added, so every node builds its variable display from
            // the full set.
            for (int i = 0; i < INFO_NODE.Count; i++)
            {
                INFO_NODE[i].setStateVariables();
            }
        }
        /// <summary>
        /// The message is key=value pairs separated by commas, with the model name as the first
        /// value, and the node is reset before any field is applied. When no tab title matches, i
        /// stays 0 and the placeholder node receives the update.
        /// </summary>
        public void INFO_process(string message)
        {

            String[] token = message.Split(',', '=');
            int i = 0;


            for(int j=1;j<this.AI_NT_Count;j++)
            {
                if (token[1] == AI_Tabpage[j].Text)
                {
                    i = j;
                    break;
                }
            }

            // i 는 tab과 node의 index가 일치하게 만들기 위해서 존재

            INFO_NODE[i].initialize();
        
            // Exactly three tokens, as from "name=A1,", means the message carries only the name,
            // so the node is left reset and no tab is selected.
            if (token.Length == 3)
            {
                return;
            }


            // The tab's position among the attached tabs; -1 when no tab matched, since
            // AI_Tabpage[0] is never attached, or when the tab is detached.
            prev = tabControl1.TabPages.IndexOf(AI_Tabpage[i]);
            tabControl1.SelectedIndex = prev;

            
            // Walks key/value pairs; a trailing key with no value is skipped because j stops
            // before the last token.
            for (int j = 0; j < token.Length - 1; j += 2)
            {


                // Any value with a '.' after its first character is cut to two characters past the
                // point: "3.14159" becomes "3.14", "0.5" stays, and a name such as "a.bcdef"
                // becomes "a.bc".
                int pos = token[j+1].IndexOf(".");
                if (pos > 0) token[j + 1] = token[j + 1].Substring(0, Math.Min(pos + 3, token[j + 1].Length));
                if (token[j] == "name")
                {
                    INFO_NODE[i].GB_MODEL_VISIBLE_TF("true");
                    // Renaming the tab changes the title that later messages and BringtoFront_tab
                    // match against.
                    AI_Tabpage[i].Text = token[j + 1];
                    INFO_NODE[i].GB_MODEL_SET(token[j + 1]);
                }
                else if (token[j] == "message")
                {
                    if (token[j + 1] == "out")
                    {
                        INFO_NODE[i].GB_INPORT_VISIBLE_TF("false");
                        INFO_NODE[i].GB_OUTPORT_VISIBLE_TF("true");
                    }
                    else if (token[j + 1] == "in")
                    {
                        INFO_NODE[i].GB_OUTPORT_VISIBLE_TF("false");
                        INFO_NODE[i].GB_INPORT_VISIBLE_TF("true");
                    }
                }
                else if (token[j] == "port_name")
                {
                    // Port name and value go to both the input and output boxes; the "message"
                    // field decides which of the two is visible.
                    INFO_NODE[i].GB_INPORT_SET(token[j + 1]);
                    INFO_NODE[i].GB_OUTPORT_SET(token[j + 1]);

                }
                else if (token[j] == "port_value")
                {

                    INFO_NODE[i].LB_INPORT_SET(token[j + 1]);
                    INFO_NODE[i].LB_OUTPORT_SET(token[j + 1]);
                    

                }
                else if (token[j] == "sigma")
                {
                    INFO_NODE[i].GB_SIGMA_VISIBLE_TF("true");
                    INFO_NODE[i].LB_SIGMA_SET(token[j + 1]);

                }
                else if (token[j] == "phase")
                {
                    INFO_NODE[i].GB_PHASE_VISIBLE_TF("true");
                    INFO_NODE[i].LB_PHASE_SET(token[j + 1]);
                }
                else if (INFO_NODE[i].var.ContainsValue(token[j]))
                {

                    INFO_NODE[i].GB_VISIBLE_TF(token[j], "true");
                    // The label is picked by the variable's key in var, the key setVariables
                    // assigned.
                    INFO_NODE[i].LB_SET(INFO_NODE[i].var.FirstOrDefault(x => x.Value == token[j]).Key, token[j + 1]);
                }
            }
        }

        /// <summary>
        /// Scans attached tab positions 0 to AI_NT_Count - 1 and selects the first whose title
        /// equals name. After tabs have been detached, fewer tabs are attached than that bound, and
        /// the catch skips the out-of-range positions.
        /// </summary>
        public void BringtoFront_tab(string name)
        {
            int i = 0;
            while (i < this.AI_NT_Count)
            {
                try{
                    if (this.tabControl1.TabPages[i].Text == name)
                    {
                        this.tabControl1.SelectedIndex = i;
                        break;
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    // tab error point

                }
                i++;
                
            }
        }
        
        /// <summary>
        /// Detaches every tab whose node's parent is not finding_model. It never re-attaches, so
        /// Default is needed to bring back tabs hidden by an earlier call.
        /// </summary>
        public void ShowAtomicModel(string finding_model)
        {
            for (int i = 1; i < this.AI_NT_Count; i++)
            {
                if (INFO_NODE[i].parent != finding_model)
                {

                    tabControl1.TabPages.Remove(AI_Tabpage[i]);

                }

            }
            
        }

        /// <summary>
        /// Detaches all tabs, then re-attaches them in index order, restoring the full set in
        /// record order whatever A_Model_Add appended earlier.
        /// </summary>
        public void Default()
        {
            for (int i = 1; i < AI_NT_Count; i++)
            {
                tabControl1.TabPages.Remove(AI_Tabpage[i]);
            }

            for (int i = 1; i < AI_NT_Count; i++)
            {
                tabControl1.TabPages.Add(AI_Tabpage[i]);
            }
        }

        public void All_Remove()
        {
            for (int i = 1; i < AI_NT_Count; i++)
            {
                tabControl1.TabPages.Remove(AI_Tabpage[i]);
            }
        }

        /// <summary>
        /// index is an AI_Tabpage index; 0 is ignored because the placeholder is never attached.
        /// </summary>
        public void A_Model_Remove(int index)
        {
            if (index == 0) return;
            tabControl1.TabPages.Remove(AI_Tabpage[index]);
        }

        /// <summary>
        /// Appends at the end of the tab strip, so tabs may be out of record order until Default
        /// runs.
        /// </summary>
        public void A_Model_Add(int index)
        {
            if (index == 0) return;
            tabControl1.TabPages.Add(AI_Tabpage[index]);
        }
        
        /// <summary>
        /// Owner drawing makes OnDrawItem paint every tab header.
        /// </summary>
        public F_MODEL_INFO()
        {
            InitializeComponent();
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControl1.DrawItem += new DrawItemEventHandler(this.OnDrawItem);
        }

        private void F_MODEL_INFO_Load(object sender, EventArgs e)
        {
            // Places the form near the left edge at three fifths of the screen height, replacing
            // the designer location; on a 1920x1080 screen this gives (45, 648).
            this.Location = new Point(deskwidth / 42, (deskHeight * 3 / 5));
        }

        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            System.Drawing.Brush br;
            // Both gradient colours are the same, so the prev tab gets a plain green fill and
            // every other header gets the system control colour.
            if (prev == e.Index) br = new LinearGradientBrush(e.Bounds, Color.LightGreen, Color.LightGreen, LinearGradientMode.BackwardDiagonal);
            else br = new SolidBrush(SystemColors.Control);
            e.Graphics.FillRectangle(br, e.Bounds);
            Color col = Color.DodgerBlue;
            Rectangle rec = e.Bounds;
            int thick = 2;

            rec.X += 2;
            rec.Y += 2;
            rec.Width -= 4;
            rec.Height -= 4;

            // The selected tab gets a 2-pixel blue border inset 2 pixels on each side; for 100x25
            // bounds it is drawn in a 96x21 rectangle.
            if (e.Index == tabControl1.SelectedIndex) ControlPaint.DrawBorder(e.Graphics, rec, col, thick, ButtonBorderStyle.Solid, col, thick, ButtonBorderStyle.Solid, col, thick, ButtonBorderStyle.Solid, col, thick, ButtonBorderStyle.Solid);

            rec = e.Bounds;
            rec.X += 3;
            rec.Y += 3;
            rec.Width -= 3;
            rec.Height -= 3;
            using (Font font = new Font("Cambria", 10.5F, FontStyle.Bold))
            using (SolidBrush text = new SolidBrush(System.Drawing.Color.Black))
            using (StringFormat format = new StringFormat())
                e.Graphics.DrawString(tabControl1.TabPages[e.Index].Text, font, text, rec, format);
            br.Dispose();
        }

        private void F_MODEL_INFO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user only hides the form, so it and its tabs remain available to be
            // shown again; the application's exit or a shutdown closes it.
            if (e.CloseReason != CloseReason.UserClosing) return;
            this.Hide();
            e.Cancel = true;
        }

        private void F_MODEL_INFO_Move(object sender, EventArgs e)
        {
            // Forces the form and its tab headers to repaint whenever the form moves.
            this.Refresh();
        }

        public void F_MODEL_Focus(string select_name)
        {
            BringtoFront_tab(select_name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed-size tool window: an 800x500 tab control in an 827x531 client area with minimize
        /// and maximize disabled. The location set here is replaced in F_MODEL_INFO_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(14, 15);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 500);
            this.tabControl1.TabIndex = 0;
            // 
            // F_MODEL_INFO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 531);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(100, 700);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_MODEL_INFO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DEVS Model Window";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_MODEL_INFO_FormClosing);
            this.Load += new System.EventHandler(this.F_MODEL_INFO_Load);
            this.Move += new System.EventHandler(this.F_MODEL_INFO_Move);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Reads the simulator's lines from one local TCP connection on a background thread, posts each to
 * the UI thread, and routes it by prefix to the Simulator, Model, Replay and State windows while
 * drawing the model tree itself. A "0|" structure line must come before any "p" or "m" line, since
 * those are matched by name against NODE, which only the structure fills. NODE's indices double as
 * the node indices of GB_FORM and MODEL_FORM, so a click on the tree reaches the matching box and
 * tab. Replay feeds stored lines back through the same message_receive path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DEVS_DD
{
    /// <summary>
    /// The main window. It takes the simulator's messages, one a line, hands each to the other
    /// windows, and draws the model tree.
    /// </summary>
    public class F_MAIN : Form
    {
        /// <summary>
        /// The entries of the structure ("CM,R:EF_A,EF_A,1,", ...), which F_REPLAY's Save writes.
        /// </summary>
        public static List<string> model_strucutre = new List<string>();
        /// <summary>
        /// F_REPLAY's Load puts every line of a replay file here, then clicks trigger_load.
        /// </summary>
        public static Queue<string> messageQ = new Queue<string>();

        public GroupBoxForm GB_FORM;
        public F_MODEL_INFO MODEL_FORM;
        public F_REPLAY REPLAY_FORM;
        public F_STATE STATE_FORM;

        /// <summary>
        /// NODE[0] is the root coordinator, "R:" and the first entry's name; NODE[k] is the k-th
        /// entry of the structure. The other windows count their nodes the same way.
        /// </summary>
        public List<NODES> NODE = new List<NODES>();

        /// <summary>
        /// Holds the node box size and gap that layout, hit testing and painting all read, and
        /// draws the parent-child connectors; zooming rescales it.
        /// </summary>
        private C_LINE line = new C_LINE();
        private MESSAGE msg = new MESSAGE();
        private TcpListener listener;
        /// <summary>
        /// Kept between 0.5 and 2 by the mouse wheel in steps of 0.1; it also scales the paint
        /// font.
        /// </summary>
        private float zoom = 1;
        private int margin = 40;

        private System.Windows.Forms.Button BT_SIMULATOR;
        private System.Windows.Forms.Button BT_MODEL;
        private System.Windows.Forms.Button BT_REPLAY;
        private System.Windows.Forms.Button BT_STATE;

        public F_MAIN()
        {
            InitializeComponent();
            GB_FORM = new GroupBoxForm();
            MODEL_FORM = new F_MODEL_INFO();
            REPLAY_FORM = new F_REPLAY();
            STATE_FORM = new F_STATE();
            // The replayer has no link back to this window, so it signals through clicks on its
            // trigger buttons.
            REPLAY_FORM.trigger.Click += new EventHandler(this.trigger_Click);
            REPLAY_FORM.trigger_load.Click += new EventHandler(this.trigger_load_Click);
        }

        #region "Receive"
        private void F_MAIN_Load(object sender, EventArgs e)
        {
            listener = new TcpListener(IPAddress.Parse("127.0.0.1"), Properties.Settings.Default.Port);
            listener.Start();
            // Background, so a thread still blocked in AcceptTcpClient does not keep the process
            // alive after the window closes.
            Thread receiver = new Thread(Receive);
            receiver.IsBackground = true;
            receiver.Start();
        }

        /// <summary>
        /// Runs on its own thread: takes the simulator's connection and hands each line to the UI
        /// thread. The line keeps its newline, the last character that F_REPLAY's Save drops.
        /// </summary>
        private void Receive()
        {
            try
            {
                // Blocks until the simulator connects; stopping the listener in FormClosed ends
                // the wait with the SocketException caught below.
                using (TcpClient client = listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                {
                    // One run a process: another simulator is refused, not left waiting.
                    listener.Stop();
                    string message;
                    while ((message = reader.ReadLine()) != null)
                    {
                        // Controls may only be touched on the UI thread, so each line is posted
                        // there; ReadLine strips the newline, which is added back.
                        BeginInvoke(new Action<string>(message_receive), message + "\n");
                    }
                }
                // Reached once the simulator closes its end and ReadLine returns null.
                BeginInvoke(new Action<string>(msg.ShowMessage), MESSAGE.ModelRunCompleted);
            }
            catch (SocketException)
            {
                // The window was closed before the simulator connected.
            }
        }

        private void F_MAIN_FormClosed(object sender, FormClosedEventArgs e)
        {
            listener.Stop();
        }

        /// <summary>
        /// Hands one line on: "0|" the structure, "1|" the state variables, "p" and "m" a message
        /// of the node that its first field names.
        /// </summary>
        public void message_receive(string message)
        {
            if (message.StartsWith("0|"))
            {
                Model_structure(message);
            }
            else if (message.StartsWith("1|"))
            {
                MODEL_FORM.setVariables(message.Substring(2));
                STATE_FORM.setStateVar(message.Substring(2));
            }
            else if (message.StartsWith("p") || message.StartsWith("m"))
            {
                // Lines that arrive before any structure, or whose first field has no '=', give -1
                // and are reported, not recorded.
                int index = Node_index(message);
                if (index == -1)
                {
                    msg.ShowMessage(MESSAGE.ERR001);
                    return;
                }
                // Recorded with its node index so the replayer can keep it per node.
                REPLAY_FORM.RecordMsg(message, index);
                Message_show(message);
            }
            else
            {
                // Any other prefix lands here, including an empty line, which arrives as just
                // "\n".
                msg.ShowMessage(MESSAGE.ERR010);
            }
        }

        private void Model_structure(string message)
        {
            // For "0|CM,R:EF_A,EF_A,1,|AM,EF_A,P,2,|", the split gives "0", the entries and a
            // final "" after the last '|', so the loop skips the first and last tokens.
            string[] token = message.Split('|');
            model_strucutre = new List<string>();
            for (int i = 1; i < token.Length - 1; i++) model_strucutre.Add(token[i]);

            GB_FORM.Node_location(message);
            MODEL_FORM.INFO_ParseMesage(message);
            MODEL_FORM.Show();
            // One slot more than the entries, for the root node at index 0.
            REPLAY_FORM.SetStateBuffer(model_strucutre.Count + 1);

            NODE.Clear();
            // An entry is type,parent,name,depth; "CM,R:EF_A,EF_A,1," has parent "R:EF_A", which
            // is exactly this root's name, so the tree links. A structure with no entries throws
            // here, and a non-numeric depth throws in int.Parse below.
            NODE.Add(new NODES("R:" + model_strucutre[0].Split(',')[2], "", "", 0));
            foreach (string entry in model_strucutre)
            {
                string[] field = entry.Split(',');
                NODE.Add(new NODES(field[2], field[1], field[0], int.Parse(field[3])));
            }
            Node_layout();
        }

        /// <summary>
        /// The node that the first field of a p or m message names ("pprocessor&amp;name=GENR,"
        /// or "mname=GENR,"), or -1.
        /// </summary>
        private int Node_index(string message)
        {
            // "pprocessor&name=GENR,..." takes "pprocessor&name=GENR" and splits it into
            // ["pprocessor&name", "GENR"]; any further '=' pieces are ignored.
            string[] field = message.Split(',')[0].Split('=');
            if (field.Length < 2) return -1;
            // With duplicate names the first node wins.
            return NODE.FindIndex(x => x.name == field[1]);
        }

        private void Message_show(string message)
        {
            if (message.StartsWith("p")) GB_FORM.message_process(message.Substring(1));
            else if (message.StartsWith("m")) MODEL_FORM.INFO_process(message.Substring(1));
        }
        #endregion

        #region "Replay"
        private void trigger_Click(object sender, EventArgs e)
        {
            // The replayer's message is shown again but not recorded again.
            Message_show(REPLAY_FORM.GetCurrentData());
        }

        private void trigger_load_Click(object sender, EventArgs e)
        {
            while (messageQ.Count > 0)
            {
                string message = messageQ.Dequeue();
                // Section lines are passed over; every other line is "n=" and a message that
                // Save wrote less its newline, which is put back.
                if (message.StartsWith("[")) continue;
                // Only the first '=' is cut, so "3=mname=GENR," gives "mname=GENR,"; a line with
                // no '=' is passed whole, since IndexOf returns -1.
                message_receive(message.Substring(message.IndexOf('=') + 1) + "\n");
            }
        }
        #endregion

        #region "Model tree"
        /// <summary>
        /// A row a depth, so that C_LINE's connector meets halfway down the gap between rows; in
        /// a row, left to right in structure order.
        /// </summary>
        private void Node_layout()
        {
            // Maps each depth to how many nodes already sit in that row; a new depth reads as
            // column 0.
            Dictionary<int, int> row = new Dictionary<int, int>();
            foreach (NODES node in NODE)
            {
                int column;
                row.TryGetValue(node.depth, out column);
                row[node.depth] = column + 1;
                // With margin 40, the third node of a row (column 2) lands at 40 + 2 × (box width
                // + half the vertical gap).
                node.x_location = margin + column * (line.Node_x_size + line.Distance_Between_y / 2);
                node.y_location = margin + node.depth * (line.Node_y_size + line.Distance_Between_y);
            }
            // Only schedules a repaint; F_MAIN_Paint draws with the new locations.
            Invalidate();
        }

        private int Node_at(Point point)
        {
            // Uses the current zoomed box size, so it agrees with what was last laid out.
            return NODE.FindIndex(x => new Rectangle(x.x_location, x.y_location, line.Node_x_size, line.Node_y_size).Contains(point));
        }

        private void F_MAIN_Paint(object sender, PaintEventArgs e)
        {
            using (StringFormat center = new StringFormat())
            using (Font font = new Font("Cambria", 9F * zoom))
            {
                center.Alignment = StringAlignment.Center;
                center.LineAlignment = StringAlignment.Center;
                foreach (NODES node in NODE)
                {
                    Rectangle box = new Rectangle(node.x_location, node.y_location, line.Node_x_size, line.Node_y_size);
                    e.Graphics.DrawRectangle(Pens.Black, box);
                    e.Graphics.DrawString(node.name, font, Brushes.Black, box, center);
                    // The root's parent is "", which names no node, so only the root gets no
                    // connector.
                    int parent = NODE.FindIndex(x => x.name == node.parent);
                    if (parent != -1) line.drawline_(Pens.Black, e.Graphics, NODE[parent], node);
                }
            }
        }

        private void F_MAIN_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only the sign of Delta counts: from 1.95, one step up gives 2.05, clamped to 2.
            zoom = Math.Max(0.5F, Math.Min(2F, zoom + (e.Delta > 0 ? 0.1F : -0.1F)));
            // Box sizes change with zoom, so positions must be laid out again before the repaint.
            line.zoom_node_size(zoom);
            Node_layout();
        }

        private void F_MAIN_MouseClick(object sender, MouseEventArgs e)
        {
            // The same index selects the box in GB_FORM and the tab in MODEL_FORM.
            int i = Node_at(e.Location);
            if (i == -1) return;
            if (e.Button == MouseButtons.Left)
            {
                MODEL_FORM.F_MODEL_Focus(NODE[i].name);
                GB_FORM.GB_TB_BringToFront(i);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click toggles: "t" hides the box and removes the tab, any other reply
                // shows and adds them.
                if (GB_FORM.GB_TB_Visible_True_S(i) == "t")
                {
                    GB_FORM.GB_TB_Visible_False(i);
                    MODEL_FORM.A_Model_Remove(i);
                }
                else
                {
                    GB_FORM.GB_TB_Visible_True(i);
                    MODEL_FORM.A_Model_Add(i);
                }
            }
        }

        private void F_MAIN_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // On a node only its children's tabs stay; on empty ground every tab comes back.
            int i = Node_at(e.Location);
            MODEL_FORM.Default();
            if (i != -1) MODEL_FORM.ShowAtomicModel(NODE[i].name);
        }
        #endregion

        #region "Windows"
        /// <summary>
        /// These buttons only call Show, which brings back a window hidden by closing; F_STATE, for
        /// one, hides rather than closes on a user close, so its ticks survive.
        /// </summary>
        private void BT_SIMULATOR_Click(object sender, EventArgs e)
        {
            GB_FORM.Show();
        }

        private void BT_MODEL_Click(object sender, EventArgs e)
        {
            MODEL_FORM.Show();
        }

        private void BT_REPLAY_Click(object sender, EventArgs e)
        {
            REPLAY_FORM.Show();
        }

        private void BT_STATE_Click(object sender, EventArgs e)
        {
            STATE_FORM.Show();
        }
        #endregion

        /// <summary>
        /// DoubleBuffered keeps the tree from flickering as it repaints on zoom; the Load handler
        /// wired here is what starts the listener.
        /// </summary>
        private void InitializeComponent()
        {
            this.BT_SIMULATOR = new System.Windows.Forms.Button();
            this.BT_MODEL = new System.Windows.Forms.Button();
            this.BT_REPLAY = new System.Windows.Forms.Button();
            this.BT_STATE = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BT_SIMULATOR
            // 
            this.BT_SIMULATOR.Location = new System.Drawing.Point(5, 5);
            this.BT_SIMULATOR.Name = "BT_SIMULATOR";
            this.BT_SIMULATOR.Size = new System.Drawing.Size(90, 25);
            this.BT_SIMULATOR.TabIndex = 0;
            this.BT_SIMULATOR.TabStop = false;
            this.BT_SIMULATOR.Text = "Simulator";
            this.BT_SIMULATOR.Click += new System.EventHandler(this.BT_SIMULATOR_Click);
            // 
            // BT_MODEL
            // 
            this.BT_MODEL.Location = new System.Drawing.Point(100, 5);
            this.BT_MODEL.Name = "BT_MODEL";
            this.BT_MODEL.Size = new System.Drawing.Size(90, 25);
            this.BT_MODEL.TabIndex = 1;
            this.BT_MODEL.TabStop = false;
            this.BT_MODEL.Text = "Model";
            this.BT_MODEL.Click += new System.EventHandler(this.BT_MODEL_Click);
            // 
            // BT_REPLAY
            // 
            this.BT_REPLAY.Location = new System.Drawing.Point(195, 5);
            this.BT_REPLAY.Name = "BT_REPLAY";
            this.BT_REPLAY.Size = new System.Drawing.Size(90, 25);
            this.BT_REPLAY.TabIndex = 2;
            this.BT_REPLAY.TabStop = false;
            this.BT_REPLAY.Text = "Replay";
            this.BT_REPLAY.Click += new System.EventHandler(this.BT_REPLAY_Click);
            // 
            // BT_STATE
            // 
            this.BT_STATE.Location = new System.Drawing.Point(290, 5);
            this.BT_STATE.Name = "BT_STATE";
            this.BT_STATE.Size = new System.Drawing.Size(120, 25);
            this.BT_STATE.TabIndex = 3;
            this.BT_STATE.TabStop = false;
            this.BT_STATE.Text = "State Variables";
            this.BT_STATE.Click += new System.EventHandler(this.BT_STATE_Click);
            // 
            // F_MAIN
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.BT_SIMULATOR);
            this.Controls.Add(this.BT_MODEL);
            this.Controls.Add(this.BT_REPLAY);
            this.Controls.Add(this.BT_STATE);
            this.DoubleBuffered = true;
            this.Name = "F_MAIN";
            this.Text = "DEVS Diagram Display";
            this.Load += new System.EventHandler(this.F_MAIN_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_MAIN_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.F_MAIN_Paint);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.F_MAIN_MouseWheel);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.F_MAIN_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.F_MAIN_MouseDoubleClick);
            this.ResumeLayout(false);
        }
    }
}

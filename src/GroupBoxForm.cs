/*
 * Turns a '|'-separated text description of a model tree into NodeTextBox boxes, lays them out as
 * an indented tree on panel1, and later highlights one box when a message names it. Node_location
 * is the entry point: it clears the old boxes, parses the text into GB_NODE, places the root, then
 * the nodes depth by depth, then pulls each parent up next to its first child, and finally adds
 * the boxes to the panel. GB_NODE and message_length are shared by every method, so Node_location
 * must run before message_process or the visibility helpers, which index GB_NODE directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DEVS_DD
{
    public partial class GroupBoxForm : Form
    {

        /// <summary>
        /// Record boxes sit at the same index as their '|' token; index 0 holds an extra copy of
        /// the root.
        /// </summary>
        private System.Collections.Generic.List<NodeTextBox> GB_NODE = new System.Collections.Generic.List<NodeTextBox>();
        private System.Collections.Generic.List<Atomic_INFO> Atomic_INFO_NODE = new System.Collections.Generic.List<Atomic_INFO>();
        /// <summary>
        /// Screen size is read once, when the form is built, and is used only to place the form on
        /// Load.
        /// </summary>
        int deskHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
        int deskwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
        /// <summary>
        /// Boxes are 150 high but siblings are only 25 apart vertically, so sibling boxes overlap,
        /// and the order in which they are brought to front decides which one shows.
        /// </summary>
        int GB_SIZE_x = 250;
        int GB_SIZE_y = 150;
        int GB_DISTANCE_BETWEEN_BROTHER = 25;
        int GB_DESTANCE_BETWEEN_PARENT_CHILD_X = 130;
        int GB_DESTANCE_BETWEEN_PARENT_CHILD_Y = 20;
        public GroupBoxForm()
        {
            InitializeComponent();
            
        }

        

        #region "═ ═ ═ ═ ═ ═ ═ ═ 데이터 수신 및 파싱"
        public void GroupBox_ParseMesage(string input_message)
        {
            // Example: "X|A,,Root,1,|B,Root,Kid,2,|" splits into 4 tokens; the first and last are
            // skipped, so records 1 and 2 are parsed.
            string[] token = input_message.Split('|');
            // With 4 tokens this gives 3, so the records occupy indexes 1 to message_length - 1.
            message_length = token.Length - 1;
            for (int i = 1; i < token.Length - 1; i++)
            {
                // Boxes are appended before GB_NODE[i] is written, so the list always holds more
                // than i entries when the record's fields are set.
                GB_NODE.Add(new NodeTextBox());
                string[] child_token = token[i].Split(',');
                // The last comma field is never read, so a record needs a trailing comma for its
                // Depth field (index 3) to be parsed.
                for (int j = 0; j < child_token.Length - 1; j++)
                {
                    GB_NODE.Add(new NodeTextBox());


                    if (j == 0)
                    {
                        GB_NODE[i].Type = child_token[j];

                    }
                    else if (j == 1)
                    {
                        GB_NODE[i].Parent = child_token[j];
                    }
                    else if (j == 2)
                    {
                        GB_NODE[i].Name = child_token[j];
                        GB_NODE[i].set_name(GB_NODE[i].Name);
                    }
                    else if (j == 3)
                    {
                        // int.Parse throws FormatException if the depth field is not a number.
                        GB_NODE[i].Depth = int.Parse(child_token[j]);
                    }


                }
            }

        }

        #endregion


        #region "═ ═ ═ ═ ═ ═ ═ ═ NODE 생성"

        #region "다음 형제 찾기"
        /// <summary>
        /// Counts the nodes with the same Depth and Parent as node j, node j included, so a node
        /// with no siblings gives 1.
        /// </summary>
        public int sameBrother(int j, string input_message)
        {
            int numberOfBrother = 0;
            for (int i = 1; i < message_length; i++)
            {
                if (GB_NODE[j].Depth == GB_NODE[i].Depth && GB_NODE[j].Parent == GB_NODE[i].Parent)
                {
                    numberOfBrother++;
                }
            }
            return numberOfBrother;
        }
        #endregion

        #region "═ ═ ═ ═ ═ ═ ═ ═ 노드 Textbox 위치 조정 함수"
        public void Node_location(string input_message)
        {
            this.Visible = true;

            // A new structure replaces the boxes of the one before.
            panel1.Controls.Clear();
            GB_NODE.Clear();
            GroupBox_ParseMesage(input_message);
            // The root record goes one step right and down from (10,10), at (140,30); node 0 stays
            // at (10,10) as a copy of the root.
            int x_location_init = 10;
            int y_location_init = 10;

            // Root 노드와 자식 노드 1번 위치 계산
            GB_NODE[1].Text = GB_NODE[1].Name;
            GB_NODE[1].x_location = x_location_init + GB_DESTANCE_BETWEEN_PARENT_CHILD_X;
            GB_NODE[1].y_location = y_location_init + GB_DESTANCE_BETWEEN_PARENT_CHILD_Y;
            // The "R:" prefix keeps node 0 from matching the root's name in findParentsNum or
            // message_process.
            GB_NODE[0].Name = "R:"+GB_NODE[1].Name;
            GB_NODE[0].Text = GB_NODE[1].Name;
            GB_NODE[0].x_location = x_location_init;
            GB_NODE[0].y_location = y_location_init;
            GB_NODE[0].set_name(GB_NODE[0].Name);

            // 위치에 대한 노드 움직임
            int k = 2;
            // Records must be sorted by depth, with siblings next to each other, because k only
            // moves forward and each depth is placed as one run.
            for (int j = 2; j <= findLastdepth(input_message); j++)
            {
                // The start point is taken once per depth from the parent of the first node at
                // that depth; e.g. a parent at (140,30) puts its children at x 270, y 50, 75, 100.
                x_location_init = GB_NODE[findParentsNum(k, input_message)].x_location + GB_DESTANCE_BETWEEN_PARENT_CHILD_X;
                y_location_init = GB_NODE[findParentsNum(k, input_message)].y_location + GB_DESTANCE_BETWEEN_PARENT_CHILD_Y;
                // Depth에 따른 처리 진행
                while (GB_NODE[k].Depth == j)
                {
                    int numberOfNextBrother = sameBrother(k, input_message);
                    for (int d = 1; d <= numberOfNextBrother; d++)
                    {
                        GB_NODE[k].Text = GB_NODE[k].Name;
                        GB_NODE[k].x_location = x_location_init;
                        GB_NODE[k].y_location = y_location_init;
                        y_location_init = y_location_init + GB_DISTANCE_BETWEEN_BROTHER;
                        k++;
                    }
                }
            }
            // Positions are only adjusted after all nodes are placed, and the boxes are added to
            // the panel last.
            GB_Modify_node(input_message);
            Print_Tree(input_message);
            
        }
        #endregion
        #region "N의 depth 찾기용"
        /// <summary>
        /// Takes the depth of the last record, which is the deepest only when records are sorted by
        /// depth.
        /// </summary>
        public int findLastdepth(string input_message)
        {
            return GB_NODE[message_length - 1].Depth;
        }
        #endregion
        public void GB_Modify_node(string input_message)
        {
            // Walking backwards means the last write to a parent comes from its lowest-index
            // child, so it ends 20 above its first child; a missing parent gives index -1 and
            // throws.
            for (int i = message_length - 1; i >= 2; i--)
            {
                GB_NODE[findParentsNum(i, input_message)].y_location = GB_NODE[i].y_location - GB_DESTANCE_BETWEEN_PARENT_CHILD_Y;
            }
        }
        public void Print_Tree(string input_message)
        {
            for (int i = 0; i < message_length; i++)
            {
                // panel1 is docked at (0,0), so any box at a positive position turns on scrolling,
                // with a margin of at least 2.
                if (GB_NODE[i].x_location > panel1.Location.X || GB_NODE[i].y_location > panel1.Location.Y)
                {
                    panel1.AutoScroll = true;
                    if (panel1.AutoScrollMargin.Width < 2 || panel1.AutoScrollMargin.Height < 2)
                    {
                        panel1.SetAutoScrollMargin(2, 2);
                    }
                }
                GB_NODE[i].Location = new System.Drawing.Point(GB_NODE[i].x_location, GB_NODE[i].y_location);
                GB_NODE[i].Size = new System.Drawing.Size(GB_SIZE_x, GB_SIZE_y);
                panel1.Controls.Add(GB_NODE[i]);
                // Later nodes are brought over earlier ones, so the last overlapping sibling is
                // the one shown on top.
                GB_NODE[i].BringToFront();
            }
        }

        #region "FindPartentNum"
        /// <summary>
        /// Returns the index of the last record whose Name equals node j's Parent, or -1 if none
        /// matches.
        /// </summary>
        public int findParentsNum(int j, string input_message)
        {
            int k = -1;
            for (int i = 1; i < message_length; i++)
            {
                if (GB_NODE[i].Name == GB_NODE[j].Parent)
                {
                    k = i;
                }
            }
            return k;
        }
        #endregion

        #endregion
        int message_length;
        #region "Message"
        public void message_default()
        {
            // Clears the message text of every box in the list, including the extra ones the
            // parser appended.
            for (int i = 0; i < GB_NODE.Count; i++)
            {
                GB_NODE[i].TB_MESSAGE.Clear();
            }
        }
        public void message_process(String message)
        {
            // value[1] must be the node name, e.g. "a=Kid,..." gives "Kid"; a message with no ','
            // or '=' throws when value[1] is read.
            string[] value = message.Split(',', '=');

            for (int i = 0; i < GB_NODE.Count; i++)
            {
                // Only the first box with that name is updated, because of the break below.
                if (value[1] == GB_NODE[i].Name)
                {
                    if (i != -1)
                    {
                        for (int g = 0; g < GB_NODE.Count; g++)
                        {
                            // Every box's background is set to the empty colour, which clears the
                            // earlier highlight before the new one is drawn.
                            GB_NODE[g].GB_CRD.BackColor = new System.Drawing.Color();
                        }
                    }
                    GB_NODE[i].GB_CRD.BackColor = System.Drawing.Color.LightGreen;
                    GB_NODE[i].BringToFront();
                    GB_NODE[i].Initialize();
                    GB_NODE[i].set_textbox_clear("clear");
                    GB_NODE[i].set_textbox(value);
                    break;
                }
            }
        }

        #region "GBTB_BringToFront"
        public void GB_TB_BringToFront(int i)
        {
            GB_NODE[i].BringToFront();
        }
        #endregion

        #region "GBTB_visible_false"
        public void GB_TB_Visible_False(int i)
        {
            GB_NODE[i].Visible = false;
        }
        #endregion
        #region "GBTB_visible_True"
        public void GB_TB_Visible_True(int i)
        {
            GB_NODE[i].Visible = true;
        }
        #endregion
        #region "GB Visible_return"
        /// <summary>
        /// Reports visibility as "t" or "f" instead of a bool.
        /// </summary>
        public string GB_TB_Visible_True_S(int i)
        {
            string visible;
            if (GB_NODE[i].Visible)
            {
                visible = "t";
            }
            else
            {
                visible = "f";
            }
            return visible;
        }
        #endregion

        private void GroupBoxForm_Load(object sender, EventArgs e)
        {
            // Multiplying before dividing keeps precision: on a 1920x1080 screen the form opens at
            // (914, 64).
            this.Location = new System.Drawing.Point(deskwidth * 10 / 21, deskHeight * 5 / 84);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The user's close is cancelled and the form is only hidden, so the same instance is
            // reused. Node_location makes it visible again.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.Visible = false;
        }

        #endregion

    }
}

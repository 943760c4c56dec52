/*
 * Displays a model's messages as text inside a captioned frame. set_textbox reads known keys from
 * a token array into string fields, then appends one formatted block, chosen by the message kind,
 * to the read-only text box. Earlier text is removed only by set_textbox_clear. A field is
 * overwritten only when its key appears, so Initialize, which empties the message fields and flag,
 * has to run before each new message to keep earlier values from reappearing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DEVS_DD
{
    public class NodeTextBox : UserControl
    {
        public string Type = "";
        /// <summary>
        /// new hides Control.Parent and Control.Name with plain strings, so code holding this
        /// control as a Control still reads the real properties. Inside this class this.Name is the
        /// field, so InitializeComponent sets the field to "NodeTextBox" and Control.Name keeps its
        /// default.
        /// </summary>
        public new string Parent = "";
        public new string Name = "";
        /// <summary>
        /// -1 until a depth is assigned.
        /// </summary>
        public int Depth = -1;
        public int flag = 0;
        public string processor_name = "";
        /// <summary>
        /// Selects the output format in set_textbox: "state", "*", "Ext" or any other kind.
        /// </summary>
        public string message = "";
        public string received_from = "";
        public string with_time = "";
        public string clock_time = "";
        public string relative_to = "";
        public string clock_base = "";
        public string with_port = "";
        public string saying = "";
        public string sigma = "";
        public string phase = "";
        public string job = "";
        public string arrived_list = "";
        public string solved_list = "";
        public string clock = "";
        public string total_ta = "";
        public string job_id = "";
        public string processing_time = "";
        /// <summary>
        /// Not reset by Initialize, so a node keeps its position across messages.
        /// </summary>
        public int x_location = 0;
        public int y_location = 0;

        public System.Windows.Forms.GroupBox GB_CRD;
        public System.Windows.Forms.TextBox TB_MESSAGE;
        private System.ComponentModel.IContainer components = null;

        public NodeTextBox()
        {
            
            InitializeComponent();
        }

        /// <summary>
        /// Leaves Type, Parent, Name, Depth, processor_name, the locations and the text already in
        /// TB_MESSAGE unchanged; set_textbox_clear empties the text.
        /// </summary>
        public void Initialize()
        {
            flag = 0;

            message = "";
            received_from = "";
            with_time = "";
            

            clock_time = "";
            relative_to = "";
            clock_base = "";


            with_port = "";
            saying = "";
            sigma = "";
            phase = "";
            job = "";
            arrived_list = "";
            solved_list = "";
            clock = "";
            total_ta = "";
            job_id = "";
            processing_time = "";


        }

        /// <summary>
        /// Sets only the frame caption; the Name field is not changed.
        /// </summary>
        public void set_name(string name)
        {
            this.GB_CRD.Text = name;
        }


        /// <summary>
        /// Every position is tested as a key and the next element is taken as its value. A
        /// recognised key in the last position therefore throws IndexOutOfRangeException, and a
        /// value equal to a key text is also read as a key. Unrecognised elements are ignored. The
        /// key "sloved_list" fills solved_list.
        /// </summary>
        public void set_textbox(String[] input_message)
        {
            for (int i = 0; i < input_message.Length; i++ )
            {
               
                if (input_message[i] == "processor&name") processor_name = input_message[i + 1];
                else if (input_message[i] == "message") message = input_message[i + 1];
                else if (input_message[i] == "received from") received_from = input_message[i + 1];
                else if (input_message[i] == "with time") with_time = input_message[i + 1];
                else if (input_message[i] == "clock time") clock_time = input_message[i + 1];
                else if (input_message[i] == "relative to") relative_to = input_message[i + 1];
                else if (input_message[i] == "clock-base") clock_base = input_message[i + 1];
                else if (input_message[i] == "with port") with_port = input_message[i + 1];
                else if (input_message[i] == "saying") saying = input_message[i + 1];
                else if (input_message[i] == "sigma") sigma = input_message[i + 1];
                else if (input_message[i] == "phase") phase = input_message[i + 1];
                else if (input_message[i] == "job") job = input_message[i + 1];
                else if (input_message[i] == "arrived_list") arrived_list = input_message[i + 1];
                else if (input_message[i] == "sloved_list") solved_list = input_message[i + 1];
                else if (input_message[i] == "clock") clock = input_message[i + 1];
                else if (input_message[i] == "total_ta") total_ta = input_message[i + 1];
                else if (input_message[i] == "job_id") job_id = input_message[i + 1];
                else if (input_message[i] == "processing_time") processing_time = input_message[i + 1];

            }

            // A "state" message without job_id writes three lines. With sigma 5, phase busy,
            // arrived "1 2", solved empty, clock 3 and total_ta 7, the last line is "state s = (5
            // busy <1 2> <> 3 7)".
            if (message == "state" && job_id == "")
            {
                TB_MESSAGE.Text += "state s = (";
                TB_MESSAGE.Text += sigma;
                TB_MESSAGE.Text += " ";
                TB_MESSAGE.Text += phase;
                TB_MESSAGE.Text += ")";
                TB_MESSAGE.Text += System.Environment.NewLine;
               
                TB_MESSAGE.Text += "saying: ";
                TB_MESSAGE.Text += saying;
                TB_MESSAGE.Text += System.Environment.NewLine;

                
                
                TB_MESSAGE.Text += "state s = (";
                TB_MESSAGE.Text += sigma;
                TB_MESSAGE.Text += " ";
                TB_MESSAGE.Text += phase;
                TB_MESSAGE.Text += " ";                
                TB_MESSAGE.Text += "<";
                TB_MESSAGE.Text += arrived_list;
                TB_MESSAGE.Text += "> ";
                TB_MESSAGE.Text += "<";
                TB_MESSAGE.Text += solved_list;
                TB_MESSAGE.Text += "> ";                   
                TB_MESSAGE.Text +=  clock;
                TB_MESSAGE.Text += " ";
                TB_MESSAGE.Text += total_ta;
                TB_MESSAGE.Text += ")";
                TB_MESSAGE.Text += System.Environment.NewLine;

                



            }
            else if (message == "state" && job_id != "")
            {
                // With a job_id, the third line carries job_id and processing_time in place of the
                // lists, for example "state s = (5 busy 12 3.5)".
                TB_MESSAGE.Text += "state s = (";
                TB_MESSAGE.Text += sigma;
                TB_MESSAGE.Text += " ";
                TB_MESSAGE.Text += phase;
                TB_MESSAGE.Text += ")";
                TB_MESSAGE.Text += System.Environment.NewLine;

                TB_MESSAGE.Text += "saying: ";
                TB_MESSAGE.Text += saying;
                TB_MESSAGE.Text += System.Environment.NewLine;


                TB_MESSAGE.Text += "state s = (";
                TB_MESSAGE.Text += sigma;
                TB_MESSAGE.Text += " ";
                TB_MESSAGE.Text += phase;
                TB_MESSAGE.Text += " ";
                TB_MESSAGE.Text += job_id;
                TB_MESSAGE.Text += " ";
                TB_MESSAGE.Text += processing_time;
                TB_MESSAGE.Text += ")";
                TB_MESSAGE.Text += System.Environment.NewLine;
            }
            


            else 
            { 

                // For "*", a non-empty clock_time selects the clock report (clock time, relative
                // to, clock-base). Otherwise a "*-message" header with sender and time is written.
                // Empty fields are left out.
                if (message == "*")
                {
                    if(clock_time != "")
                    {
                        if (clock_time != "")
                        {
                            TB_MESSAGE.Text += "clock time: ";
                            TB_MESSAGE.Text += clock_time;
                            TB_MESSAGE.Text += System.Environment.NewLine;
                        }
                        if (relative_to != "")
                        {
                            TB_MESSAGE.Text += "relative to: ";
                            TB_MESSAGE.Text += relative_to;
                            TB_MESSAGE.Text += System.Environment.NewLine;
                        }
                        if (clock_base != "")
                        {
                            TB_MESSAGE.Text += "clock-base: ";
                            TB_MESSAGE.Text += clock_base;
                            TB_MESSAGE.Text += System.Environment.NewLine;
                        }

                    }
                    else
                    {
                        TB_MESSAGE.Text += message;
                        TB_MESSAGE.Text += "-message";
                        TB_MESSAGE.Text += System.Environment.NewLine;
                        if (received_from != "")
                        {
                            TB_MESSAGE.Text += "received from: ";
                            TB_MESSAGE.Text += received_from;
                            TB_MESSAGE.Text += System.Environment.NewLine;
                        }
                        if (with_time != "")
                        {
                            TB_MESSAGE.Text += "with time: ";
                            TB_MESSAGE.Text += with_time;
                            TB_MESSAGE.Text += System.Environment.NewLine;
                        }
                    }
                     
                }
                else if (message == "Ext")
                {
                    // Ext messages show the header, sender, time, port and saying, each only when
                    // non-empty.
                    TB_MESSAGE.Text += message;
                    TB_MESSAGE.Text += "-message";
                    TB_MESSAGE.Text += System.Environment.NewLine;

                    if (received_from != "")
                    {
                        TB_MESSAGE.Text += "received from: ";
                        TB_MESSAGE.Text += received_from;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (with_time != "")
                    {
                        TB_MESSAGE.Text += "with time: ";
                        TB_MESSAGE.Text += with_time;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (with_port != "")
                    {
                        TB_MESSAGE.Text += "with port: ";
                        TB_MESSAGE.Text += with_port;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (saying != "")
                    {
                        TB_MESSAGE.Text += "saying: ";
                        TB_MESSAGE.Text += saying;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                }
                else 
                {
                    // Any other kind lists every non-empty field in a fixed order, with the header
                    // only when message is non-empty. job_id, processing_time, clock and total_ta
                    // are not printed here.
                    if (message != "")
                    {
                        TB_MESSAGE.Text += message;
                        TB_MESSAGE.Text += "-message";
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (received_from != "")
                    {
                        TB_MESSAGE.Text += "received from: ";
                        TB_MESSAGE.Text += received_from;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (with_time != "")
                    {
                        TB_MESSAGE.Text += "with time: ";
                        TB_MESSAGE.Text += with_time;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (clock_time != "")
                    {
                        TB_MESSAGE.Text += "clock time: ";
                        TB_MESSAGE.Text += clock_time;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (relative_to != "")
                    {
                        TB_MESSAGE.Text += "relative to: ";
                        TB_MESSAGE.Text += relative_to;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (clock_base != "")
                    {
                        TB_MESSAGE.Text += "clock-base: ";
                        TB_MESSAGE.Text += clock_base;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (with_port != "")
                    {
                        TB_MESSAGE.Text += "with port: ";
                        TB_MESSAGE.Text += with_port;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (saying != "")
                    {
                        TB_MESSAGE.Text += "saying: ";
                        TB_MESSAGE.Text += saying;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (sigma != "")
                    {
                        TB_MESSAGE.Text += "sigma: ";
                        TB_MESSAGE.Text += sigma;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (phase != "")
                    {
                        TB_MESSAGE.Text += "phase: ";
                        TB_MESSAGE.Text += phase;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (job != "")
                    {
                        TB_MESSAGE.Text += "job: ";
                        TB_MESSAGE.Text += job;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (arrived_list != "")
                    {
                        TB_MESSAGE.Text += "arrived list: ";
                        TB_MESSAGE.Text += arrived_list;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    if (solved_list != "")
                    {
                        TB_MESSAGE.Text += "solved list: ";
                        TB_MESSAGE.Text += solved_list;
                        TB_MESSAGE.Text += System.Environment.NewLine;
                    }
                    
                }

            }

            
        }

        /// <summary>
        /// Clears the accumulated text only when given exactly "clear"; any other text does
        /// nothing.
        /// </summary>
        public void set_textbox_clear(String message)
        {
            if (message == "clear")
            {
                this.TB_MESSAGE.Clear();
            }
        }

        private void GB_CRD_Enter(object sender, EventArgs e)
        {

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
        /// Builds a 263x158 bordered control holding a 250x150 captioned frame with a read-only,
        /// multiline, vertically scrolling 230x110 text box.
        /// </summary>
        private void InitializeComponent()
        {
            this.GB_CRD = new System.Windows.Forms.GroupBox();
            this.TB_MESSAGE = new System.Windows.Forms.TextBox();
            this.GB_CRD.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_CRD
            // 
            this.GB_CRD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GB_CRD.BackColor = System.Drawing.SystemColors.Control;
            this.GB_CRD.Controls.Add(this.TB_MESSAGE);
            this.GB_CRD.Font = new System.Drawing.Font("Cambria", 15F, System.Drawing.FontStyle.Bold);
            this.GB_CRD.ForeColor = System.Drawing.Color.Black;
            this.GB_CRD.Location = new System.Drawing.Point(5, 3);
            this.GB_CRD.Margin = new System.Windows.Forms.Padding(0);
            this.GB_CRD.Name = "GB_CRD";
            this.GB_CRD.Padding = new System.Windows.Forms.Padding(0);
            this.GB_CRD.Size = new System.Drawing.Size(250, 150);
            this.GB_CRD.TabIndex = 0;
            this.GB_CRD.TabStop = false;
            this.GB_CRD.Text = "groupBox1";
            this.GB_CRD.Enter += new System.EventHandler(this.GB_CRD_Enter);
            // 
            // TB_MESSAGE
            // 
            this.TB_MESSAGE.BackColor = System.Drawing.SystemColors.Control;
            this.TB_MESSAGE.Font = new System.Drawing.Font("Cambria", 13F, System.Drawing.FontStyle.Bold);
            this.TB_MESSAGE.ForeColor = System.Drawing.Color.Black;
            this.TB_MESSAGE.Location = new System.Drawing.Point(10, 31);
            this.TB_MESSAGE.Multiline = true;
            this.TB_MESSAGE.Name = "TB_MESSAGE";
            this.TB_MESSAGE.ReadOnly = true;
            this.TB_MESSAGE.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TB_MESSAGE.Size = new System.Drawing.Size(230, 110);
            this.TB_MESSAGE.TabIndex = 0;
            // 
            // NodeTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.GB_CRD);
            this.Name = "NodeTextBox";
            this.Size = new System.Drawing.Size(263, 158);
            this.GB_CRD.ResumeLayout(false);
            this.GB_CRD.PerformLayout();
            this.ResumeLayout(false);
        }
    }


}

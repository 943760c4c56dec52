/*
 * Replays a recorded run of simulation messages one step at a time: RecordMsg appends each message
 * to a forward list and, for undo, the message that last held the same slot, while the step, jump
 * and keyboard handlers move a position counter over that list. Every move stores the text to send
 * in SendToMAIN and then fires trigger.PerformClick, so whatever handles that button's click can
 * fetch the text through GetCurrentData. SetStateBuffer must size the per-slot state lists before
 * any RecordMsg call. Save writes the model structure, state variables and recorded messages to a
 * text file, and Load clears the replay state, queues the file's lines in F_MAIN.messageQ and
 * fires trigger_load.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;

namespace DEVS_DD
{
    public partial class F_REPLAY : Form
    {
        #region [Extension - File Load]
        /// <summary>
        /// Set to true once a file has been loaded; nothing in this class sets it back to false.
        /// </summary>
        public bool load_flag = false;

        /// <summary>
        /// Returns the number of characters copied into retVal, so 0 means the key was missing or
        /// empty and the empty default was used.
        /// </summary>
        [DllImport("kernel32")] // ini 파일 속 값 불러오기.
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion

        #region [Define - variable]
        public Button trigger = new Button(); // F_main과 연결해주기 위한 버튼 / replayer버튼 클릭 시, 메세지 보내는 역할
        public Button trigger_load = new Button(); // load버튼 클릭 시, 파일안의 메시지 보내는 역할
        /// <summary>
        /// Text for the next trigger click; set before every PerformClick and read back through
        /// GetCurrentData.
        /// </summary>
        private string SendToMAIN = "";

        /// <summary>
        /// Set only by the previous-step handler, to the message before the one being undone; left
        /// unchanged when there is none.
        /// </summary>
        public string fstr = "";
        /// <summary>
        /// Number of recorded messages currently applied, from 0 to fbuffer.Count; fbuffer[current]
        /// is the next one to send and bbuffer[current] undoes the last one sent.
        /// </summary>
        private int current = 0;
        public bool flag = false;
        private bool pressed = false;

        /// <summary>
        /// Latest message per slot, 'p' messages in pstate and 'm' messages in mstate; an empty
        /// string means that slot has had no message yet.
        /// </summary>
        List<string> pstate = new List<string>();
        List<string> mstate = new List<string>();
        /// <summary>
        /// bbuffer[k] undoes fbuffer[k - 1]: it holds the earlier message of the same slot, or,
        /// when the slot had none, the new message's text up to and including its first comma.
        /// </summary>
        List<string> bbuffer = new List<string>();
        List<string> fbuffer = new List<string>();
        #endregion

        public F_REPLAY()
        {
            InitializeComponent();

            bbuffer.Add(""); // bbuffer의 Index는 고정. 이유: GetSimuationMessage에서 current-1 하기 때문.
            previousmsg_button.Enabled = false;
            nextmsg_button.Enabled = false;
            frontmsg_button.Enabled = false;
            backmsg_button.Enabled = false;

            // Shows the form as soon as it is built; because a user close only hides it, the same
            // instance keeps its buffers across openings.
            this.Visible = true;
            // label1 overlaps the small read-only keyboard_event box that takes the arrow, Home
            // and End keys, so bringing it to the front keeps that box out of sight while it can
            // still hold focus.
            label1.BringToFront();
        }

        /// <summary>
        /// Index is 1-based: GetMessage(1) returns the first recorded message, and 0 or anything
        /// above fbuffer.Count throws.
        /// </summary>
        public string GetMessage(int index)
        {
            return fbuffer[index - 1];
        }

        /// <summary>
        /// Disables the backward buttons at position 0 and the forward buttons at the end of the
        /// recording; with nothing recorded, all four stay off.
        /// </summary>
        private void ButtonEnabled()
        {
            if (current < 1) // Replayer 슬라이드 바 버튼들 초기화
            {
                previousmsg_button.Enabled = false;
                frontmsg_button.Enabled = false;
            }
            else
            {
                previousmsg_button.Enabled = true;
                frontmsg_button.Enabled = true;
            }

            if (current == fbuffer.Count())
            {
                nextmsg_button.Enabled = false;
                backmsg_button.Enabled = false;
            }
            else
            {
                nextmsg_button.Enabled = true;
                backmsg_button.Enabled = true;
            }

            // Returns focus to the hidden key box so arrow keys keep stepping after a button
            // click.
            keyboard_event.Focus();

        }

        public string GetCurrentData()
        {
            return SendToMAIN;
        }

        /// <summary>
        /// Appends count empty slots to both state lists; RecordMsg's index must be below the total
        /// added, and a second call adds more slots rather than resetting the existing ones.
        /// </summary>
        public void SetStateBuffer(int count)
        {
            for (int i = 0; i < count; i++)
            {
                pstate.Add("");
                mstate.Add("");
            }
        }

        /// <summary>
        /// message must be non-empty, since its first character picks pstate or mstate; index
        /// selects the slot within that list.
        /// </summary>
        public void RecordMsg(string message, int index)
        {
            // multi-thread에서 file 접근 시 cross-thread exception 발생 -> 체크 해제
            Control.CheckForIllegalCrossThreadCalls = false;
            fbuffer.Add(message);

            if (message[0] == 'p')
            {
                // Example: with slot empty, "p1,x" pushes "p1," as its undo entry; a later "p1,y"
                // in the same slot pushes "p1,x".
                if (pstate[index] == "") bbuffer.Add(message.Split(',')[0] + ",");
                else bbuffer.Add(pstate[index]);
                pstate[index] = message;
            }
            else if (message[0] == 'm')
            {
                if (mstate[index] == "") bbuffer.Add(message.Split(',')[0] + ",");
                else bbuffer.Add(mstate[index]);
                mstate[index] = message;
            }

            current = fbuffer.Count(); // 가장 최근의 메세지로 바로 이동되도록 할 목적
            numBox.Text = current.ToString();
            ButtonEnabled();
        }

        #region [Replayer -  KeyBoard's Event]
        private void keyboard_event_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // pressed blocks a second key from being handled while Delay is pumping messages
            // through DoEvents. Every key clears it once handled.
            if (!pressed)
            {
                pressed = true;
                // Right and Left act only while the matching button is enabled; End and Home call
                // their handlers regardless of button state.
                switch (e.KeyCode)
                {
                    case Keys.Right:
                        if (nextmsg_button.Enabled)
                        {
                            nextmsg_button_Click(sender, e);
                            // The 50 ms pause runs with pressed still true, so keys that repeat
                            // during it are dropped instead of queuing more steps.
                            Delay(50);
                        }
                        pressed = false;
                        keyboard_event.Focus();
                        break;
                    case Keys.Left:
                        if (previousmsg_button.Enabled)
                        {
                            previousmsg_button_Click(sender, e);
                            Delay(50);
                        }
                        pressed = false;
                        keyboard_event.Focus();
                        break;
                    case Keys.End:
                        backmsg_button_Click(sender, e);
                        pressed = false;
                        break;
                    case Keys.Home:
                        frontmsg_button_Click(sender, e);
                        pressed = false;
                        break;
                    default:
                        pressed = false;
                        break;
                }
            }
        }
        #endregion

        #region [Replayer -  Button Event]
        public void previousmsg_button_Click(object sender, EventArgs e) // Previous Msg 버튼
        {
            // bbuffer[current] is the undo entry for the last message sent, fbuffer[current - 1].
            SendToMAIN = bbuffer[current];
            try
            {
                // At current 1 this index is -1; the exception is swallowed and fstr keeps its
                // earlier value.
                fstr = fbuffer[current - 2];
            }
            catch(ArgumentOutOfRangeException){}
            
            trigger.PerformClick();
            current--;
            numBox.Text = current.ToString();
            ButtonEnabled();
        }

        private void nextmsg_button_Click(object sender, EventArgs e) // Next Msg 버튼
        {
            // Sends the next message, then advances; the button is disabled at current ==
            // fbuffer.Count, which keeps this index in range.
            SendToMAIN = fbuffer[current];
            trigger.PerformClick();
            current++;
            numBox.Text = current.ToString();
            ButtonEnabled();
        }

        private void frontmsg_button_Click(object sender, EventArgs e) // Frontmsg 버튼
        {
            // Walks the slots from last to first, sending each used slot's text up to its first
            // comma, with a 50 ms pause after every click.
            for (int i = pstate.Count() - 1; i >= 0; i--)
            {
                if (pstate[i] != "") SendToMAIN = pstate[i].Split(',')[0] + ",";
                trigger.PerformClick();
                Delay(50);

                if (mstate[i] != "") SendToMAIN = mstate[i].Split(',')[0] + ",";
                trigger.PerformClick();
                Delay(50);
            }
            current = 0;
            numBox.Text = "0";
            ButtonEnabled();
        }

        private void backmsg_button_Click(object sender, EventArgs e) // Backmsg 버튼
        {
            // Sends the latest full message of each used slot, so the display reaches the final
            // state without replaying every step in between.
            for (int i = pstate.Count() - 1; i >= 0; i--)
            {
                if (pstate[i] != "") SendToMAIN = pstate[i];
                trigger.PerformClick();
                Delay(50);

                if (mstate[i] != "") SendToMAIN = mstate[i];
                trigger.PerformClick();
                Delay(50);
            }
            current = fbuffer.Count();
            numBox.Text = current.ToString();
            ButtonEnabled();
        }
        #endregion

        #region [Replayer - Ect]

        // 재실행시간보다 딜레이를 정확히 잡기 위한 Delay 함수
        private static DateTime Delay(int MS)
        {
            // Busy-waits until MS milliseconds have passed, calling DoEvents on each turn so the
            // form keeps painting and handling input; any event handler, this form's own included,
            // can run inside the wait.
            DateTime ThisMoment = DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MS);
            DateTime AfterWards = ThisMoment.Add(duration);

            while (AfterWards >= ThisMoment)
            {
                System.Windows.Forms.Application.DoEvents();
                ThisMoment = DateTime.Now;
            }
            // Returns the time the wait ended; the callers here ignore it.
            return DateTime.Now;
        }

        #endregion

        #region [Numbox Event]
        private void numBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter jumps; example: typing 12 with 8 messages recorded clamps to 8 and sends
            // fbuffer[7].
            if (e.KeyCode == Keys.Return)
            {
                int value = 0;
                // TryParse leaves value at 0 on failure, such as an empty box.
                int.TryParse(numBox.Text, out value); // 사용자가 적어놓은 Position Index
                if (value > fbuffer.Count) value = fbuffer.Count; // ~ Index 까지

                // GetMessage reads fbuffer[value - 1], so the number typed here is 1-based. A
                // value of 0, an empty box, or nothing recorded jumps nowhere.
                if (value < 1) return;
                // Only the message at the target position is sent, not those between the old and
                // new positions.
                SendToMAIN = GetMessage(value); // 해당 Index의 message
                trigger.PerformClick();

                current = value;
                numBox.Text = current.ToString();
                ButtonEnabled();
                keyboard_event.Focus();
            }
        }

        private void numBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and Backspace through, so no sign can be typed; pasted text does
            // not pass through this handler.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true; // 입력을 취소
            }
        }
        #endregion

        #region [Replayer - File IO Event]
        private void R_save_button_Click(object sender, EventArgs e)
        {
            Stream myStream;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            #region ## 경로재설정 ##
            // Example: a startup path of C:\work\bin\Debug with ini value Demo becomes
            // C:\work\projects\Demo\; "bin" is matched anywhere in the path, including inside a
            // longer folder name.
            string path = Application.StartupPath;
            string rep = "bin";

            string projectName = "";
            FileInfo fi = new FileInfo(".\\PATH.ini");     // ini 파일 읽기.
            if (fi.Exists == true)
            {
                StringBuilder sb = new StringBuilder(255);
                // The ini path is relative, so it is resolved against the current working
                // directory, which can differ from the startup path.
                if (GetPrivateProfileString("ProjectPath", "PATH", "", sb, 255, ".\\PATH.ini") != 0)
                {
                    projectName = sb.ToString();
                }
            }

            // The path is cut at the first "bin" in the startup path; with no "bin" in it, the
            // projects folder sits in the startup folder. An empty or missing ini entry gives
            // "projects\\\\".
            int cut = path.IndexOf(rep);
            path = (cut < 0 ? path + "\\" : path.Substring(0, cut)) + "projects\\" + projectName + "\\"; // projects폴더/프로젝트명/ 까지 만들기

            string fullDir = path + "\\DiagramDisplaySimulationSave"; //DiagramDiasplaySimulationSave경로 폴더 만들기
            DirectoryInfo di = new DirectoryInfo(fullDir);
            // Create also makes any missing parent folders, so the dialog can open in this folder.
            if (!di.Exists) di.Create();

            path += "DiagramDisplaySimulationSave\\"; // projects폴더/프로젝트명/DiagramDiasplaySimulationSave/ 까지 만들기
            #endregion

            saveFileDialog1.InitialDirectory = path;
            saveFileDialog1.Filter = "txt files (*.txt) | *.txt | All files(*.*) | *.*";
            // Index 2 picks the second filter pair, All files.
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    StreamWriter sw = new StreamWriter(myStream);

                    #region [파일 저장형식] ◈
                    // A header line, then a "0=0|" line listing each model structure entry
                    // followed by "|".
                    sw.Write("[Model Structure]\r\n0=0|");  // 모델구조

                    for (int i = 0; i < F_MAIN.model_strucutre.Count(); i++)
                    {
                        sw.Write(F_MAIN.model_strucutre[i]);
                        sw.Write("|");
                    }

                    // Each state-variable model writes its name and a colon before every status
                    // entry from index 1 on, with no separator between entries.
                    sw.Write("\r\n0=1|"); // 상태변수
                    for (int i = 0; i < F_STATE.state_var.Count(); i++)
                    {
                        string modelName = F_STATE.state_var[i][0];

                        List<string> statusList = F_STATE.FindStatusList(modelName);
                        for (int j = 1; j < statusList.Count(); j++)
                        {
                            sw.Write(modelName + ":");
                            sw.Write(statusList[j]);
                        }
                    }

                    sw.WriteLine("\r\n[Simulation Message]"); // 시뮬레이션 정보

                    // Lines are numbered from 1 to match the numBox positions, and the last
                    // character of each stored message is dropped; a stored "abc;" is saved as
                    // "1=abc".
                    for (int i = 0; i < fbuffer.Count(); i++) // 저장되어 있는 Message Bufferfile을 하나씩 읽어 들어감.
                    {
                        string msgWithNumber = ""; // 시뮬레이션 정보를 담음
                        msgWithNumber += (i + 1);
                        msgWithNumber += "=";
                        msgWithNumber += fbuffer[i];
                        msgWithNumber = msgWithNumber.Remove(msgWithNumber.Length - 1);
                        sw.WriteLine(msgWithNumber);
                    }
                    sw.Close();
                    #endregion

                    myStream.Close();
                }
            }
        }

        private void R_load_button_Click(object sender, EventArgs e)
        {
            Stream myStream;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files(*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = openFileDialog1.OpenFile()) != null)
                {
                    // The loaded run takes the place of what was recorded before.
                    current = 0;
                    // Resets everything recorded, with bbuffer keeping its placeholder at index 0;
                    // pstate and mstate become empty, so RecordMsg needs SetStateBuffer to size
                    // them again.
                    load_flag = true;
                    fbuffer.Clear();
                    bbuffer.RemoveRange(1, bbuffer.Count - 1);
                    pstate.Clear();
                    mstate.Clear();
                    F_MAIN.messageQ.Clear();
                    StreamReader sr = new StreamReader(myStream);

                    // messageQ is emptied first, so it ends up holding only this file's lines,
                    // each queued unchanged, headers included.
                    while (!sr.EndOfStream)
                    {
                        string str = sr.ReadLine();
                        F_MAIN.messageQ.Enqueue(str);
                    }
                    // trigger_load fires once every line is queued, while the reader is still
                    // open.
                    trigger_load.PerformClick();
                    sr.Close();
                    myStream.Close();
                }
                else MessageBox.Show("Wrong file");
            }
            // Focus returns to the hidden key box whether or not a file was chosen.
            keyboard_event.Focus();
        }
        #endregion
    }
}

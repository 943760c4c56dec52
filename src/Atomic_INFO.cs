/*
 * Shows one atomic model in a scrollable user control, with fixed group boxes for model, inport,
 * outport, sigma and phase, plus one group box per state variable built from the var dictionary.
 * Callers set titles and label texts through the setter methods, and show or hide boxes with the
 * visibility methods, which take the string "true" or anything else. setStateVariables must run
 * after var is filled and before LB_SET or GB_VISIBLE_TF, because those index the arrays it
 * creates. WATGroupBox and INOUTGroupBox paint their own borders, so scrolling repaints the panel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace DEVS_DD {
	public partial class Atomic_INFO : UserControl {

		public Atomic_INFO() {
			InitializeComponent();
			// The designer only wires the Scroll event, so wheel scrolling gets its own repaint
			// handler here.
			panel.MouseWheel += new MouseEventHandler(panel_MouseWheel);
		}
		public string type;
		public string parent;
		public string name;
		public  int depth;
		
		private void panel_MouseWheel(object sender, MouseEventArgs e) {
			// Repaints the whole panel at once after the wheel scrolls it.
			panel.Refresh();
		}

		///**
		///* GroupBox Visible true or false function
		///**/
		public void GB_MODEL_VISIBLE_TF(string tf) {
			// Only the exact, case-sensitive string "true" shows the box; any other value, such as
			// "True" or null, hides it.
			if ( tf == "true" )
				GB_MODEL.Visible = true;
			else
				GB_MODEL.Visible = false;
		}
		public void GB_INPORT_VISIBLE_TF(string tf) {
			if ( tf == "true" )
				GB_INPORT.Visible = true;
			else
				GB_INPORT.Visible = false;
		}
		public void GB_OUTPORT_VISIBLE_TF(string tf) {
			if ( tf == "true" )
				GB_OUTPORT.Visible = true;
			else
				GB_OUTPORT.Visible = false;
		}
		public void GB_SIGMA_VISIBLE_TF(string tf) {
			// Sigma needs both the caller's "true" and its show flag from GB_SIGMA_SELECT, so a
			// deselected sigma box stays hidden.
			if ( tf == "true" && GB_SIGMA.show)
				GB_SIGMA.Visible = true;
			else
				GB_SIGMA.Visible = false;
		}
		public void GB_PHASE_VISIBLE_TF(string tf) {
			if ( tf == "true" && GB_PHASE.show )
				GB_PHASE.Visible = true;
			else
				GB_PHASE.Visible = false;
		}
		

		///**
		///*	var groupBox Visible 변경
		///*	name 변수를 private variable에서 찾아 index구함
		///**/
		public void GB_VISIBLE_TF(string name, string tf) {
			// Finds the key whose value equals name, comparing against the full text in var rather
			// than a shortened box title. If nothing matches, FirstOrDefault gives the default
			// pair, so index 0 is used.
			int index = var.FirstOrDefault(x => x.Value == name).Key;
			if ( tf == "true" && ( GB_VAR[index].show ) ) {
				GB_VAR[index].Visible = true;
			}
			else {
				GB_VAR[index].Visible = false;
			}
		}
		//	---------------------------------------------------------------------------------------------------//
		///**
		///*GroupBox, Label Controls Setting
		///*if text is over 153pixel, set ToolTip text and -> cut label.text(...)
		///**/
		public void setStateVariables() {
			// The arrays are sized by var.Count, but only keys 0 to Count-1 are filled, so any
			// slot whose key is missing stays null.
			LB_VAR = new LabelBox[ var.Count ];
			VariablePanels = new PanelBox[ var.Count ];
			GB_VAR = new WATGroupBox[ var.Count ];
			Font f = new Font("Cambria", 15, FontStyle.Bold);
			string temp;
			for ( int i = 0;i < var.Count;i++ ) {
				if ( var.TryGetValue(i,out temp) ) {
					LB_VAR[ i ] = new LabelBox();
					VariablePanels[ i ] = new PanelBox();
					GB_VAR[ i ] = new WATGroupBox();
					// A title wider than 153 pixels in this font gets a tooltip with the full
					// text. It is then cut one character at a time until it measures under 139
					// pixels, and "..." is appended.
					if ( TextRenderer.MeasureText(temp,f).Width > 153 ) {
						GB_VAR[ i ].tooltip = new ToolTip();
						GB_VAR[ i ].tooltip.SetToolTip(GB_VAR[ i ],temp);
						for ( int cut = temp.Length-1;cut > 0;cut-- ) {
							temp = temp.Substring(0,cut);
							if ( TextRenderer.MeasureText(temp,f).Width < 139 ) {
								temp += "...";
								break;
							}
						}
					}
					GB_VAR[ i ].Name = temp;
					GB_VAR[ i ].Text = temp+" ";
					// Places boxes three per row, 200 pixels apart across and 140 down, starting
					// below the fixed boxes; for example, i = 4 lands at (250, 420).
					GB_VAR[ i ].Location = new Point(50+200*( i%3 ),280+140*( i/3 ));
					panel.Controls.Add(GB_VAR[ i ]);
					// Box, then PanelBox, then LabelBox mirrors the fixed sigma and phase boxes,
					// so long values scroll inside the panel.
					GB_VAR[ i ].Controls.Add(VariablePanels[ i ]);
					VariablePanels[ i ].Controls.Add(LB_VAR[ i ]);
				}

			}
			// The font is only used for measuring titles in this method.
			f.Dispose();
		}
		// ---------------------------------------------------------------------------------------------------------//
	
		///**
		///*label Text SetFunction
		///**/
		public void LB_SET(int num , string temp) {
			// num indexes LB_VAR, so it must be a key from 0 to var.Count-1, and setStateVariables
			// must already have run.
			LB_VAR[ num ].Text = temp;
		}
		public void LB_INPORT_SET(string temp) {
			LB_INPORT.Text = temp;
		}
		public void LB_OUTPORT_SET(string temp) {
			LB_OUTPORT.Text = temp;
		}
		public void LB_SIGMA_SET(string temp) {
			LB_SIGMA.Text = temp;
		}
		public void LB_PHASE_SET(string temp) {
			LB_PHASE.Text = temp;
		}
		// ---------------------------------------------------------------------------------//
		///GroupBox Text SETFUNCTION
		public void GB_INPORT_SET(string temp) {
			// Port, sigma and phase titles are lowercased, while GB_MODEL_SET uppercases the model
			// title.
			GB_INPORT.Text = temp.ToLower();
		}
		public void GB_OUTPORT_SET(string temp) {
			GB_OUTPORT.Text = temp.ToLower();
		}
		public void GB_SIGMA_SET(string temp) {
			GB_SIGMA.Text = temp.ToLower();
		}
		public void GB_PHASE_SET(string temp) {
			GB_PHASE.Text = temp.ToLower();
		}
		public void GB_MODEL_SET(string temp) {
			GB_MODEL.Text = temp.ToUpper();
		}
		public void GB_SIGMA_SELECT(bool tf) {
			// Only gates later GB_SIGMA_VISIBLE_TF calls; it does not change the current
			// visibility.
			GB_SIGMA.show = tf;
		}
		public void GB_PHASE_SELECT(bool tf) {
			GB_PHASE.show = tf;
		}
		/// <summary>
		/// Resets only the fixed boxes, hiding them and clearing their labels; the state variable
		/// boxes keep their visibility and texts.
		/// </summary>
		public void initialize() {
			GB_MODEL_VISIBLE_TF("false");
			GB_INPORT_VISIBLE_TF("false");
			GB_OUTPORT_VISIBLE_TF("false");
			GB_SIGMA_VISIBLE_TF("false");
			GB_PHASE_VISIBLE_TF("false");
			LB_INPORT_SET("");
			LB_OUTPORT_SET("");
			LB_PHASE_SET("");
			LB_SIGMA_SET("");
		}
		private void panel_Scroll(object sender , ScrollEventArgs e) {
			panel.Refresh();
		}

	}
	///**
	///*This class draw Emphasizing line when groupbox has one groupbox text.format
	///**/
	public class WATGroupBox : GroupBox {
		/// <summary>
		/// Set by setStateVariables only when a title had to be shortened; otherwise it stays null.
		/// </summary>
		public ToolTip tooltip;
		private Color borderColor;
		public Color BorderColor {
			get { return borderColor; }
			set {
				borderColor = value;
				this.Invalidate(); }}
		/// <summary>
		/// Read by Atomic_INFO's visibility methods before a box is shown; defaults to true.
		/// </summary>
		public bool show = true;
		public WATGroupBox() {
			this.borderColor = Color.ForestGreen;
			this.Font = new Font("Cambria", 15, FontStyle.Bold);
			this.Size = new Size(170, 110);
			// UserPaint hands all drawing to OnPaint, and double buffering with
			// AllPaintingInWmPaint avoids flicker when the panel repaints on scroll.
			this.SetStyle(
				ControlStyles.DoubleBuffer | 
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.UserPaint, true);
			this.UpdateStyles();
		}
		protected override void OnPaint(PaintEventArgs e) {
			int borderWidth = 2;
			Size size = TextRenderer.MeasureText(this.Text,Font);
			Rectangle clipRecY = this.ClientRectangle;
			// The border starts half a title height down, so its top edge runs through the middle
			// of the title.
			clipRecY.Y += size.Height/2;
			clipRecY.Height -= size.Height/2;
			ControlPaint.DrawBorder(e.Graphics,clipRecY, borderColor, borderWidth, ButtonBorderStyle.Solid, 
                                                borderColor, borderWidth, ButtonBorderStyle.Solid, 
                                                borderColor, borderWidth, ButtonBorderStyle.Solid, 
                                                borderColor, borderWidth, ButtonBorderStyle.Solid);
			Rectangle clipRec = this.ClientRectangle;
			clipRec.X += 6;
			clipRec.Width = size.Width;
			clipRec.Height = size.Height;
			// Filling the title area with the back color masks the border behind the text, 6
			// pixels in from the left, before the text is drawn over it.
			using ( SolidBrush back = new SolidBrush(this.BackColor) ) e.Graphics.FillRectangle(back,clipRec);
			using ( SolidBrush fore = new SolidBrush(this.ForeColor) ) e.Graphics.DrawString(this.Text,this.Font, fore, clipRec);
		}

	}

	///**
	///*This class draw Emphasizing line when groupbox has two groupbox text.format
	///**/
	public class INOUTGroupBox : GroupBox {
		public ToolTip tooltip;
		private Color borderColor;
		public Color BorderColor {
			get { return borderColor; }
			set {
				borderColor = value;
				this.Invalidate();
			}
		}
		public bool show = true;
		public INOUTGroupBox() {
			this.borderColor = Color.LightGreen;
			this.Font = new Font("Cambria", 15, FontStyle.Bold);
			this.Size = new Size(170, 110);
			this.SetStyle(
				ControlStyles.DoubleBuffer | 
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.UserPaint , true);
			this.UpdateStyles();
		}
		protected override void OnPaint(PaintEventArgs e) {
			// Paints the same way as WATGroupBox, but with a 3-pixel border.
			int borderWidth = 3;
			Size size = TextRenderer.MeasureText(this.Text,Font);
			Rectangle clipRecY = this.ClientRectangle;
			clipRecY.Y += size.Height / 2;
			clipRecY.Height -= size.Height / 2;
			ControlPaint.DrawBorder(e.Graphics,clipRecY, borderColor, borderWidth, ButtonBorderStyle.Solid,
												borderColor, borderWidth, ButtonBorderStyle.Solid,
												borderColor, borderWidth, ButtonBorderStyle.Solid,
												borderColor, borderWidth, ButtonBorderStyle.Solid);
			Rectangle clipRec = this.ClientRectangle;
			clipRec.X += 6;
			clipRec.Width = size.Width;
			clipRec.Height = size.Height;
			using ( SolidBrush back = new SolidBrush(this.BackColor) ) e.Graphics.FillRectangle(back,clipRec);
			using ( SolidBrush fore = new SolidBrush(this.ForeColor) ) e.Graphics.DrawString(this.Text, this.Font, fore,clipRec);
		}

	}

	///**
	///* Atomic_INFO UI LabelBox
	///**/
	public class LabelBox : Label {
		public LabelBox() {
			this.Size = new Size(76, 26);
			this.Location = new Point(0, 6);
			this.Font = new Font("Cambria", 13, FontStyle.Bold);
		}
	}

	///**
	///* Atomic_INFO UI PanelBox
	///**/
	public class PanelBox : Panel {
		public PanelBox() {
			// Matches the designer's sigmapanel and panel1 in size and position.
			this.Size = new Size(160, 70);
			this.Location = new Point(5, 32);
			this.AutoScroll = true;
		}
	}
}

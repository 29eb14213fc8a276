/*
 * Runs a borderless, skinned calculator window whose keys are PictureBoxes that show a pressed
 * image on MouseDown and drop it on MouseUp. Mouse clicks and the keyboard both reach the same
 * handlers. Those handlers set main.cal.key, call main.cal.action on the shared
 * Curr/Prev/oper/key_last/Rest state, and pass the text to show to disp_numbers. disp_numbers
 * stores that text in main.cal.Disp, raises redraw_disp_panel and invalidates the display, and
 * display_paint or OnPaint then builds a 229x49 bitmap from digit GIFs placed by disp_pos.
 * Operator presses also write the operand to a RichTextBox paper tape: assign_pt runs before
 * action and papertape_act after it. That tape can be previewed, printed, saved as RTF or cleared.
 * A style menu built from the skin and sound folders swaps skins and key sounds by unpacking
 * archives and re-applying colours through reStyleForm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using PureComponents.NicePanel;
using System.IO;
using Polar.Zip;

namespace Cal9
{
	public class FormMainSmall : System.Windows.Forms.Form
	{
		/// <summary>
		/// Right-hand panel placed at x 240 next to the keypad; its only child is the paper_tape
		/// RichTextBox.
		/// </summary>
		internal PureComponents.NicePanel.NicePanel NicePanelLaunchbar;
		/// <summary>
		/// Left-hand panel that hosts the display panel, the two menu icons, every key PictureBox
		/// and the two quote labels, so its style colours frame the whole keypad.
		/// </summary>
		internal PureComponents.NicePanel.NicePanel display_m;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The key PictureBoxes get no image from the designer; an image appears only while a key
		/// is held (or, for the rounding and decimal keys, while a mode is selected), and is set
		/// back to null on release.
		/// </summary>
		public System.Windows.Forms.PictureBox Bequal;
		public System.Windows.Forms.PictureBox Bplus;
		public System.Windows.Forms.PictureBox Bminus;
		public System.Windows.Forms.PictureBox Bdiv1x;
		public System.Windows.Forms.PictureBox Bpoint;
		public System.Windows.Forms.PictureBox B3;
		public System.Windows.Forms.PictureBox B6;
		public System.Windows.Forms.PictureBox B9;
		public System.Windows.Forms.PictureBox Bmultiply;
		public System.Windows.Forms.PictureBox Bpower2;
		public System.Windows.Forms.PictureBox B0;
		public System.Windows.Forms.PictureBox B2;
		public System.Windows.Forms.PictureBox B5;
		public System.Windows.Forms.PictureBox B8;
		public System.Windows.Forms.PictureBox Bdivide;
		public System.Windows.Forms.PictureBox Binvert;
		public System.Windows.Forms.PictureBox B00;
		public System.Windows.Forms.PictureBox B1;
		public System.Windows.Forms.PictureBox B4;
		public System.Windows.Forms.PictureBox B7;
		public System.Windows.Forms.PictureBox Bpercent;
		public System.Windows.Forms.PictureBox Bsqrt;
		public System.Windows.Forms.PictureBox Bce;
		public System.Windows.Forms.PictureBox Bc;
		public System.Windows.Forms.PictureBox Bmminus;
		public System.Windows.Forms.PictureBox Bmplus;
		public System.Windows.Forms.PictureBox Bmr;
		public System.Windows.Forms.PictureBox Bmc;
		public System.Windows.Forms.PictureBox Bdn;
		public System.Windows.Forms.PictureBox B54;
		public System.Windows.Forms.PictureBox Bup;
		public System.Windows.Forms.PictureBox Bbacksp;
		/// <summary>
		/// Scratch image shared by every drawing helper: each helper loads a file into it, draws it
		/// once and disposes it before returning, so it never holds a live image between calls.
		/// </summary>
		private System.Drawing.Image theimage;
		/// <summary>
		/// Pressed-state image data for each key, read with Image.FromStream on every MouseDown and
		/// matching KeyDown; they must hold image data before the first press because nothing in
		/// this form fills them.
		/// </summary>
		public System.IO.MemoryStream B0_p;
		public System.IO.MemoryStream B00_p;
		public System.IO.MemoryStream B1_p;
		public System.IO.MemoryStream B2_p;
		public System.IO.MemoryStream B3_p;
		public System.IO.MemoryStream B4_p;
		public System.IO.MemoryStream B5_p;
		public System.IO.MemoryStream B6_p;
		public System.IO.MemoryStream B7_p;
		public System.IO.MemoryStream B8_p;
		public System.IO.MemoryStream B9_p;
		public System.IO.MemoryStream Bpercent_p;
		public System.IO.MemoryStream Bmc_p;
		public System.IO.MemoryStream Bmr_p;
		public System.IO.MemoryStream Bmplus_p;
		public System.IO.MemoryStream Bmminus_p;
		public System.IO.MemoryStream Bc_p;
		public System.IO.MemoryStream Bce_p;
		public System.IO.MemoryStream Bplus_p;
		public System.IO.MemoryStream Bminus_p;
		public System.IO.MemoryStream Bmultiply_p;
		public System.IO.MemoryStream Bdivide_p;
		public System.IO.MemoryStream Bequal_p;
		public System.IO.MemoryStream Bpoint_p;
		public System.IO.MemoryStream Bsqrt_p;
		public System.IO.MemoryStream Binvert_p;
		public System.IO.MemoryStream Bpower2_p;
		public System.IO.MemoryStream Bdiv1x_p;
		public System.IO.MemoryStream Bbacksp_p;
		public System.IO.MemoryStream Bup_p;
		public System.IO.MemoryStream B54_p;
		public System.IO.MemoryStream Bdn_p;
		/// <summary>
		/// Images for the decimal-places strip (Badd2), one per selectable setting; reStyleForm and
		/// Badd2_MouseDown choose among them.
		/// </summary>
		public System.IO.MemoryStream Baddf_n;
		public System.IO.MemoryStream Badd4_n;
		public System.IO.MemoryStream Badd2_n;
		public System.IO.MemoryStream Badd1_n;
		public System.IO.MemoryStream Badd0_n;
		public System.IO.MemoryStream Badda_n;
		public System.IO.MemoryStream bg_skin_main;
		public System.IO.MemoryStream bg_skin_print;
		private System.Windows.Forms.PictureBox menu_file;
		private System.Windows.Forms.PictureBox menu_style;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel display_panel;
		private System.Windows.Forms.Label quote_l1;
		private System.Windows.Forms.Label quote_l2;
		private System.Windows.Forms.RichTextBox paper_tape;
		public System.Windows.Forms.PictureBox Badd2;
		private System.Windows.Forms.ContextMenu context_mnu_file;
		private System.Windows.Forms.MenuItem mnuRegister;
		private System.Windows.Forms.MenuItem mnuPaperTape;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.MenuItem mnuPaperPrint;
		private System.Windows.Forms.MenuItem mnuPaperSave;
		private System.Windows.Forms.MenuItem mnuPaperClear;
		private System.Windows.Forms.MenuItem mnuPaperShow;
		private System.Windows.Forms.MenuItem mnuPaperPosition;
		private System.Windows.Forms.MenuItem mnuButtonLay;
		private System.Windows.Forms.ContextMenu context_mnu_style;
		/// <summary>
		/// Index of the next tape line to print; it survives between PrintPage calls so a new page
		/// continues where the last one stopped, and returns to 0 after the last line.
		/// </summary>
		private int linesPrinted;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Tape text split into lines by printDocument1_BeginPrint and consumed by
		/// printDocument1_PrintPage.
		/// </summary>
		private string[] lines;

	
		/// <summary>
		/// Geometry of the digit display (origin, cell size, gap, memory-marker size), filled once
		/// by set_disp_pos and read by every drawing helper.
		/// </summary>
		private disp_pos_st disp_pos = new disp_pos_st();

		/// <summary>
		/// Captured when the form is constructed; the skin and sound folder scans in
		/// GenMenuStyleNew use it, while the relative paths passed to unzip and File.Copy resolve
		/// against whatever the current directory is at call time.
		/// </summary>
		private string CurrPath = System.Environment.CurrentDirectory;

		/// <summary>
		/// Form-level counter; GenMenuStyleNew and printDocument1_BeginPrint each declare a local i
		/// that hides it.
		/// </summary>
		private int i = 2;

		/// <summary>
		/// Counts how many times a display bitmap was actually rebuilt, not how many paint events
		/// arrived.
		/// </summary>
		public int redraw_count = 0;

		/// <summary>
		/// Paper-tape text colours: normal lines in black, negative results in red, other results
		/// in blue.
		/// </summary>
		private System.Drawing.Color ppt_color_normal = System.Drawing.Color.Black;
		private System.Drawing.Color ppt_color_minus = System.Drawing.Color.Red;
		private System.Drawing.Color ppt_color_result = System.Drawing.Color.Blue;

		/// <summary>
		/// set_disp_pos must run before the first paint, since every drawing helper reads disp_pos
		/// for coordinates.
		/// </summary>
		public FormMainSmall()
		{
			InitializeComponent();
			set_disp_pos();
					
			// Pairs each key's MouseDown and MouseUp with its pressed-image handlers; the Click
			// handlers that do the calculation are attached in InitializeComponent.
			this.B0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B0_MouseDown);
			this.B0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B0_MouseUp);
			this.B00.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B00_MouseDown);
			this.B00.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B00_MouseUp);
			this.B1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B1_MouseDown);
			this.B1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B1_MouseUp);
			this.B2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B2_MouseDown);
			this.B2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B2_MouseUp);
			this.B3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B3_MouseDown);
			this.B3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B3_MouseUp);
			this.B4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B4_MouseDown);
			this.B4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B4_MouseUp);
			this.B5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B5_MouseDown);
			this.B5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B5_MouseUp);
			this.B6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B6_MouseDown);
			this.B6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B6_MouseUp);
			this.B7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B7_MouseDown);
			this.B7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B7_MouseUp);
			this.B8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B8_MouseDown);
			this.B8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B8_MouseUp);
			this.B9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B9_MouseDown);
			this.B9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B9_MouseUp);
			this.Bpercent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bpercent_MouseDown);
			this.Bpercent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bpercent_MouseUp);
			this.Bmc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bmc_MouseDown);
			this.Bmc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bmc_MouseUp);
			this.Bmr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bmr_MouseDown);
			this.Bmr.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bmr_MouseUp);
			this.Bmplus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bmplus_MouseDown);
			this.Bmplus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bmplus_MouseUp);
			this.Bmminus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bmminus_MouseDown);
			this.Bmminus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bmminus_MouseUp);
			this.Bc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bc_MouseDown);
			this.Bc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bc_MouseUp);
			this.Bce.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bce_MouseDown);
			this.Bce.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bce_MouseUp);
			this.Bplus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bplus_MouseDown);
			this.Bplus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bplus_MouseUp);
			this.Bminus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bminus_MouseDown);
			this.Bminus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bminus_MouseUp);
			this.Bmultiply.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bmultiply_MouseDown);
			this.Bmultiply.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bmultiply_MouseUp);
			this.Bdivide.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bdivide_MouseDown);
			this.Bdivide.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bdivide_MouseUp);
			this.Bequal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bequal_MouseDown);
			this.Bequal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bequal_MouseUp);
			this.Bpoint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bpoint_MouseDown);
			this.Bpoint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bpoint_MouseUp);
			this.Bsqrt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bsqrt_MouseDown);
			this.Bsqrt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bsqrt_MouseUp);
			this.Binvert.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Binvert_MouseDown);
			this.Binvert.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Binvert_MouseUp);
			this.Bpower2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bpower2_MouseDown);
			this.Bpower2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bpower2_MouseUp);
			this.Bdiv1x.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bdiv1x_MouseDown);
			this.Bdiv1x.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bdiv1x_MouseUp);
			this.Bbacksp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bbacksp_MouseDown);
			this.Bbacksp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bbacksp_MouseUp);
			this.Bup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bup_MouseDown);
			this.Bup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bup_MouseUp);
			this.B54.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B54_MouseDown);
			this.B54.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B54_MouseUp);
			this.Bdn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bdn_MouseDown);
			this.Bdn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bdn_MouseUp);
			// Badd2 gets no Click handler; its setting is chosen inside Badd2_MouseDown from the x
			// position of the press.
			this.Badd2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Badd2_MouseDown);
			this.Badd2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Badd2_MouseUp);
			
		}
	    
		/// <summary>
		/// Re-applies the colour components held in main.displayer to both panels and the quote
		/// labels, redraws the current value, then restores the images that mark the active
		/// rounding mode and decimal setting.
		/// </summary>
		public void reStyleForm()	    
		{
			 
			// Each (byte) cast keeps only the low 8 bits in an unchecked context, so a stored 300
			// would become 44; components are expected to be in 0..255.
			display_m.Style.HeaderStyle.ButtonColor=Color.FromArgb((byte)main.displayer._ButtonColorR ,(byte)main.displayer._ButtonColorG ,(byte)main.displayer._ButtonColorB );
			display_m.Style.HeaderStyle.BackColor=Color.FromArgb((byte)main.displayer._BackColorR ,(byte)main.displayer._BackColorG ,(byte)main.displayer._BackColorB );
			display_m.Style.HeaderStyle.FadeColor=Color.FromArgb((byte)main.displayer._FadeColorR ,(byte)main.displayer._FadeColorG ,(byte)main.displayer._FadeColorB );

			// The launch bar uses the same colour set, except that its FadeColor takes the
			// back-colour components rather than the fade components.
			NicePanelLaunchbar.Style.HeaderStyle.ButtonColor=Color.FromArgb((byte)main.displayer._ButtonColorR ,(byte)main.displayer._ButtonColorG ,(byte)main.displayer._ButtonColorB );
			NicePanelLaunchbar.Style.HeaderStyle.BackColor=Color.FromArgb((byte)main.displayer._BackColorR ,(byte)main.displayer._BackColorG ,(byte)main.displayer._BackColorB );
			NicePanelLaunchbar.Style.HeaderStyle.FadeColor=Color.FromArgb((byte)main.displayer._BackColorR ,(byte)main.displayer._BackColorG ,(byte)main.displayer._BackColorB );
			
			quote_l1.ForeColor=Color.FromArgb((byte)main.displayer._ForeColorR ,(byte)main.displayer._ForeColorG ,(byte)main.displayer._ForeColorB );
			quote_l2.ForeColor=Color.FromArgb((byte)main.displayer._ForeColorR ,(byte)main.displayer._ForeColorG ,(byte)main.displayer._ForeColorB );
			// Feeding the current display text back through disp_numbers forces a full redraw, so
			// basic_background picks up the newly selected skin's bg.jpg.
			disp_numbers(main.cal.Disp.disp_val);

			NicePanelLaunchbar.Style.ContainerStyle.BorderColor=Color.FromArgb((byte)main.displayer._BackColorR ,(byte)main.displayer._BackColorG ,(byte)main.displayer._BackColorB );
			display_m.Style.ContainerStyle.BorderColor=Color.FromArgb((byte)main.displayer._BackColorR ,(byte)main.displayer._BackColorG ,(byte)main.displayer._BackColorB );		

			//reStyle buttons
			switch (calculation.calculate.constants.round_type)
			{
				case calculation.enum_round_type.down:
					Bdn.Image = System.Drawing.Image.FromStream(Bdn_p);
					break;
				case calculation.enum_round_type.five_four:
					B54.Image = System.Drawing.Image.FromStream(B54_p);
					break;
				case calculation.enum_round_type.up:
					Bup.Image = System.Drawing.Image.FromStream(Bup_p);
					break;
			}
			// The case values match the values that Badd2_MouseDown passes to
			// set_const_decimal_pnt; any other value leaves Badd2's image as it was.
			switch (calculation.calculate.constants.decimal_pnt)
			{
				case 99:
					Badd2.Image = System.Drawing.Image.FromStream(Baddf_n);
					break;
				case 4:
					Badd2.Image = System.Drawing.Image.FromStream(Badd4_n);
					break;
				case 2:
					Badd2.Image = System.Drawing.Image.FromStream(Badd2_n);
					break;
				case 1:
					Badd2.Image = System.Drawing.Image.FromStream(Badd1_n);
					break;
				case 0:
					Badd2.Image = System.Drawing.Image.FromStream(Badd0_n);
					break;
			}
			// Checked last so that it overrides the decimal image, matching the right-most zone of
			// Badd2_MouseDown, which sets only this flag and leaves decimal_pnt unchanged.
			if (calculation.calculate.constants.add_2_pnt)
				Badd2.Image = System.Drawing.Image.FromStream(Badda_n);
		}
	    
		private void FillEventsinForm()

		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns imageList1, which was created with it as container, so disposing
			// components releases the image list as well.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			PureComponents.NicePanel.ContainerImage containerImage1 = new PureComponents.NicePanel.ContainerImage();
			PureComponents.NicePanel.HeaderImage headerImage1 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.HeaderImage headerImage2 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.PanelStyle panelStyle1 = new PureComponents.NicePanel.PanelStyle();
			PureComponents.NicePanel.ContainerStyle containerStyle1 = new PureComponents.NicePanel.ContainerStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle1 = new PureComponents.NicePanel.PanelHeaderStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle2 = new PureComponents.NicePanel.PanelHeaderStyle();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMainSmall));
			PureComponents.NicePanel.ContainerImage containerImage2 = new PureComponents.NicePanel.ContainerImage();
			PureComponents.NicePanel.HeaderImage headerImage3 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.HeaderImage headerImage4 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.PanelStyle panelStyle2 = new PureComponents.NicePanel.PanelStyle();
			PureComponents.NicePanel.ContainerStyle containerStyle2 = new PureComponents.NicePanel.ContainerStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle3 = new PureComponents.NicePanel.PanelHeaderStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle4 = new PureComponents.NicePanel.PanelHeaderStyle();
			this.display_m = new PureComponents.NicePanel.NicePanel();
			this.display_panel = new System.Windows.Forms.Panel();
			this.menu_style = new System.Windows.Forms.PictureBox();
			this.menu_file = new System.Windows.Forms.PictureBox();
			this.Bequal = new System.Windows.Forms.PictureBox();
			this.Bplus = new System.Windows.Forms.PictureBox();
			this.Bminus = new System.Windows.Forms.PictureBox();
			this.Bdiv1x = new System.Windows.Forms.PictureBox();
			this.Bpoint = new System.Windows.Forms.PictureBox();
			this.B3 = new System.Windows.Forms.PictureBox();
			this.B6 = new System.Windows.Forms.PictureBox();
			this.B9 = new System.Windows.Forms.PictureBox();
			this.Bmultiply = new System.Windows.Forms.PictureBox();
			this.Bpower2 = new System.Windows.Forms.PictureBox();
			this.B0 = new System.Windows.Forms.PictureBox();
			this.B2 = new System.Windows.Forms.PictureBox();
			this.B5 = new System.Windows.Forms.PictureBox();
			this.B8 = new System.Windows.Forms.PictureBox();
			this.Bdivide = new System.Windows.Forms.PictureBox();
			this.Binvert = new System.Windows.Forms.PictureBox();
			this.B00 = new System.Windows.Forms.PictureBox();
			this.B1 = new System.Windows.Forms.PictureBox();
			this.B4 = new System.Windows.Forms.PictureBox();
			this.B7 = new System.Windows.Forms.PictureBox();
			this.Bpercent = new System.Windows.Forms.PictureBox();
			this.Bsqrt = new System.Windows.Forms.PictureBox();
			this.Bce = new System.Windows.Forms.PictureBox();
			this.Bc = new System.Windows.Forms.PictureBox();
			this.Bmminus = new System.Windows.Forms.PictureBox();
			this.Bmplus = new System.Windows.Forms.PictureBox();
			this.Bmr = new System.Windows.Forms.PictureBox();
			this.Bmc = new System.Windows.Forms.PictureBox();
			this.Badd2 = new System.Windows.Forms.PictureBox();
			this.Bdn = new System.Windows.Forms.PictureBox();
			this.B54 = new System.Windows.Forms.PictureBox();
			this.Bup = new System.Windows.Forms.PictureBox();
			this.Bbacksp = new System.Windows.Forms.PictureBox();
			this.quote_l1 = new System.Windows.Forms.Label();
			this.quote_l2 = new System.Windows.Forms.Label();
			this.NicePanelLaunchbar = new PureComponents.NicePanel.NicePanel();
			this.paper_tape = new System.Windows.Forms.RichTextBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.context_mnu_file = new System.Windows.Forms.ContextMenu();
			this.mnuRegister = new System.Windows.Forms.MenuItem();
			this.mnuPaperTape = new System.Windows.Forms.MenuItem();
			this.mnuPaperPrint = new System.Windows.Forms.MenuItem();
			this.mnuPaperSave = new System.Windows.Forms.MenuItem();
			this.mnuPaperClear = new System.Windows.Forms.MenuItem();
			this.mnuPaperShow = new System.Windows.Forms.MenuItem();
			this.mnuPaperPosition = new System.Windows.Forms.MenuItem();
			this.mnuButtonLay = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.context_mnu_style = new System.Windows.Forms.ContextMenu();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.display_m.SuspendLayout();
			this.NicePanelLaunchbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// display_m
			// 
			this.display_m.BackColor = System.Drawing.Color.Transparent;
			this.display_m.CloseButton = true;
			this.display_m.CollapseButton = false;
			containerImage1.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			containerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
			containerImage1.Image = null;
			containerImage1.Size = PureComponents.NicePanel.ContainerImageSize.Actual;
			containerImage1.Transparency = 0;
			this.display_m.ContainerImage = containerImage1;
			this.display_m.ContextMenuButton = false;
			this.display_m.Controls.Add(this.display_panel);
			this.display_m.Controls.Add(this.menu_style);
			this.display_m.Controls.Add(this.menu_file);
			this.display_m.Controls.Add(this.Bequal);
			this.display_m.Controls.Add(this.Bplus);
			this.display_m.Controls.Add(this.Bminus);
			this.display_m.Controls.Add(this.Bdiv1x);
			this.display_m.Controls.Add(this.Bpoint);
			this.display_m.Controls.Add(this.B3);
			this.display_m.Controls.Add(this.B6);
			this.display_m.Controls.Add(this.B9);
			this.display_m.Controls.Add(this.Bmultiply);
			this.display_m.Controls.Add(this.Bpower2);
			this.display_m.Controls.Add(this.B0);
			this.display_m.Controls.Add(this.B2);
			this.display_m.Controls.Add(this.B5);
			this.display_m.Controls.Add(this.B8);
			this.display_m.Controls.Add(this.Bdivide);
			this.display_m.Controls.Add(this.Binvert);
			this.display_m.Controls.Add(this.B00);
			this.display_m.Controls.Add(this.B1);
			this.display_m.Controls.Add(this.B4);
			this.display_m.Controls.Add(this.B7);
			this.display_m.Controls.Add(this.Bpercent);
			this.display_m.Controls.Add(this.Bsqrt);
			this.display_m.Controls.Add(this.Bce);
			this.display_m.Controls.Add(this.Bc);
			this.display_m.Controls.Add(this.Bmminus);
			this.display_m.Controls.Add(this.Bmplus);
			this.display_m.Controls.Add(this.Bmr);
			this.display_m.Controls.Add(this.Bmc);
			this.display_m.Controls.Add(this.Badd2);
			this.display_m.Controls.Add(this.Bdn);
			this.display_m.Controls.Add(this.B54);
			this.display_m.Controls.Add(this.Bup);
			this.display_m.Controls.Add(this.Bbacksp);
			this.display_m.Controls.Add(this.quote_l1);
			this.display_m.Controls.Add(this.quote_l2);
			headerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
			headerImage1.Image = null;
			this.display_m.FooterImage = headerImage1;
			this.display_m.FooterText = "";
			this.display_m.FooterVisible = false;
			this.display_m.ForeColor = System.Drawing.Color.Black;
			headerImage2.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
			headerImage2.Image = null;
			this.display_m.HeaderImage = headerImage2;
			this.display_m.HeaderText = "";
			this.display_m.IsExpanded = true;
			this.display_m.Location = new System.Drawing.Point(0, 0);
			this.display_m.MinimizeButton = true;
			this.display_m.MouseMoveTarget = PureComponents.NicePanel.MouseMoveTarget.Window;
			this.display_m.Name = "display_m";
			this.display_m.OriginalFooterVisible = false;
			this.display_m.OriginalHeight = 0;
			this.display_m.Size = new System.Drawing.Size(237, 350);
			containerStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(179)), ((System.Byte)(231)));
			containerStyle1.BaseColor = System.Drawing.Color.Transparent;
			containerStyle1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(45)), ((System.Byte)(150)));
			containerStyle1.BorderStyle = PureComponents.NicePanel.BorderStyle.Solid;
			containerStyle1.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
			containerStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(232)), ((System.Byte)(252)));
			containerStyle1.FillStyle = PureComponents.NicePanel.FillStyle.GradientHorizontal;
			containerStyle1.FlashItemBackColor = System.Drawing.Color.Red;
			containerStyle1.FocusItemBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			containerStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			containerStyle1.ForeColor = System.Drawing.Color.Black;
			containerStyle1.Shape = PureComponents.NicePanel.Shape.Rounded;
			panelStyle1.ContainerStyle = containerStyle1;
			panelHeaderStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(42)), ((System.Byte)(127)));
			panelHeaderStyle1.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(145)), ((System.Byte)(215)));
			panelHeaderStyle1.FillStyle = PureComponents.NicePanel.FillStyle.GradientVertical;
			panelHeaderStyle1.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle1.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle1.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			panelHeaderStyle1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(198)), ((System.Byte)(237)));
			panelHeaderStyle1.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
			panelStyle1.FooterStyle = panelHeaderStyle1;
			panelHeaderStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			panelHeaderStyle2.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle2.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(33)), ((System.Byte)(100)));
			panelHeaderStyle2.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
			panelHeaderStyle2.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle2.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle2.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			panelHeaderStyle2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(230)), ((System.Byte)(251)));
			panelHeaderStyle2.Size = PureComponents.NicePanel.PanelHeaderSize.Large;
			panelStyle1.HeaderStyle = panelHeaderStyle2;
			this.display_m.Style = panelStyle1;
			this.display_m.TabIndex = 8;
			this.display_m.Click += new System.EventHandler(this.display_m_Click);
			// 
			// display_panel
			// 
			this.display_panel.Location = new System.Drawing.Point(4, 47);
			this.display_panel.Name = "display_panel";
			this.display_panel.Size = new System.Drawing.Size(229, 49);
			this.display_panel.TabIndex = 125;
			this.display_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.display_paint);
			// 
			// menu_style
			// 
			this.menu_style.Image = ((System.Drawing.Image)(resources.GetObject("menu_style.Image")));
			this.menu_style.Location = new System.Drawing.Point(24, 8);
			this.menu_style.Name = "menu_style";
			this.menu_style.Size = new System.Drawing.Size(11, 13);
			this.menu_style.TabIndex = 124;
			this.menu_style.TabStop = false;
			this.menu_style.Click += new System.EventHandler(this.menu_style_Click);
			// 
			// menu_file
			// 
			this.menu_file.Image = ((System.Drawing.Image)(resources.GetObject("menu_file.Image")));
			this.menu_file.Location = new System.Drawing.Point(8, 8);
			this.menu_file.Name = "menu_file";
			this.menu_file.Size = new System.Drawing.Size(11, 13);
			this.menu_file.TabIndex = 123;
			this.menu_file.TabStop = false;
			this.menu_file.Click += new System.EventHandler(this.menu_file_Click);
			// 
			// Bequal
			// 
			this.Bequal.Location = new System.Drawing.Point(181, 278);
			this.Bequal.Name = "Bequal";
			this.Bequal.Size = new System.Drawing.Size(35, 57);
			this.Bequal.TabIndex = 122;
			this.Bequal.TabStop = false;
			this.Bequal.Click += new System.EventHandler(this.Bequal_Click);
			// 
			// Bplus
			// 
			this.Bplus.Location = new System.Drawing.Point(181, 220);
			this.Bplus.Name = "Bplus";
			this.Bplus.Size = new System.Drawing.Size(35, 57);
			this.Bplus.TabIndex = 121;
			this.Bplus.TabStop = false;
			this.Bplus.Click += new System.EventHandler(this.Bplus_Click);
			// 
			// Bminus
			// 
			this.Bminus.Location = new System.Drawing.Point(181, 191);
			this.Bminus.Name = "Bminus";
			this.Bminus.Size = new System.Drawing.Size(35, 28);
			this.Bminus.TabIndex = 120;
			this.Bminus.TabStop = false;
			this.Bminus.Click += new System.EventHandler(this.Bminus_Click);
			// 
			// Bdiv1x
			// 
			this.Bdiv1x.Location = new System.Drawing.Point(181, 162);
			this.Bdiv1x.Name = "Bdiv1x";
			this.Bdiv1x.Size = new System.Drawing.Size(35, 28);
			this.Bdiv1x.TabIndex = 119;
			this.Bdiv1x.TabStop = false;
			this.Bdiv1x.Click += new System.EventHandler(this.Bdiv1x_Click);
			// 
			// Bpoint
			// 
			this.Bpoint.Location = new System.Drawing.Point(141, 307);
			this.Bpoint.Name = "Bpoint";
			this.Bpoint.Size = new System.Drawing.Size(35, 28);
			this.Bpoint.TabIndex = 118;
			this.Bpoint.TabStop = false;
			this.Bpoint.Click += new System.EventHandler(this.Bpoint_Click);
			// 
			// B3
			// 
			this.B3.Location = new System.Drawing.Point(141, 278);
			this.B3.Name = "B3";
			this.B3.Size = new System.Drawing.Size(35, 28);
			this.B3.TabIndex = 117;
			this.B3.TabStop = false;
			this.B3.Click += new System.EventHandler(this.B3_Click);
			// 
			// B6
			// 
			this.B6.Location = new System.Drawing.Point(141, 249);
			this.B6.Name = "B6";
			this.B6.Size = new System.Drawing.Size(35, 28);
			this.B6.TabIndex = 116;
			this.B6.TabStop = false;
			this.B6.Click += new System.EventHandler(this.B6_Click);
			// 
			// B9
			// 
			this.B9.Location = new System.Drawing.Point(141, 220);
			this.B9.Name = "B9";
			this.B9.Size = new System.Drawing.Size(35, 28);
			this.B9.TabIndex = 115;
			this.B9.TabStop = false;
			this.B9.Click += new System.EventHandler(this.B9_Click);
			// 
			// Bmultiply
			// 
			this.Bmultiply.Location = new System.Drawing.Point(141, 191);
			this.Bmultiply.Name = "Bmultiply";
			this.Bmultiply.Size = new System.Drawing.Size(35, 28);
			this.Bmultiply.TabIndex = 114;
			this.Bmultiply.TabStop = false;
			this.Bmultiply.Click += new System.EventHandler(this.Bmultiply_Click);
			// 
			// Bpower2
			// 
			this.Bpower2.Location = new System.Drawing.Point(141, 162);
			this.Bpower2.Name = "Bpower2";
			this.Bpower2.Size = new System.Drawing.Size(35, 28);
			this.Bpower2.TabIndex = 113;
			this.Bpower2.TabStop = false;
			this.Bpower2.Click += new System.EventHandler(this.Bpower2_Click);
			// 
			// B0
			// 
			this.B0.Location = new System.Drawing.Point(101, 307);
			this.B0.Name = "B0";
			this.B0.Size = new System.Drawing.Size(35, 28);
			this.B0.TabIndex = 112;
			this.B0.TabStop = false;
			this.B0.Click += new System.EventHandler(this.B0_Click);
			this.B0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.B0_MouseDown);
			this.B0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.B0_MouseUp);
			// 
			// B2
			// 
			this.B2.Location = new System.Drawing.Point(101, 278);
			this.B2.Name = "B2";
			this.B2.Size = new System.Drawing.Size(35, 28);
			this.B2.TabIndex = 111;
			this.B2.TabStop = false;
			this.B2.Click += new System.EventHandler(this.B2_Click);
			// 
			// B5
			// 
			this.B5.Location = new System.Drawing.Point(101, 249);
			this.B5.Name = "B5";
			this.B5.Size = new System.Drawing.Size(35, 28);
			this.B5.TabIndex = 110;
			this.B5.TabStop = false;
			this.B5.Click += new System.EventHandler(this.B5_Click);
			// 
			// B8
			// 
			this.B8.Location = new System.Drawing.Point(101, 220);
			this.B8.Name = "B8";
			this.B8.Size = new System.Drawing.Size(35, 28);
			this.B8.TabIndex = 109;
			this.B8.TabStop = false;
			this.B8.Click += new System.EventHandler(this.B8_Click);
			// 
			// Bdivide
			// 
			this.Bdivide.Location = new System.Drawing.Point(101, 191);
			this.Bdivide.Name = "Bdivide";
			this.Bdivide.Size = new System.Drawing.Size(35, 28);
			this.Bdivide.TabIndex = 108;
			this.Bdivide.TabStop = false;
			this.Bdivide.Click += new System.EventHandler(this.Bdivide_Click);
			// 
			// Binvert
			// 
			this.Binvert.Location = new System.Drawing.Point(101, 162);
			this.Binvert.Name = "Binvert";
			this.Binvert.Size = new System.Drawing.Size(35, 28);
			this.Binvert.TabIndex = 107;
			this.Binvert.TabStop = false;
			this.Binvert.Click += new System.EventHandler(this.Binvert_Click);
			// 
			// B00
			// 
			this.B00.Location = new System.Drawing.Point(61, 307);
			this.B00.Name = "B00";
			this.B00.Size = new System.Drawing.Size(35, 28);
			this.B00.TabIndex = 106;
			this.B00.TabStop = false;
			this.B00.Click += new System.EventHandler(this.B00_Click);
			// 
			// B1
			// 
			this.B1.Location = new System.Drawing.Point(61, 278);
			this.B1.Name = "B1";
			this.B1.Size = new System.Drawing.Size(35, 28);
			this.B1.TabIndex = 105;
			this.B1.TabStop = false;
			this.B1.Click += new System.EventHandler(this.B1_Click);
			// 
			// B4
			// 
			this.B4.Location = new System.Drawing.Point(61, 249);
			this.B4.Name = "B4";
			this.B4.Size = new System.Drawing.Size(35, 28);
			this.B4.TabIndex = 104;
			this.B4.TabStop = false;
			this.B4.Click += new System.EventHandler(this.B4_Click);
			// 
			// B7
			// 
			this.B7.Location = new System.Drawing.Point(61, 220);
			this.B7.Name = "B7";
			this.B7.Size = new System.Drawing.Size(35, 28);
			this.B7.TabIndex = 103;
			this.B7.TabStop = false;
			this.B7.Click += new System.EventHandler(this.B7_Click);
			// 
			// Bpercent
			// 
			this.Bpercent.Location = new System.Drawing.Point(61, 191);
			this.Bpercent.Name = "Bpercent";
			this.Bpercent.Size = new System.Drawing.Size(35, 28);
			this.Bpercent.TabIndex = 102;
			this.Bpercent.TabStop = false;
			this.Bpercent.Click += new System.EventHandler(this.Bpercent_Click);
			// 
			// Bsqrt
			// 
			this.Bsqrt.Location = new System.Drawing.Point(61, 162);
			this.Bsqrt.Name = "Bsqrt";
			this.Bsqrt.Size = new System.Drawing.Size(35, 28);
			this.Bsqrt.TabIndex = 101;
			this.Bsqrt.TabStop = false;
			this.Bsqrt.Click += new System.EventHandler(this.Bsqrt_Click);
			// 
			// Bce
			// 
			this.Bce.Location = new System.Drawing.Point(21, 307);
			this.Bce.Name = "Bce";
			this.Bce.Size = new System.Drawing.Size(35, 28);
			this.Bce.TabIndex = 100;
			this.Bce.TabStop = false;
			this.Bce.Click += new System.EventHandler(this.Bce_Click);
			// 
			// Bc
			// 
			this.Bc.Location = new System.Drawing.Point(21, 278);
			this.Bc.Name = "Bc";
			this.Bc.Size = new System.Drawing.Size(35, 28);
			this.Bc.TabIndex = 99;
			this.Bc.TabStop = false;
			this.Bc.Click += new System.EventHandler(this.Bc_Click);
			// 
			// Bmminus
			// 
			this.Bmminus.Location = new System.Drawing.Point(21, 249);
			this.Bmminus.Name = "Bmminus";
			this.Bmminus.Size = new System.Drawing.Size(35, 28);
			this.Bmminus.TabIndex = 98;
			this.Bmminus.TabStop = false;
			this.Bmminus.Click += new System.EventHandler(this.Bmminus_Click);
			// 
			// Bmplus
			// 
			this.Bmplus.Location = new System.Drawing.Point(21, 220);
			this.Bmplus.Name = "Bmplus";
			this.Bmplus.Size = new System.Drawing.Size(35, 28);
			this.Bmplus.TabIndex = 97;
			this.Bmplus.TabStop = false;
			this.Bmplus.Click += new System.EventHandler(this.Bmplus_Click);
			// 
			// Bmr
			// 
			this.Bmr.Location = new System.Drawing.Point(21, 191);
			this.Bmr.Name = "Bmr";
			this.Bmr.Size = new System.Drawing.Size(35, 28);
			this.Bmr.TabIndex = 96;
			this.Bmr.TabStop = false;
			this.Bmr.Click += new System.EventHandler(this.Bmr_Click);
			// 
			// Bmc
			// 
			this.Bmc.Location = new System.Drawing.Point(21, 162);
			this.Bmc.Name = "Bmc";
			this.Bmc.Size = new System.Drawing.Size(35, 28);
			this.Bmc.TabIndex = 95;
			this.Bmc.TabStop = false;
			this.Bmc.Click += new System.EventHandler(this.Bmc_Click);
			// 
			// Badd2
			// 
			this.Badd2.Location = new System.Drawing.Point(141, 135);
			this.Badd2.Name = "Badd2";
			this.Badd2.Size = new System.Drawing.Size(75, 22);
			this.Badd2.TabIndex = 94;
			this.Badd2.TabStop = false;
			// 
			// Bdn
			// 
			this.Bdn.Location = new System.Drawing.Point(112, 135);
			this.Bdn.Name = "Bdn";
			this.Bdn.Size = new System.Drawing.Size(25, 22);
			this.Bdn.TabIndex = 93;
			this.Bdn.TabStop = false;
			this.Bdn.Click += new System.EventHandler(this.Bdn_Click);
			// 
			// B54
			// 
			this.B54.Location = new System.Drawing.Point(87, 135);
			this.B54.Name = "B54";
			this.B54.Size = new System.Drawing.Size(25, 22);
			this.B54.TabIndex = 92;
			this.B54.TabStop = false;
			this.B54.Click += new System.EventHandler(this.B54_Click);
			// 
			// Bup
			// 
			this.Bup.Location = new System.Drawing.Point(62, 135);
			this.Bup.Name = "Bup";
			this.Bup.Size = new System.Drawing.Size(25, 22);
			this.Bup.TabIndex = 91;
			this.Bup.TabStop = false;
			this.Bup.Click += new System.EventHandler(this.Bup_Click);
			// 
			// Bbacksp
			// 
			this.Bbacksp.Location = new System.Drawing.Point(24, 135);
			this.Bbacksp.Name = "Bbacksp";
			this.Bbacksp.Size = new System.Drawing.Size(30, 22);
			this.Bbacksp.TabIndex = 90;
			this.Bbacksp.TabStop = false;
			this.Bbacksp.Click += new System.EventHandler(this.Bbacksp_Click);
			// 
			// quote_l1
			// 
			this.quote_l1.Font = new System.Drawing.Font("Comic Sans MS", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.quote_l1.ForeColor = System.Drawing.Color.White;
			this.quote_l1.Location = new System.Drawing.Point(2, 96);
			this.quote_l1.Name = "quote_l1";
			this.quote_l1.Size = new System.Drawing.Size(232, 14);
			this.quote_l1.TabIndex = 87;
			this.quote_l1.Text = "12345678912345678949875648793214";
			this.quote_l1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// quote_l2
			// 
			this.quote_l2.Font = new System.Drawing.Font("Comic Sans MS", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.quote_l2.ForeColor = System.Drawing.Color.White;
			this.quote_l2.Location = new System.Drawing.Point(2, 108);
			this.quote_l2.Name = "quote_l2";
			this.quote_l2.Size = new System.Drawing.Size(232, 32);
			this.quote_l2.TabIndex = 88;
			this.quote_l2.Text = "Reasons are for losers, results are for";
			this.quote_l2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// NicePanelLaunchbar
			// 
			this.NicePanelLaunchbar.BackColor = System.Drawing.Color.Transparent;
			this.NicePanelLaunchbar.CollapseButton = false;
			containerImage2.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			containerImage2.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
			containerImage2.Image = ((System.Drawing.Image)(resources.GetObject("containerImage2.Image")));
			containerImage2.Size = PureComponents.NicePanel.ContainerImageSize.Actual;
			containerImage2.Transparency = 0;
			this.NicePanelLaunchbar.ContainerImage = containerImage2;
			this.NicePanelLaunchbar.ContextMenuButton = false;
			this.NicePanelLaunchbar.Controls.Add(this.paper_tape);
			headerImage3.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
			headerImage3.Image = null;
			this.NicePanelLaunchbar.FooterImage = headerImage3;
			this.NicePanelLaunchbar.FooterText = "";
			this.NicePanelLaunchbar.FooterVisible = false;
			this.NicePanelLaunchbar.ForeColor = System.Drawing.Color.Black;
			headerImage4.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
			headerImage4.Image = null;
			this.NicePanelLaunchbar.HeaderImage = headerImage4;
			this.NicePanelLaunchbar.HeaderText = "";
			this.NicePanelLaunchbar.IsExpanded = true;
			this.NicePanelLaunchbar.Location = new System.Drawing.Point(240, 0);
			this.NicePanelLaunchbar.Name = "NicePanelLaunchbar";
			this.NicePanelLaunchbar.OriginalFooterVisible = false;
			this.NicePanelLaunchbar.OriginalHeight = 0;
			this.NicePanelLaunchbar.Size = new System.Drawing.Size(188, 350);
			containerStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(179)), ((System.Byte)(231)));
			containerStyle2.BaseColor = System.Drawing.Color.Transparent;
			containerStyle2.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(45)), ((System.Byte)(150)));
			containerStyle2.BorderStyle = PureComponents.NicePanel.BorderStyle.Solid;
			containerStyle2.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
			containerStyle2.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(232)), ((System.Byte)(252)));
			containerStyle2.FillStyle = PureComponents.NicePanel.FillStyle.GradientHorizontal;
			containerStyle2.FlashItemBackColor = System.Drawing.Color.Red;
			containerStyle2.FocusItemBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			containerStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			containerStyle2.ForeColor = System.Drawing.Color.Black;
			containerStyle2.Shape = PureComponents.NicePanel.Shape.Rounded;
			panelStyle2.ContainerStyle = containerStyle2;
			panelHeaderStyle3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(42)), ((System.Byte)(127)));
			panelHeaderStyle3.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle3.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(145)), ((System.Byte)(215)));
			panelHeaderStyle3.FillStyle = PureComponents.NicePanel.FillStyle.GradientVertical;
			panelHeaderStyle3.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle3.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle3.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			panelHeaderStyle3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(198)), ((System.Byte)(237)));
			panelHeaderStyle3.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
			panelStyle2.FooterStyle = panelHeaderStyle3;
			panelHeaderStyle4.BackColor = System.Drawing.Color.Black;
			panelHeaderStyle4.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle4.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(130)), ((System.Byte)(0)), ((System.Byte)(0)));
			panelHeaderStyle4.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
			panelHeaderStyle4.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle4.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle4.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			panelHeaderStyle4.ForeColor = System.Drawing.Color.NavajoWhite;
			panelHeaderStyle4.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
			panelStyle2.HeaderStyle = panelHeaderStyle4;
			this.NicePanelLaunchbar.Style = panelStyle2;
			this.NicePanelLaunchbar.TabIndex = 9;
			// 
			// paper_tape
			// 
			this.paper_tape.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.paper_tape.Cursor = System.Windows.Forms.Cursors.No;
			this.paper_tape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.paper_tape.Location = new System.Drawing.Point(8, 22);
			this.paper_tape.Name = "paper_tape";
			this.paper_tape.ReadOnly = true;
			this.paper_tape.RightMargin = 145;
			this.paper_tape.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.paper_tape.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.paper_tape.Size = new System.Drawing.Size(172, 316);
			this.paper_tape.TabIndex = 0;
			this.paper_tape.Text = "";
			this.paper_tape.WordWrap = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// context_mnu_file
			// 
			this.context_mnu_file.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.mnuRegister,
																							  this.mnuPaperTape,
																							  this.mnuButtonLay,
																							  this.mnuHelp,
																							  this.mnuAbout,
																							  this.mnuExit});
			// 
			// mnuRegister
			// 
			this.mnuRegister.Enabled = false;
			this.mnuRegister.Index = 0;
			this.mnuRegister.Text = "Register...";
			this.mnuRegister.Visible = false;
			// 
			// mnuPaperTape
			// 
			this.mnuPaperTape.Index = 1;
			this.mnuPaperTape.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.mnuPaperPrint,
																						  this.mnuPaperSave,
																						  this.mnuPaperClear,
																						  this.mnuPaperShow,
																						  this.mnuPaperPosition});
			this.mnuPaperTape.Text = "Paper Tape";
			// 
			// mnuPaperPrint
			// 
			this.mnuPaperPrint.Index = 0;
			this.mnuPaperPrint.Text = "Print";
			this.mnuPaperPrint.Click += new System.EventHandler(this.mnuPaperPrint_Click);
			// 
			// mnuPaperSave
			// 
			this.mnuPaperSave.Index = 1;
			this.mnuPaperSave.Text = "Save...";
			this.mnuPaperSave.Click += new System.EventHandler(this.mnuPaperSave_Click);
			// 
			// mnuPaperClear
			// 
			this.mnuPaperClear.Index = 2;
			this.mnuPaperClear.Text = "Clear";
			this.mnuPaperClear.Click += new System.EventHandler(this.mnuPaperClear_Click);
			// 
			// mnuPaperShow
			// 
			this.mnuPaperShow.Enabled = false;
			this.mnuPaperShow.Index = 3;
			this.mnuPaperShow.Text = "Off/On";
			this.mnuPaperShow.Visible = false;
			// 
			// mnuPaperPosition
			// 
			this.mnuPaperPosition.Enabled = false;
			this.mnuPaperPosition.Index = 4;
			this.mnuPaperPosition.Text = "Position";
			this.mnuPaperPosition.Visible = false;
			// 
			// mnuButtonLay
			// 
			this.mnuButtonLay.Enabled = false;
			this.mnuButtonLay.Index = 2;
			this.mnuButtonLay.Text = "Button Layout";
			this.mnuButtonLay.Visible = false;
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 3;
			this.mnuHelp.Text = "Help";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			// 
			// mnuAbout
			// 
			this.mnuAbout.Index = 4;
			this.mnuAbout.Text = "About";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// mnuExit
			// 
			this.mnuExit.Index = 5;
			this.mnuExit.Text = "Exit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			// 
			// printDocument1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Location = new System.Drawing.Point(157, 53);
			this.printPreviewDialog1.MinimumSize = new System.Drawing.Size(375, 250);
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.TransparencyKey = System.Drawing.Color.Empty;
			this.printPreviewDialog1.Visible = false;
			// 
			// context_mnu_style
			// 
			this.context_mnu_style.Popup += new System.EventHandler(this.context_mnu_style_Popup);
			// 
			// FormMainSmall
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Tan;
			this.ClientSize = new System.Drawing.Size(432, 356);
			this.Controls.Add(this.NicePanelLaunchbar);
			this.Controls.Add(this.display_m);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FormMainSmall";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "9Cal";
			this.TransparencyKey = System.Drawing.Color.Tan;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onKeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onKeyPress);
			this.Load += new System.EventHandler(this.FormMainSmall_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.onKeyUp);
			this.display_m.ResumeLayout(false);
			this.NicePanelLaunchbar.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs after construction, when the form first loads: it copies the two quote lines from
		/// main, shows 0, and builds the style menu from the skin and sound folders.
		/// </summary>
		private void FormMainSmall_Load(object sender, System.EventArgs e)
		{
			quote_l1.Text=main.quote_l1;
			quote_l2.Text=main.quote_l2;
			disp_numbers("0");
			GenMenuStyleNew();
		}

		/// <summary>
		/// Common path for the digit keys from both mouse and keyboard. It plays the key sound,
		/// hands the key text to main.cal.action and shows Curr, because digit entry builds up the
		/// current operand.
		/// </summary>
		private void press(string buttonkeyed)

		{
			// SND_ASYNC returns at once so playback does not delay the calculation, SND_FILENAME
			// makes memsound a file path, and SND_NODEFAULT stops the system default sound when
			// that file is missing.
			displayer.sound.Play(main.sound.memsound,displayer.PlaySoundFlags.SND_ASYNC|displayer.PlaySoundFlags.SND_NODEFAULT|displayer.PlaySoundFlags.SND_FILENAME);
			main.cal.key=buttonkeyed;
			// The state objects are passed by ref, so action can replace them as well as change
			// them; anything that reads main.cal.Curr must read it again after this call.
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			disp_numbers(main.cal.Curr.disp_val);
		}

		private void B1_Click(object sender, System.EventArgs e)
		{
			press ("1");
		}
		private void B2_Click(object sender, System.EventArgs e)
		{
			press ("2");
		}
		private void B3_Click(object sender, System.EventArgs e)
		{
			press ("3");
		}
		private void B4_Click(object sender, System.EventArgs e)
		{
			press ("4");
		}
		private void B5_Click(object sender, System.EventArgs e)
		{
			press ("5");
		}
		private void B6_Click(object sender, System.EventArgs e)
		{
			press ("6");
		}
		private void B7_Click(object sender, System.EventArgs e)
		{
			press ("7");
		}
		private void B8_Click(object sender, System.EventArgs e)
		{
			press ("8");
		}
		private void B9_Click(object sender, System.EventArgs e)
		{
			press ("9");
		}
		private void B0_Click(object sender, System.EventArgs e)
		{
			press ("0");
		}
		private void B00_Click(object sender, System.EventArgs e)
		{
			// "00" is handed to action as one key text, not as two "0" presses.
			press ("00");
		}
		/// <summary>
		/// Allows only one decimal point per operand: with Curr showing "3.1", IndexOf finds the
		/// point at 1 and the press is ignored with no sound. The keyboard's period keys also come
		/// through here.
		/// </summary>
		private void Bpoint_Click(object sender, System.EventArgs e)
		{
			int n=main.cal.Curr.disp_val.IndexOf(".",0) ;
			if (n!=-1)
				return;
			press ("."); 
		}
		/// <summary>
		/// The equals press: assign_pt must run before action so that it captures the operand and
		/// pending operator before action changes them. papertape_act runs afterwards, when Disp
		/// already holds the result that it logs.
		/// </summary>
		private void Bequal_Click(object sender, System.EventArgs e)
		{
			main.cal.key="equal";
			assign_pt();
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			disp_numbers(main.cal.Rest.disp_val) ; 
			papertape_act("equal");
			displayer.sound.Play(main.sound.memsound,displayer.PlaySoundFlags.SND_ASYNC|displayer.PlaySoundFlags.SND_NODEFAULT|displayer.PlaySoundFlags.SND_FILENAME);
		}

		/// <summary>
		/// Full clear: two blank lines on the tape separate the finished calculation from the next
		/// one. Curr, Prev and Rest are emptied and no operator is pending, but Mem is left as it
		/// was.
		/// </summary>
		private void Bc_Click(object sender, System.EventArgs e)
		{
			paper_tape.AppendText(Environment.NewLine + Environment.NewLine);
			main.cal.Curr.clear();
			main.cal.Prev.clear();
			main.cal.Rest.clear();
			main.cal.oper="none" ;
			disp_numbers("0");
		}

		/// <summary>
		/// Binary operator keys share one pattern: capture the tape operand, run action, refresh
		/// Rest's text from its number with setdisp_fr_real, then show and log it.
		/// </summary>
		private void Bplus_Click(object sender, System.EventArgs e)
		{
			main.cal.key="plus";
			assign_pt();
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			main.cal.Rest.setdisp_fr_real ();


		   // With the add_2_pnt setting on, Rest's text is rewritten by shift2digit and its number
		   // is then derived again from that text, so the number and text stay in step.
		   if ( calculation.calculate.constants.add_2_pnt)
			{ 
				main.cal.Rest.shift2digit(ref main.cal.Rest.disp_val);
				main.cal.Rest.setreal_fr_disp();                                   
			}
			// When Disp holds non-empty text that differs from Rest's, only Rest's text (not its
			// number) is replaced by what is already on screen, so the display keeps its previous
			// value after the operator press.
			if ((main.cal.Rest.disp_val != main.cal.Disp.disp_val)&&(main.cal.Disp.disp_val != ""))
				main.cal.Rest.disp_val=main.cal.Disp.disp_val ;
			disp_numbers (main.cal.Rest.disp_val) ;		
			// Logs the operand captured by assign_pt together with the operator that was pending
			// before this press.
			papertape_act("plus");
		}

		private void Bminus_Click(object sender, System.EventArgs e)

		{

			main.cal.key="minus";
			assign_pt();
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,
				ref main.cal.key_last, ref main.cal.Rest);
			main.cal.Rest.setdisp_fr_real ();
            

			// Same add_2_pnt rewrite as for plus; multiply and divide skip it.
			if (calculation.calculate.constants.add_2_pnt)
			{
				main.cal.Rest.shift2digit(ref main.cal.Rest.disp_val);
				main.cal.Rest.setreal_fr_disp();
			}

			// Same display-keeping rule as in Bplus_Click.
			if((main.cal.Rest.disp_val != main.cal.Disp.disp_val) && (main.cal.Disp.disp_val != ""))
				 main.cal.Rest.disp_val=main.cal.Disp.disp_val;
			disp_numbers(main.cal.Rest.disp_val); 

			papertape_act("minus");

		}

		/// <summary>
		/// Same sequence as plus and minus, without the add_2_pnt step.
		/// </summary>
		private void Bmultiply_Click(object sender, System.EventArgs e)
		{
			main.cal.key="multiply";
			assign_pt();
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			main.cal.Rest.setdisp_fr_real ();
			if ((main.cal.Rest.disp_val != main.cal.Disp.disp_val)&&(main.cal.Disp.disp_val != ""))
				main.cal.Rest.disp_val=main.cal.Disp.disp_val ;
			disp_numbers(main.cal.Rest.disp_val) ; 
			papertape_act("multiply"); 
		}

		private void Bdivide_Click(object sender, System.EventArgs e)
		{
			main.cal.key="divide";
			assign_pt();
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			main.cal.Rest.setdisp_fr_real ();
			if ((main.cal.Rest.disp_val != main.cal.Disp.disp_val)&&(main.cal.Disp.disp_val != ""))
				main.cal.Rest.disp_val=main.cal.Disp.disp_val ;
			disp_numbers(main.cal.Rest.disp_val) ; 
			papertape_act("divide");
		}

		/// <summary>
		/// Unlike the other binary keys, Rest's text is not replaced by Disp's here.
		/// papertape_act("percent") adds a "%" line and a result line after the operand.
		/// </summary>
		private void Bpercent_Click(object sender, System.EventArgs e)
		{
			main.cal.key="percent";
			assign_pt();
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			main.cal.Rest.setdisp_fr_real ();
			disp_numbers(main.cal.Rest.disp_val) ;
			papertape_act("percent");
		}

		/// <summary>
		/// The one-operand keys (div1x, power2, invert, sqrt) show Curr, because their result
		/// replaces the current operand instead of going to Rest.
		/// </summary>
		private void Bdiv1x_Click(object sender, System.EventArgs e)
		{
			main.cal.key="div1x";
			assign_pt();
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			disp_numbers(main.cal.Curr.disp_val) ;
			papertape_act("div1x");

		}

		private void Bpower2_Click(object sender, System.EventArgs e)
		{
			main.cal.key="power2";
			assign_pt();
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			disp_numbers(main.cal.Curr.disp_val) ;
			papertape_act("power2"); 
		}

		private void Binvert_Click(object sender, System.EventArgs e)
		{
			main.cal.key="invert";
			assign_pt();
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			disp_numbers(main.cal.Curr.disp_val) ;
			papertape_act("invert"); 
		}

		private void Bsqrt_Click(object sender, System.EventArgs e)
		{
			main.cal.key="sqrt";
			assign_pt();
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			disp_numbers(main.cal.Curr.disp_val) ;
			papertape_act("sqrt"); 
		}

		/// <summary>
		/// Backspace only edits the operand being typed, so it skips assign_pt and writes nothing
		/// to the tape.
		/// </summary>
		private void Bbacksp_Click(object sender, System.EventArgs e)
		{
			main.cal.key="backsp";
			main.cal.action(main.cal.key,ref main.cal.Curr,ref main.cal.Prev,ref main.cal.oper,ref main.cal.key_last, ref main.cal.Rest);
			disp_numbers(main.cal.Curr.disp_val) ;
		}

		/// <summary>
		/// Clears only the current entry; the pending operator, Prev and Rest are kept, so the
		/// calculation continues with a newly typed operand.
		/// </summary>
		private void Bce_Click(object sender, System.EventArgs e)
		{
			main.cal.Curr.clear();
			disp_numbers("0");
		}

		/// <summary>
		/// The display is not invalidated here, so the memory marker drawn by disp_m changes at the
		/// next redraw.
		/// </summary>
		private void Bmc_Click(object sender, System.EventArgs e)
		{
			main.cal.Mem.clear();
		}

		/// <summary>
		/// Recalls memory by writing Disp directly instead of going through disp_numbers, so Disp's
		/// number is not re-derived. Curr gets both the number and the text so the next operator
		/// uses the recalled value.
		/// </summary>
		private void Bmr_Click(object sender, System.EventArgs e)
		{
			main.cal.Disp.disp_val=main.cal.Mem.disp_val;
			main.cal.redraw_disp_panel=true;
			this.display_panel.Invalidate();
			main.cal.Curr.real_val=main.cal.Mem.real_val;
			main.cal.Curr.disp_val=main.cal.Mem.disp_val;
			
		}

		/// <summary>
		/// Adds the current operand's number to memory and rebuilds the memory text from it;
		/// nothing is redrawn.
		/// </summary>
		private void Bmplus_Click(object sender, System.EventArgs e)
		{
			main.cal.Mem.real_val+=main.cal.Curr.real_val;
			main.cal.Mem.setdisp_fr_real();
		}
		private void Bmminus_Click(object sender, System.EventArgs e)
		{
			main.cal.Mem.real_val-=main.cal.Curr.real_val;
			main.cal.Mem.setdisp_fr_real();
		}

		/// <summary>
		/// The three rounding keys only change the setting; their images are switched by the
		/// MouseDown handlers, which fire before Click.
		/// </summary>
		private void Bup_Click(object sender, System.EventArgs e)
		{
			main.cal.set_const_round_type (calculation.enum_round_type.up);
		}
		private void B54_Click(object sender, System.EventArgs e)
		{
			main.cal.set_const_round_type (calculation.enum_round_type.five_four);
		}
		private void Bdn_Click(object sender, System.EventArgs e)
		{
			main.cal.set_const_round_type (calculation.enum_round_type.down);
		}

		/// <summary>
		/// Shows the pressed image while the button is held; a new Image is decoded from the stream
		/// on every press.
		/// </summary>
		private void B0_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B0.Image=System.Drawing.Image.FromStream(B0_p);
			
		}

		/// <summary>
		/// Removing the image on release leaves the control with no image of its own.
		/// </summary>
		private void B0_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B0.Image=null;
		}
		private void B00_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B00.Image=System.Drawing.Image.FromStream(B00_p);
		}
		private void B00_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B00.Image=null;
		}
		
		private void B1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B1.Image=System.Drawing.Image.FromStream(B1_p);
		}
		private void B1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B1.Image=null;
		}
		
		private void B2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
 			B2.Image=System.Drawing.Image.FromStream(B2_p);
		}
		private void B2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B2.Image=null;
		}
		
		private void B3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B3.Image=System.Drawing.Image.FromStream(B3_p);
		}
		private void B3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B3.Image=null;
		}
		
		private void B4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B4.Image=System.Drawing.Image.FromStream(B4_p);
		}
		private void B4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B4.Image=null;
		}
		
		private void B5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B5.Image=System.Drawing.Image.FromStream(B5_p);
		}
		private void B5_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B5.Image=null;
		}
		
		private void B6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B6.Image=System.Drawing.Image.FromStream(B6_p);
		}
		private void B6_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B6.Image=null;
		}
		
		private void B7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B7.Image=System.Drawing.Image.FromStream(B7_p);
		}
		private void B7_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B7.Image=null;
		}
		
		private void B8_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B8.Image=System.Drawing.Image.FromStream(B8_p);
		}
		private void B8_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B8.Image=null;
		}
		
		private void B9_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B9.Image=System.Drawing.Image.FromStream(B9_p);
		}
		private void B9_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B9.Image=null;
		}

		private void Bpercent_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bpercent.Image=System.Drawing.Image.FromStream(Bpercent_p);
		}
		private void Bpercent_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bpercent.Image=null;
		}

		private void Bmc_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bmc.Image=System.Drawing.Image.FromStream(Bmc_p);
		}
		private void Bmc_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bmc.Image=null;
		}

		private void Bmr_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bmr.Image=System.Drawing.Image.FromStream(Bmr_p);		
		}
		private void Bmr_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bmr.Image=null;
		}

		private void Bmplus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bmplus.Image=System.Drawing.Image.FromStream(Bmplus_p);
		}
		private void Bmplus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bmplus.Image=null;
		}

		private void Bmminus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bmminus.Image=System.Drawing.Image.FromStream(Bmminus_p);
		}
		private void Bmminus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bmminus.Image=null;
		}

		private void Bc_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bc.Image=System.Drawing.Image.FromStream(Bc_p);
		}
		private void Bc_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bc.Image=null;
		}
		private void Bce_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bce.Image=System.Drawing.Image.FromStream(Bce_p);
		}
		private void Bce_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bce.Image=null;
		}
		
		private void Bplus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bplus.Image=System.Drawing.Image.FromStream(Bplus_p);
		}
		private void Bplus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bplus.Image=null;
		}
		
		private void Bminus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bminus.Image=System.Drawing.Image.FromStream(Bminus_p);
		}
		private void Bminus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bminus.Image=null;
		}
		
		private void Bmultiply_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bmultiply.Image=System.Drawing.Image.FromStream(Bmultiply_p);
		}
		private void Bmultiply_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bmultiply.Image=null;
		}
		
		private void Bdivide_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bdivide.Image=System.Drawing.Image.FromStream(Bdivide_p);
		}
		private void Bdivide_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bdivide.Image=null;
		}
		
		private void Bequal_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bequal.Image=System.Drawing.Image.FromStream(Bequal_p);
		}
		private void Bequal_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bequal.Image=null;
		}

		private void Bpoint_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bpoint.Image=System.Drawing.Image.FromStream(Bpoint_p);
		}
		private void Bpoint_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bpoint.Image=null;
		}

		private void Bsqrt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bsqrt.Image=System.Drawing.Image.FromStream(Bsqrt_p);
		}
		private void Bsqrt_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bsqrt.Image=null;
		}

		private void Binvert_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Binvert.Image=System.Drawing.Image.FromStream(Binvert_p);
		}
		private void Binvert_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Binvert.Image=null;
		}

		private void Bpower2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bpower2.Image=System.Drawing.Image.FromStream(Bpower2_p);
		}
		private void Bpower2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bpower2.Image=null;
		}

		private void Bdiv1x_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bdiv1x.Image=System.Drawing.Image.FromStream(Bdiv1x_p);
		}
		private void Bdiv1x_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bdiv1x.Image=null;
		}

		private void Bbacksp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bbacksp.Image=System.Drawing.Image.FromStream(Bbacksp_p);
		}
		private void Bbacksp_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bbacksp.Image=null;
		}

		/// <summary>
		/// The rounding keys behave like radio buttons: the pressed one shows its image and the
		/// other two are cleared. MouseUp leaves the image in place so it keeps marking the active
		/// mode.
		/// </summary>
		private void Bup_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bup.Image=System.Drawing.Image.FromStream(Bup_p);
			B54.Image=null;
			Bdn.Image=null;
		}
		private void Bup_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void B54_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			B54.Image=System.Drawing.Image.FromStream(B54_p);	
			Bup.Image=null;
			Bdn.Image=null;
		}
		private void B54_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void Bdn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Bdn.Image=System.Drawing.Image.FromStream(Bdn_p);
			B54.Image=null;
			Bup.Image=null;
		}
		private void Bdn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Badd2 is one 75-pixel-wide strip read as six zones by press x: (10,20] gives 99, (20,28]
		/// gives 4, (28,35] gives 2, (35,44] gives 1, (44,52] gives 0. For example, x = 30 falls in
		/// the third zone and selects 2 places.
		/// </summary>
		private void Badd2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ((10<e.X)&&(e.X<=20))
			{
				// Each of the first five zones also switches the add_2_pnt flag off, so only one
				// of these settings is shown as active at a time.
				main.cal.set_const_decimal_pnt(99);
				main.cal.set_const_add_2_pnt(false);
				Badd2.Image=System.Drawing.Image.FromStream(Baddf_n);
			}
			else if ((20<e.X)&&(e.X<=28))
			{
				main.cal.set_const_decimal_pnt(4);
				main.cal.set_const_add_2_pnt(false);
				Badd2.Image=System.Drawing.Image.FromStream(Badd4_n);
			}
			else if ((28<e.X)&&(e.X<=35))
			{
				main.cal.set_const_decimal_pnt(2);
				main.cal.set_const_add_2_pnt(false);
				Badd2.Image=System.Drawing.Image.FromStream(Badd2_n);
			}
			else if ((35<e.X)&&(e.X<=44))
			{
				main.cal.set_const_decimal_pnt(1);
				main.cal.set_const_add_2_pnt(false);
				Badd2.Image=System.Drawing.Image.FromStream(Badd1_n);
			}
			else if ((44<e.X)&&(e.X<=52))
			{
				main.cal.set_const_decimal_pnt(0);
				main.cal.set_const_add_2_pnt(false);
				Badd2.Image=System.Drawing.Image.FromStream(Badd0_n);
			}
			else if ((52<e.X)&&(e.X<=62))
			{
				// The last zone, (52,62], turns add_2_pnt on and leaves decimal_pnt unchanged;
				// presses at x of 10 or less, or above 62, change nothing.
				main.cal.set_const_add_2_pnt(true);
				Badd2.Image=System.Drawing.Image.FromStream(Badda_n);
			}
		}
		private void Badd2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}

		/// <summary>
		/// Only records the value and requests a repaint. setreal_fr_disp keeps Disp's number in
		/// step with its text (the memory marker test reads Mem, not Disp), and the drawing itself
		/// happens later when the panel's paint runs.
		/// </summary>
		private void disp_numbers(string d_numbers)
		{
			main.cal.Disp.disp_val=d_numbers;
			main.cal.Disp.setreal_fr_disp() ;
			main.cal.redraw_disp_panel=true;
			this.display_panel.Invalidate();		
		}
		
		/// <summary>
		/// Draws one digit glyph from digit/d&lt;char&gt;.gif in cell position. x = stX +
		/// position*(stWidth+stBreak), so with the set_disp_pos values cell 11 starts at 21 + 11*17
		/// = 208 and ends at 221, inside the 229-wide panel.
		/// </summary>
		private void disp_number (ref System.Drawing.Graphics g, char d_number,int position)
		{
			string filepath = main.CURRENT_DIRECTORY+"/digit/d"+d_number+".gif";
			theimage = System.Drawing.Image.FromFile(filepath);
			g.DrawImage(theimage, disp_pos.stX+position*(disp_pos.stWidth+disp_pos.stBreak), disp_pos.stY, disp_pos.stWidth, disp_pos.stHeight);
			theimage.Dispose();
		}
		/// <summary>
		/// Draws the glyph loaded from digit/de.gif in a full cell; display_paint and OnPaint use
		/// it in cell 11 for values that read Infinity or NaN.
		/// </summary>
		private void disp_infinity (ref System.Drawing.Graphics g,int position)
		{
			string filepath = main.CURRENT_DIRECTORY+"/digit/de.gif";
			theimage = System.Drawing.Image.FromFile(filepath);
			g.DrawImage(theimage, disp_pos.stX+position*(disp_pos.stWidth+disp_pos.stBreak), disp_pos.stY, disp_pos.stWidth, disp_pos.stHeight);
			theimage.Dispose();
		}


		/// <summary>
		/// The memory marker sits left of cell 0: x = stX - stMwidth = 21 - 17 = 4, top-aligned
		/// with the digits, 17x10 pixels.
		/// </summary>
		private void disp_m (ref System.Drawing.Graphics g)
		{
			string filepath = main.CURRENT_DIRECTORY+"/digit/m.gif";
			theimage = System.Drawing.Image.FromFile(filepath);
			g.DrawImage(theimage,  disp_pos.stX-disp_pos.stMwidth, disp_pos.stY, disp_pos.stMwidth, disp_pos.stMheight);
			theimage.Dispose();
		}
		/// <summary>
		/// "." and "," go into the 4-pixel gap right after the digit in the given cell (x offset +
		/// stWidth, width stBreak), while "-" takes a whole cell; any other string draws nothing.
		/// </summary>
		private void disp_point (ref System.Drawing.Graphics g, string d_point,int position)
		{
			if (d_point==".")
			{
				string filepath = main.CURRENT_DIRECTORY+"/digit/ddot.gif";
				theimage = System.Drawing.Image.FromFile(filepath);
				g.DrawImage(theimage, disp_pos.stX+position*(disp_pos.stWidth+disp_pos.stBreak)+disp_pos.stWidth, disp_pos.stY, disp_pos.stBreak, disp_pos.stHeight);
				theimage.Dispose();
			}
			else if (d_point=="-")
			{
				string filepath = main.CURRENT_DIRECTORY+"/digit/dminus.gif";
				theimage = System.Drawing.Image.FromFile(filepath);
				g.DrawImage(theimage, disp_pos.stX+position*(disp_pos.stWidth+disp_pos.stBreak), disp_pos.stY, disp_pos.stWidth, disp_pos.stHeight);
				theimage.Dispose();
			}
			else if (d_point==",")
			{
				string filepath = main.CURRENT_DIRECTORY+"/digit/dh.gif";
				theimage = System.Drawing.Image.FromFile(filepath);
				g.DrawImage(theimage, disp_pos.stX+position*(disp_pos.stWidth+disp_pos.stBreak)+disp_pos.stWidth, disp_pos.stY, disp_pos.stBreak, disp_pos.stHeight);
				theimage.Dispose();
			}
		}
		/// <summary>
		/// Draws the selected skin's bg.jpg from temp/&lt;skin&gt;/S/ scaled to the panel, then an
		/// empty background in each of the 12 digit cells 0..11.
		/// </summary>
		private void basic_background (ref System.Drawing.Graphics g)
		{
			//background panel
			theimage = System.Drawing.Image.FromFile(main.CURRENT_DIRECTORY+"/temp/"+main.displayer.skin_pick+"/S/bg.jpg");
			g.DrawImage(theimage, 0, 0, 229, 49) ;
			theimage.Dispose();
			//digit background
			theimage = System.Drawing.Image.FromFile(main.CURRENT_DIRECTORY+"/digit/dbg.gif");
			// Twelve cells, so the right-aligned layout in display_paint fits a value of up to 12
			// digits.
			for (int n =0;n<12;n++)
			    g.DrawImage(theimage, disp_pos.stX+n*(disp_pos.stWidth+disp_pos.stBreak), disp_pos.stY, disp_pos.stWidth, disp_pos.stHeight);
			theimage.Dispose();
			
		}

		/// <summary>
		/// Fixed layout in pixels: cells are 13x31 with 4-pixel gaps starting at (21,10), giving a
		/// 17-pixel step per cell; the memory marker is 17x10.
		/// </summary>
		private void set_disp_pos()
		{
			disp_pos.stX=21;
			disp_pos.stY=10;
			disp_pos.stWidth=13;
			disp_pos.stHeight=31;
			disp_pos.stBreak=4;
			disp_pos.stStart=4;			
			disp_pos.stMwidth=17;
			disp_pos.stMheight=10;
		}



		/// <summary>
		/// Renders the display into an off-screen bitmap only when redraw_disp_panel is set, keeps
		/// that bitmap as the panel's BackgroundImage, and clears the flag so later paints reuse
		/// it.
		/// </summary>
		private void display_paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g=e.Graphics;
			System.Drawing.Image image_buffer = new Bitmap(229, 49);
			System.Drawing.Graphics gfx_buffer = Graphics.FromImage(image_buffer);

			// Worked example for "-1234.5": the point is removed (pt_pos 5), then the minus
			// (minus_pos 0), leaving "12345". Digits fill cells 7..11, the point follows cell 10,
			// the minus takes cell 6, and a comma follows cell 7, giving -1,234.5.
			if (main.cal.redraw_disp_panel == true)
			{
				basic_background(ref gfx_buffer);
				string disp_work=main.cal.Disp.disp_val;
				string disp_trun=disp_work;
				int pt_pos=-1;
				int minus_pos=-1;
				int digit_rw = 0;


				// A non-numeric result replaces the whole value with one glyph in the right-most
				// cell.
				if ((disp_work.IndexOf("Infinity",0,disp_work.Length) != -1) || (disp_work.IndexOf("NaN",0,disp_work.Length) != -1))
					disp_infinity(ref gfx_buffer,11);
				else
				{
					int pos;
					// The point is found in the original text, so when a minus comes before it,
					// pt_pos is one greater than its index among the bare digits.
					pos=disp_work.IndexOf(".",0);
					if (pos!=-1)
					{
						disp_trun=disp_work.Remove(pos,1);
						pt_pos=pos;
					}
		
					// The minus is searched for after the point is removed, so minus_pos indexes
					// the point-free string.
					pos=disp_trun.IndexOf("-",0);
					if (pos!=-1)
					{
						disp_trun=disp_trun.Remove(pos,1);
						minus_pos=pos;
					}
					// Right-aligns the bare digits: character n-1 goes to cell 11-L+n, so the last
					// digit always lands in cell 11 and the first in cell 12-L.
					for (int n =disp_trun.Length ;n>0;n--)
					{
						disp_number(ref gfx_buffer,disp_trun[n-1],11-disp_trun.Length+n);
					}
		


					// The point is drawn after the digit that comes before it; subtracting 1 when
					// a minus is present undoes the extra count explained above, so in the example
					// the point follows cell 11-5+5-1 = 10.
					if (pt_pos!=-1)
						if (minus_pos==-1)
							disp_point(ref gfx_buffer,".",11-disp_trun.Length+pt_pos);
						else
							disp_point(ref gfx_buffer,".",11-disp_trun.Length+pt_pos-1);
					// The minus takes the cell just left of the first digit, cell 11-L.
					if (minus_pos!=-1)
						disp_point(ref gfx_buffer,"-",11-disp_trun.Length);
					
					// digit_rw ends up as the number of fraction digits: L - pt_pos, plus one to
					// correct for a minus. "-1234.5" gives 5-5+1 = 1, and "1234.5" gives 5-4 = 1.
					if (pt_pos==-1)
						digit_rw=0;
					else
					{
						digit_rw=disp_trun.Length-pt_pos;
						if (minus_pos!=-1)
							++digit_rw;
					}

					// num_comma is the count of integer digits; a comma follows the digit n+1
					// places from the right for every n that is a multiple of 3 and below that
					// count, so "123" gets none and "1234" gets one after its first digit.
					int num_comma =disp_trun.Length-digit_rw;

					for (int n=1;n<num_comma;n++)
						if (n%3==0)
							disp_point(ref gfx_buffer,",",11-digit_rw-n);
					// The memory marker is drawn only while memory holds a non-zero number.
					if (main.cal.Mem.real_val != 0)
						disp_m(ref gfx_buffer);
				}
			// Reached by both the numeric and the Infinity/NaN paths. The bitmap is drawn straight
			// to the screen and then handed to the panel as its BackgroundImage, which now owns
			// it; the previous background is disposed first.
			redraw_count++;
			g.DrawImage(image_buffer, 0, 0, 229, 49) ;
			if (this.display_panel.BackgroundImage != null) this.display_panel.BackgroundImage.Dispose();
			this.display_panel.BackgroundImage = image_buffer ;
			gfx_buffer.Dispose() ;
			// Clearing the flag makes paints that arrive without a new value skip the rebuild.
			main.cal.redraw_disp_panel=false;
			}
			else
			{
				// With nothing new to show, a blank (fully transparent) bitmap is drawn and thrown
				// away; what stays visible is the BackgroundImage, which WinForms paints before
				// the Paint event.
				gfx_buffer.Dispose();
				g.DrawImage(image_buffer, 0, 0, 229, 49) ;
				image_buffer.Dispose();
			}
		}




		/// <summary>
		/// Renders the display the same way as display_paint, but draws through a Graphics created
		/// on display_panel rather than the form's own. Whichever of the two runs first while
		/// redraw_disp_panel is set does the rendering and clears the flag, so the other one skips
		/// it.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{

			// CreateGraphics hands back a Graphics owned by the caller, which is why it is
			// disposed at the end of both branches.
			System.Drawing.Graphics g = display_panel.CreateGraphics() ;
			System.Drawing.Image image_buffer = new Bitmap(229, 49);
			System.Drawing.Graphics gfx_buffer = Graphics.FromImage(image_buffer);

			if (main.cal.redraw_disp_panel == true)
			{
				basic_background(ref gfx_buffer);
				string disp_work=main.cal.Disp.disp_val;
				string disp_trun=disp_work;
				int pt_pos=-1;
				int minus_pos=-1;
				int digit_rw=0;

				// Same layout steps as display_paint: Infinity/NaN glyph, then point and minus
				// stripped, digits right-aligned, point, minus, commas and memory marker.
				if ((disp_work.IndexOf("Infinity",0,disp_work.Length) !=-1) || (disp_work.IndexOf("NaN",0,disp_work.Length) !=-1))
					disp_infinity(ref gfx_buffer,11);
				else
				{
					int pos;
					pos=disp_work.IndexOf(".",0);
					if (pos!=-1)
					{
						disp_trun=disp_work.Remove(pos,1);
						pt_pos=pos;
					}
		
					pos=disp_trun.IndexOf("-",0);
					if (pos!=-1)
					{
						disp_trun=disp_trun.Remove(pos,1);
						minus_pos=pos;
					}
					for (int n =disp_trun.Length ;n>0;n--)
					{
						disp_number(ref gfx_buffer,disp_trun[n-1],11-disp_trun.Length+n);
					}
		
					if (pt_pos!=-1)
						if (minus_pos==-1)
							disp_point(ref gfx_buffer,".",11-disp_trun.Length+pt_pos);
						else
							disp_point(ref gfx_buffer,".",11-disp_trun.Length+pt_pos-1);
					if (minus_pos!=-1)
						disp_point(ref gfx_buffer,"-",11-disp_trun.Length);
					if (pt_pos==-1)
						digit_rw=0;
					else
					{
						digit_rw=disp_trun.Length-pt_pos;
						if (minus_pos!=-1)
							++digit_rw;
					}
					int num_comma =disp_trun.Length-digit_rw;

					for (int n=1;n<num_comma;n++)
						if (n%3==0)
							disp_point(ref gfx_buffer,",",11-digit_rw-n);
					if (main.cal.Mem.real_val != 0)
						disp_m(ref gfx_buffer);
				}
				redraw_count++;
				// As in display_paint, the new bitmap becomes the panel's background after being
				// drawn, and the old background is disposed.
				g.DrawImage(image_buffer, 0, 0, 229, 49) ;
				if (this.display_panel.BackgroundImage != null) this.display_panel.BackgroundImage.Dispose();
				this.display_panel.BackgroundImage = image_buffer;
				gfx_buffer.Dispose() ;
				main.cal.redraw_disp_panel=false;
			}
			else
			{
				// Unlike display_paint, nothing is drawn when no rebuild is pending.
				gfx_buffer.Dispose();
				image_buffer.Dispose();
			}
			g.Dispose();
		}


		/// <summary>
		/// Opens the file menu just under the file icon, which spans (8,8) to (19,21).
		/// </summary>
		private void menu_file_Click(object sender, System.EventArgs e)
		{
			context_mnu_file.Show(this, new Point(8, 22));
		}

		private void mnuHelp_Click(object sender, System.EventArgs e)
		{
			// Forms shown with ShowDialog are not disposed when closed, so the dialog is disposed
			// here once it returns.
			FormHelp formhelp=new FormHelp();
			formhelp.ShowDialog();
			formhelp.Dispose();
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			FormAbout formabout=new FormAbout();
			formabout.ShowDialog();
			formabout.Dispose();
		}

		/// <summary>
		/// Closes this form; any further shutdown depends on how the form was started.
		/// </summary>
		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			this.Close ();
		}

		/// <summary>
		/// Rebuilds the whole style menu from scratch on each call, on load and after a successful
		/// Load New dialog, so newly added archives appear without a restart.
		/// </summary>
		private void GenMenuStyleNew()
		{
			context_mnu_style.MenuItems.Clear();
			MenuItem mnu_skin=new MenuItem();
			MenuItem mnu_mode=new MenuItem();
			MenuItem mnu_size=new MenuItem();
			MenuItem stylesize=new MenuItem();
			MenuItem mnu_sound=new MenuItem();
			MenuItem mnu_sleep=new MenuItem();
			//Skins
			mnu_skin.MenuItems.Clear();
			mnu_skin.Text="Skin";
			// The "standard" skin entry always comes first and "Load New.." second; the folder
			// entries are inserted after them starting at index 2.
			MenuItem submnu1=new MenuItem();
			submnu1.Text="standard" ;
			submnu1.Click+=new EventHandler(mnuSkinLoad_Click );
			mnu_skin.MenuItems.Add(0,submnu1);
			MenuItem submnu1a=new MenuItem();
			submnu1a.Text="Load New.." ;
			submnu1a.Click+=new EventHandler(mnu_skin_loadnew_Click );
			mnu_skin.MenuItems.Add(1,submnu1a);
			int i=2;

			// Directory.GetFiles throws if the skin folder is missing. Every file except one named
			// standard becomes an entry named by its file name without extension; unlike sounds,
			// skins are not filtered by extension.
			foreach (string fname in System.IO.Directory.GetFiles(CurrPath + "/skin") )
			{
				string temp=System.IO.Path.GetFileNameWithoutExtension(fname);
				MenuItem submnu =new MenuItem(temp);
				if (temp!="standard" )
				{
					submnu.Text = temp;
					submnu.Click+=new EventHandler(mnuSkinLoad_Click );
					mnu_skin.MenuItems.Add(i,submnu);
					i++;
				}

			}
			context_mnu_style.MenuItems.Add(0,mnu_skin);
			//mode (calculator type)
			mnu_mode.Text="Mode";
			// Mode, both Size/Picture entries and Sleep are added hidden and hold no click
			// handlers, so the visible menu shows only Skin and Sound.
			mnu_mode.Enabled =false;
			mnu_mode.Visible =false;
			context_mnu_style.MenuItems.Add(1,mnu_mode);
			//default position and size when start
			mnu_size.Text="Size/Picture";
			mnu_size.Enabled =false;
			mnu_size.Visible =false;
			context_mnu_style.MenuItems.Add(2,mnu_size);

			//Pictures
			stylesize.Text="Size/Picture";
			stylesize.Visible =false;
			context_mnu_style.MenuItems.Add(3,stylesize);
		//Sound
			mnu_sound.MenuItems.Clear();

			mnu_sound.Text="Sound";
			// "standard" goes through mnuSoundLoad_Click, which takes the sound name from the item
			// text, and "Off" has its own handler.
			MenuItem submnu2=new MenuItem();
			submnu2.Text="standard";
			submnu2.Click+=new EventHandler(mnuSoundLoad_Click);
			mnu_sound.MenuItems.Add(0,submnu2);
			MenuItem submnu3=new MenuItem();
			submnu3.Text="Off" ;
			submnu3.Click+=new EventHandler(mnuSoundOff_Click);
			mnu_sound.MenuItems.Add(1,submnu3);

			MenuItem submnu4=new MenuItem();
			submnu4.Text="Load New...";
			submnu4.Click+=new EventHandler(mnuSoundLoadNew_Click );
			mnu_sound.MenuItems.Add(2,submnu4);

			int j=3;
			// Only .zip files other than standard are listed, inserted from index 3 after the
			// three fixed entries.
			foreach (string fname in System.IO.Directory.GetFiles(CurrPath + "/sound") )
			{
				string temp =System.IO.Path.GetFileNameWithoutExtension(fname);
				MenuItem submnu =new MenuItem(temp);
				if ((temp != "standard") && (System.IO.Path.GetExtension(fname)== ".zip" ))
				{
					submnu.Text   = temp;
					submnu.Click+=new EventHandler(mnuSoundLoad_Click  );
					mnu_sound.MenuItems .Add(j,submnu);
					j++;
				}

			}

			context_mnu_style.MenuItems.Add(4,mnu_sound);

			//sleep
			mnu_sleep.Text ="Sleep" ;
			mnu_sleep.Visible =false;
			context_mnu_style.MenuItems.Add(5,mnu_sleep);
		}

		private void menu_style_Click(object sender, System.EventArgs e)
		{
			context_mnu_style.Show(this, new Point(26, 22));
		}

		/// <summary>
		/// The menu is rebuilt only when the load dialog returns OK.
		/// </summary>
		private void mnu_skin_loadnew_Click(object sender, System.EventArgs e)
		{
			FormLoadFile formloadfile=new FormLoadFile("skin");
			if (formloadfile.ShowDialog()==DialogResult.OK )
				GenMenuStyleNew();
		}


		/// <summary>
		/// Applies the skin named by the clicked item's text, in order: unpack
		/// skin/&lt;name&gt;.zip into a folder named after the skin, read its skinpanel.xml, load
		/// the button images, refill the keys, restyle main.S, then copy the XML into the working
		/// folder.
		/// </summary>
		private void mnuSkinLoad_Click(object sender, System.EventArgs e)
		{
			main.displayer.skin_pick=((MenuItem)sender).Text;
			string path2Xml=main.displayer.skin_pick+"/skinpanel.xml";				//xml

			string fileInput="skin/"+main.displayer.skin_pick+".zip";	

			string open_folder=main.displayer.skin_pick;			// for Zip

			// Unpacking has to finish first because getXML, load_mem_skin and basic_background all
			// read the unpacked files.
			main.zipload.unzip_all   (fileInput,open_folder);


			main.displayer.getXML(path2Xml);
			main.load_mem_skin ();		//load Bm?/Bmc ... etc
			main.fill_buttons();
			main.S.reStyleForm();
			main.S.ResumeLayout (true);

			//copy xml file into the main app. folder
			string sourceFileName="temp/"+path2Xml;

			string destFileName="skinpanel.xml";	
			// The third argument allows an existing skinpanel.xml in the working folder to be
			// overwritten.
			System.IO.File.Copy(sourceFileName, destFileName, true);
		}

		private void mnuModeStandard_Click(object sender, System.EventArgs e)
		{
			return;
		}

		private void mnuModeCompact_Click(object sender, System.EventArgs e)
		{
			return;
		}

		private void mnuModeEazy_Click(object sender, System.EventArgs e)
		{
			return ;
		}

		private void mnuSizeS_Click(object sender, System.EventArgs e)
		{
			return ;
		}
		private void mnuSizeM_Click(object sender, System.EventArgs e)
		{
			return ;
		}

		private void mnuSizeL_Click(object sender, System.EventArgs e)
		{
			return ;
		}


		private void GenMenuPic()
		{
			foreach (string fname in System.IO.Directory.GetFiles(CurrPath + "/compact") )
			{
				string temp =System.IO.Path.GetFileNameWithoutExtension(fname);
				if ((temp != "standard") && (System.IO.Path.GetExtension(fname)== ".zip" ))
				{
					MenuItem submnu =new MenuItem(temp);
					submnu.Text   = temp;
					submnu.OwnerDraw=true;
					submnu.Click+=new EventHandler(mnuPictureLoad_Click  );
				}
			}
		}
		private void mnuPictureStand_Click(object sender, System.EventArgs e)
		{
		}
		private void mnuPictureOff_Click(object sender, System.EventArgs e)
		{
		}
		private void mnuPictureLoadNew_Click(object sender, System.EventArgs e)
		{
			FormLoadFile formloadfile=new FormLoadFile("picture");
			formloadfile.ShowDialog();
		}

		private void mnuPictureLoad_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Selects a sound by unpacking sound/&lt;name&gt;.zip and pointing memsound at
		/// temp/&lt;name&gt;.wav, the path press and Bequal_Click play with SND_FILENAME.
		/// </summary>
		private void mnuSoundStandard_Click(object sender, System.EventArgs e)
		{

			main.displayer.sound_pick ="standard";
			main.zipload.unzip_sound ("sound/"+main.displayer.sound_pick+".zip");
			main.sound.memsound="temp/"+main.displayer.sound_pick+".wav";
		}
		/// <summary>
		/// Off is handled as an ordinary sound named off: it unpacks sound/off.zip and points
		/// memsound at temp/off.wav; with SND_NODEFAULT a missing file plays nothing rather than
		/// the system default.
		/// </summary>
		private void mnuSoundOff_Click(object sender, System.EventArgs e)
		{
			main.displayer.sound_pick="off";

			main.zipload.unzip_sound ("sound/"+main.displayer.sound_pick+".zip");
			main.sound.memsound="temp/"+main.displayer.sound_pick+".wav";
		}

		private void mnuSoundLoadNew_Click(object sender, System.EventArgs e)
		{
			FormLoadFile formloadfile=new FormLoadFile("sound");
			if (formloadfile.ShowDialog() == DialogResult.OK)
				GenMenuStyleNew();
		}

		/// <summary>
		/// Works for "standard" and for every listed archive, since the sound name is read from the
		/// clicked item's text.
		/// </summary>
		private void mnuSoundLoad_Click(object sender, System.EventArgs e)
		{
			main.displayer.sound_pick=((MenuItem)sender).Text;
			main.zipload.unzip_sound ("sound/"+main.displayer.sound_pick+".zip");
			main.sound.memsound="temp/"+main.displayer.sound_pick+".wav";
		}
		
		private void mnuSleep_Click(object sender, System.EventArgs e)
		{
			return;
		}

		private void onKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}
		/// <summary>
		/// KeyPreview is on, so the form receives keys before the focused control, including the
		/// read-only tape that Papertape focuses. Each key shows the matching key's pressed image
		/// and runs the same handler as a click, and onKeyUp clears the image.
		/// </summary>
		private void onKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Delete is a full clear, Back a backspace, Clear a memory clear and Return is
				// equals.
				case System.Windows.Forms.Keys.Delete :
					Bc.Image=System.Drawing.Image.FromStream(Bc_p);
					Bc_Click (sender,e);
					break;
				case System.Windows.Forms.Keys.Back :
					Bbacksp.Image=System.Drawing.Image.FromStream(Bbacksp_p);
					Bbacksp_Click(sender,e);
					break;
				case System.Windows.Forms.Keys.Clear  :
					Bmc.Image=System.Drawing.Image.FromStream(Bmc_p);
					Bmc_Click(sender,e);
					break;
				case System.Windows.Forms.Keys.Return  :
					Bequal.Image=System.Drawing.Image.FromStream(Bequal_p);
					Bequal_Click(sender,e);
					break;
				// Main-row and numpad digits share cases; they call press directly, as the digit
				// Click handlers do.
				case System.Windows.Forms.Keys.NumPad1  :
				case System.Windows.Forms.Keys.D1  :
					B1.Image=System.Drawing.Image.FromStream(B1_p);
					press("1");
					break;
				case System.Windows.Forms.Keys.NumPad2  :
				case System.Windows.Forms.Keys.D2  :
					B2.Image=System.Drawing.Image.FromStream(B2_p);
					press("2");
					break;
				case System.Windows.Forms.Keys.NumPad3  :
				case System.Windows.Forms.Keys.D3  :
					B3.Image=System.Drawing.Image.FromStream(B3_p);
					press("3");
					break;
				case System.Windows.Forms.Keys.NumPad4  :
				case System.Windows.Forms.Keys.D4  :
					B4.Image=System.Drawing.Image.FromStream(B4_p);
					press("4");
					break;
				case System.Windows.Forms.Keys.NumPad5  :
				case System.Windows.Forms.Keys.D5  :
					B5.Image=System.Drawing.Image.FromStream(B5_p);
					press("5");
					break;
				case System.Windows.Forms.Keys.NumPad6  :
				case System.Windows.Forms.Keys.D6  :
					B6.Image=System.Drawing.Image.FromStream(B6_p);
					press("6");
					break;
				case System.Windows.Forms.Keys.NumPad7  :
				case System.Windows.Forms.Keys.D7  :
					B7.Image=System.Drawing.Image.FromStream(B7_p);
					press("7");
					break;
				case System.Windows.Forms.Keys.NumPad8  :
				case System.Windows.Forms.Keys.D8  :
					B8.Image=System.Drawing.Image.FromStream(B8_p);
					press("8");
					break;
				case System.Windows.Forms.Keys.NumPad9  :
				case System.Windows.Forms.Keys.D9  :
					B9.Image=System.Drawing.Image.FromStream(B9_p);
					press("9");
					break;
				case System.Windows.Forms.Keys.NumPad0 :
				case System.Windows.Forms.Keys.D0 :
					B0.Image=System.Drawing.Image.FromStream(B0_p);
					press("0");
					break;
				case System.Windows.Forms.Keys.Oemplus :
				case System.Windows.Forms.Keys.Add :
					Bplus.Image=System.Drawing.Image.FromStream(Bplus_p);
					Bplus_Click(sender,e);
					break;
				case System.Windows.Forms.Keys.OemMinus :
				case System.Windows.Forms.Keys.Subtract :
					Bminus.Image=System.Drawing.Image.FromStream(Bminus_p);
					Bminus_Click(sender,e);
					break;
				// The letter X and the numpad multiply key both multiply; Oem2 and numpad divide
				// both divide.
				case System.Windows.Forms.Keys.X  :						//X
				case System.Windows.Forms.Keys.Multiply :
					Bmultiply.Image=System.Drawing.Image.FromStream(Bmultiply_p);
					Bmultiply_Click(sender,e);
					break;
				case System.Windows.Forms.Keys.Oem2 :						//?
				case System.Windows.Forms.Keys.Divide :
					Bdivide.Image=System.Drawing.Image.FromStream(Bdivide_p);
					Bdivide_Click(sender,e);
					break;
				// Home recalls memory, PageUp adds to it and PageDown subtracts from it.
				case System.Windows.Forms.Keys.Home :
					Bmr.Image=System.Drawing.Image.FromStream(Bmr_p);
					Bmr_Click(sender,e);
					break;
				case System.Windows.Forms.Keys.PageUp :
					Bmplus.Image=System.Drawing.Image.FromStream(Bmplus_p);
					Bmplus_Click(sender,e);
					break;
				case System.Windows.Forms.Keys.PageDown :
					Bmminus.Image=System.Drawing.Image.FromStream(Bmminus_p);
					Bmminus_Click(sender,e);
					break;
				// Space enters "00", and both period keys go through Bpoint_Click so the one-point
				// check still applies.
				case System.Windows.Forms.Keys.Space :
					B00.Image=System.Drawing.Image.FromStream(B00_p);
					press("00");
					break;
				case System.Windows.Forms.Keys.OemPeriod :
				case System.Windows.Forms.Keys.Decimal :
					Bpoint.Image=System.Drawing.Image.FromStream(Bpoint_p);
					Bpoint_Click(sender,e);
					break;
				case System.Windows.Forms.Keys.Insert :
					Bce.Image=System.Drawing.Image.FromStream(Bce_p);
					Bce_Click(sender,e);
					break;
				// The arrow keys map to the one-operand functions: Up power2, Right invert, Down
				// sqrt, Left div1x.
				case System.Windows.Forms.Keys.Up:
					Bpower2.Image=System.Drawing.Image.FromStream(Bpower2_p);
					Bpower2_Click(sender,e);
					break;
				case System.Windows.Forms.Keys.Right:
					Binvert.Image=System.Drawing.Image.FromStream(Binvert_p);
					Binvert_Click(sender,e);
					break;
				case System.Windows.Forms.Keys.Down:
					Bsqrt.Image=System.Drawing.Image.FromStream(Bsqrt_p);
					Bsqrt_Click(sender,e);
					break;
				case System.Windows.Forms.Keys.Left:
					Bdiv1x.Image=System.Drawing.Image.FromStream(Bdiv1x_p);
					Bdiv1x_Click(sender,e);
					break;
			}
		}
		/// <summary>
		/// Mirrors onKeyDown key for key, removing the pressed image when the key is released; no
		/// calculation happens here.
		/// </summary>
		private void onKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.Delete :
					Bc.Image=null;
					break;
				case System.Windows.Forms.Keys.Back :
					Bbacksp.Image=null;
					break;
				case System.Windows.Forms.Keys.Clear  :
					Bmc.Image=null;
					break;
				case System.Windows.Forms.Keys.Return  :
					Bequal.Image=null;
					break;
				case System.Windows.Forms.Keys.NumPad1 :
				case System.Windows.Forms.Keys.D1  :
					B1.Image=null;
					break;
				case System.Windows.Forms.Keys.NumPad2 :
				case System.Windows.Forms.Keys.D2 :
					B2.Image=null;
					break;
				case System.Windows.Forms.Keys.NumPad3 :
				case System.Windows.Forms.Keys.D3 :
					B3.Image=null;
					break;
				case System.Windows.Forms.Keys.NumPad4 :
				case System.Windows.Forms.Keys.D4 :
					B4.Image=null;
					break;
				case System.Windows.Forms.Keys.NumPad5 :
				case System.Windows.Forms.Keys.D5 :
					B5.Image=null;
					break;
				case System.Windows.Forms.Keys.NumPad6 :
				case System.Windows.Forms.Keys.D6 :
					B6.Image=null;
					break;
				case System.Windows.Forms.Keys.NumPad7 :
				case System.Windows.Forms.Keys.D7 :
					B7.Image=null;
					break;
				case System.Windows.Forms.Keys.NumPad8 :
				case System.Windows.Forms.Keys.D8 :
					B8.Image=null;
					break;
				case System.Windows.Forms.Keys.NumPad9 :
				case System.Windows.Forms.Keys.D9 :
					B9.Image=null;
					break;
				case System.Windows.Forms.Keys.NumPad0 :
				case System.Windows.Forms.Keys.D0 :
					B0.Image=null;
					break;
				case System.Windows.Forms.Keys.Oemplus :
				case System.Windows.Forms.Keys.Add :
					Bplus.Image=null;
					break;
				case System.Windows.Forms.Keys.OemMinus :
				case System.Windows.Forms.Keys.Subtract :
					Bminus.Image=null;
					break;
				case System.Windows.Forms.Keys.X :						//X
				case System.Windows.Forms.Keys.Multiply :
					Bmultiply.Image=null;
					break;
				case System.Windows.Forms.Keys.Oem2 :						//?
				case System.Windows.Forms.Keys.Divide :
					Bdivide.Image=null;
					break;
				case System.Windows.Forms.Keys.Home :
					Bmr.Image=null;
					break;
				case System.Windows.Forms.Keys.PageUp :
					Bmplus.Image=null;
					break;
				case System.Windows.Forms.Keys.PageDown :
					Bmminus.Image=null;
					break;
				case System.Windows.Forms.Keys.Space :
					B00.Image=null;
					break;
				case System.Windows.Forms.Keys.OemPeriod :
				case System.Windows.Forms.Keys.Decimal :
					Bpoint.Image=null;
					break;
				case System.Windows.Forms.Keys.Insert :
					Bce.Image=null;
					break;
				case System.Windows.Forms.Keys.Up :
					Bpower2.Image=null;
					break;
				case System.Windows.Forms.Keys.Right :
					Binvert.Image=null;
					break;
				case System.Windows.Forms.Keys.Down:
					Bsqrt.Image=null;
					break;
				case System.Windows.Forms.Keys.Left:
					Bdiv1x.Image=null;
					break;
			}
		}

        /// <summary>
        /// True only for a one-character string "0" through "9"; "-", "." and "" all give false.
        /// </summary>
        private bool isDecimal(String str)
		{
			bool tb;
			tb=false;
			switch (str)
			{
				case "0":
				case "1":
				case "2":
				case "3":
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
					tb=true ;
					break;

				default :
					break;
			}
				return tb;
			
		}

		/// <summary>
		/// Returns the text with a comma before each group of three integer digits and the fraction
		/// kept as it is. "-1234.5" keeps ".5", walks 4,3,2 leftwards, inserts a comma after the 1
		/// (the fourth digit from the right), and gives "-1,234.5".
		/// </summary>
		private string add_comma (string str)
		//thousand seperator
		{
			int pt_pos=-1;
			int digit_rw=0;
			int pos=str.IndexOf(".",0);
			if (pos!=-1)
				pt_pos=pos;
		
			if (pt_pos==-1)
				digit_rw=0;
			else 
			{
				// digit_rw here counts the point itself plus the fraction digits, so "1234.5"
				// gives 2 and num_comma 4.
				digit_rw=str.Length-pt_pos;
			}

			int num_comma =str.Length-digit_rw;
			string str_ret=str.Substring(num_comma,digit_rw);

			// A comma is added before every fourth, seventh and later character from the right,
			// but only when that character is a digit; that test keeps "-123" from becoming
			// "-,123".
			for (int n=1;n<=num_comma;n++)
				if (((n-1)%3 == 0)&& (isDecimal(str.Substring(num_comma-n,1)))&& (n-1 !=0 ))
				{
					str_ret=","+str_ret ;
					str_ret=str.Substring(num_comma-n,1)+str_ret;
				}
				else
					str_ret=str.Substring(num_comma-n,1)+str_ret;
		
			return str_ret;
		}
		/// <summary>
		/// Appends one right-aligned line to the tape. The text gets thousands commas and a prefix:
		/// the operator symbol, "%" for percent, "= " for results. Color follows the type. For
		/// example ("1234","plus","normal") gives a black "+ 1,234", and ("-50","equal","result")
		/// gives a red "= -50".
		/// </summary>
		private void Papertape(string str,string symbol,string type)
		{
			int pt_beginPos=this.paper_tape.SelectionStart ;
			int pt_beginLen=this.paper_tape.SelectionLength ;
			System.Drawing.Color pt_beginClr=this.paper_tape.SelectionColor ;
			// The text length is taken before the append, so it marks where the new line begins.
			int pt_lineBreakPos=this.paper_tape.Text.Length ;
			bool negative=false;
			// The sign is tested before add_comma changes the text; only a result line uses it, to
			// turn red.
			if (str.IndexOf("-",0) != -1)
				negative=true;
			str=add_comma(str);
			// "equal" and "none" match no case and get no prefix; percent replaces the whole text
			// with "%".
			switch (symbol)
			{
				case "plus"  :
					str="+ "+str;
					break;
				case "minus"  :
					str="- "+str;
					break;
				case  "multiply" :
					str="X "+str;
					break;
				case  "divide" :
					str="/ "+str;
					break;
				case  "percent" :
					str="%" ;
					break;
			}
			
			
			if (type=="result")
				str="= "+str;
			
			
			// RichTextBox keeps a line break as a single '\n' in Text, so the new line's first
			// character sits at the old length plus one.
			this.paper_tape.AppendText(Environment.NewLine+str);

			// Selecting just the new line lets the alignment, color and font below apply to it
			// alone.
			this.paper_tape.SelectionStart=pt_lineBreakPos+1;
			this.paper_tape.SelectionLength=str.Length ;
			this.paper_tape.SelectionAlignment=System.Windows.Forms.HorizontalAlignment.Right;
			

			System.Drawing.Font drawFont1 = new System.Drawing.Font("Microsoft Sans Serif", 
 				9,System.Drawing.FontStyle.Bold, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));

			System.Drawing.Font normFont  = new System.Drawing.Font("Microsoft Sans Serif", 
				9,System.Drawing.FontStyle.Bold, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			// Both fonts are the same 9-point bold face; the chained assignment also sets the
			// control's default Font, which printDocument1_PrintPage uses for every printed line.
			switch (type)
			{
				case "":
				case "normal":
					this.paper_tape.SelectionColor =this.ppt_color_normal;
					this.paper_tape.SelectionFont =paper_tape.Font =normFont;
					break ;
				case "minus":
					this.paper_tape.SelectionColor =this.ppt_color_minus;
					this.paper_tape.SelectionFont =paper_tape.Font =normFont;
					break ;
				case "result":
					this.paper_tape.SelectionColor =this.ppt_color_result;
					if (negative) 
						this.paper_tape.SelectionColor =this.ppt_color_minus;
					this.paper_tape.SelectionFont =paper_tape.Font =drawFont1;
					break ;
			}

		
			// Moving the caret to the end and scrolling keeps the newest line in view.
			this.paper_tape.Focus() ;
			this.paper_tape.Select(this.paper_tape.TextLength, 0);
			this.paper_tape.ScrollToCaret();
		}
		/// <summary>
		/// Must run before action: it records the pending operator and the operand on screen for
		/// papertape_act. pt_oper_last becomes "none" when operand_after_equal is set and the key
		/// is a normal operator.
		/// </summary>
		public void assign_pt()
		{
			main.cal.pt_oper_last=(main.cal.operand_after_equal && main.cal.is_oper_normal(main.cal.key)) ? "none" : main.cal.oper;
			// Right after equals, Curr's text is logged as the operand; otherwise the text
			// currently on screen is.
			if(main.cal.key_last == "equal")
				main.cal.pt_val=main.cal.Curr.disp_val;
			else
				main.cal.pt_val=main.cal.Disp.disp_val;
		}

		/// <summary>
		/// Logs what assign_pt captured, unless pt_chg_oper is set, in which case nothing is
		/// written for this press and the flag is cleared. If oper holds "plus" when = follows a
		/// typed 5, the tape gains "+ 5" and then "= " with the displayed result.
		/// </summary>
		public void papertape_act(string act)
		{
			
			// The captured text is passed through Tmp_Curr (text to number, then setdisp) so that
			// what is logged is Tmp_Curr's rendering of it.
			main.cal.Tmp_Curr.disp_val  = main.cal.pt_val;

			main.cal.Tmp_Curr.setreal_fr_disp();

			main.cal.Tmp_Curr.setdisp(main.cal.pt_val);
			main.cal.pt_val = main.cal.Tmp_Curr.disp_val;
			
			if (!(main.cal.pt_chg_oper))
			{
				Papertape(main.cal.pt_val,main.cal.pt_oper_last,"normal");
				switch (act)
				{
					case ("equal"):
						// Disp already holds the result at this point, because Bequal_Click shows
						// it before calling papertape_act.
						Papertape(main.cal.Disp.disp_val,"equal","result");
						break;
					case ("percent"):
						Papertape("","percent","normal");
						Papertape(main.cal.Disp.disp_val,"equal","result");
						break;
				}
		
			}


			// Clearing the flag means only one press is skipped each time it is set.
			main.cal.pt_chg_oper=false;
		}


		private void display_m_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Prints tape lines from linesPrinted down the margin area 15 units apart. When the next
		/// line would reach the bottom margin it requests another page and returns, keeping
		/// linesPrinted for the next call; a margin area 900 units tall holds 60 lines.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Get line boundaries.
			
			int left = e.MarginBounds.Left;
			int top  = e.MarginBounds.Top;

			// One brush in the tape's ForeColor for every line, so printed lines lose their
			// per-line colours; it is disposed on both exits.
			System.Drawing.Brush foreBrush = new System.Drawing.SolidBrush(paper_tape.ForeColor);

			while ( linesPrinted < lines.Length)
			{
				// The post-increment moves the index before any page break, so the next page
				// starts with the following line.
				e.Graphics.DrawString (lines[linesPrinted++],paper_tape.Font , foreBrush, left, top);
				// Calculate where next line will be printed.
				
				top += 15;

				// Check whether next line exists within bottom boundary...
				
				if (top >= e.MarginBounds.Bottom)
				{
					// ...there are more pages to be printed.
					e.HasMorePages = true ;
					foreBrush.Dispose();
					return; 
				}
			}

			foreBrush.Dispose();

			// Reset for a new print job.			
			linesPrinted = 0;
			// linesPrinted was reset above so that a later preview or print starts from the first
			// line again.
			e.HasMorePages = false;
		}


		/// <summary>
		/// The preview dialog shares printDocument1, so opening it raises BeginPrint and PrintPage
		/// to build the preview pages.
		/// </summary>
		private void mnuPaperPrint_Click(object sender, System.EventArgs e)
		{
			// Display a Print Preview dialog.
			printPreviewDialog1.ShowDialog();
		}

		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Split the selected text, or the whole tape, into one string per line.

			char[] splitter = {'\n'};

			// Prints only the selected tape text when the print range is Selection, otherwise the
			// whole tape.
			if (printDialog1.PrinterSettings.PrintRange == PrintRange.Selection)
				lines = paper_tape.SelectedText.Split(splitter);
			else
				lines = paper_tape.Text.Split(splitter);
		
			// Remove the last char of each line which corresponds to the '\r' char.
		
			int i = 0;
			// Each split piece may end with '\r', which is trimmed so it is not drawn; the local i
			// hides the field of the same name.
			foreach ( string str in lines )
				lines[i++] = str.TrimEnd(new char[] {'\r'}); // Remove last char.
		}







		/// <summary>
		/// Empties only the tape; calculator values and memory stay as they were.
		/// </summary>
		private void mnuPaperClear_Click(object sender, System.EventArgs e)
		{
			paper_tape.Clear();
		}



		/// <summary>
		/// A new dialog is created on each call, hiding the saveFileDialog1 field; RichText format
		/// keeps the tape's colours, fonts and right alignment in the saved file.
		/// </summary>
		private void mnuPaperSave_Click(object sender, System.EventArgs e)
		{
			
			// Open a save file dialog, asking the user a path to save the rtf file.
			SaveFileDialog saveFileDialog1=new SaveFileDialog();
			saveFileDialog1.Filter = "Rich Text Format(*.rtf)|*.rtf" ;

			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// Save file.
				string fileName = saveFileDialog1.FileName;
				paper_tape.SaveFile(fileName, System.Windows.Forms.RichTextBoxStreamType.RichText);			
			}
		}

		private void context_mnu_style_Popup(object sender, System.EventArgs e)
		{
		}
	}
}

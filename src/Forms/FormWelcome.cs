/*
 * A welcome and licensing form that decides at construction whether the user is still in a trial,
 * is licensed, or must leave, and records that outcome in the public flags HasLicensed,
 * SoftwareExpired and Exit. The constructor builds the controls, then License_Process reads the
 * day count from the Infralution evaluation monitor and checks the license file with the encrypted
 * license provider. The three radio buttons choose what the Next button does: keep evaluating,
 * open the order page, or save the entered key to the license file and check it again. The
 * Software Key group box is enabled only while the third radio button is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Infralution.Licensing;
namespace Cal9.Forms
{
	public class FormWelcome : System.Windows.Forms.Form
	{

      /// <summary>
      /// Key and signature data handed to the license provider along with LICENSE_FILE each time a
      /// license is read, both here in License_Process and again after a key is entered.
      /// </summary>
      private const string LICENSE_PARAMETERS = "<LicenseParameters><RSAKeyValue><Modulus>5Qw3HS9dTdqaThHm31fMWGxBCGhRTG1N3Oeg766sE+VCG4Nv6u9NwqtS9PSY38nW7QHQnmOxtlgERzMDtN6OTTTlDDGEipLK9UgjzJdJPPTxdujHciR26WfZ7isEUucK2NnYDYH8WZu/l2Mvw3g7Vnu82LbwqReKzdi1liDnYV8=</Modulus>\r\n<Exponent>AQAB</Exponent></RSAKeyValue>\r\n<DesignSignature>xML7TfJDmHynHNJk/EtGp6fAHEAkQL7/65f4vEFZsl83VpSH3tEF7oIKFen9TQSXFVtZEvX4829o7avpg3vZPTVPkU7X92VTNc+SYtqhalIBEP0SraVg/e1yA7eas86CjPQJWHrn5DcDB00l8UHZx3sV/mQcu+7/EzcRQRZCDWU=</DesignSignature>\r\n<RuntimeSignature>egyGLsRy5rpEH3SD2a1/B+5t5hVXw7LNE+54Oa4oAjYs9YdZNhaxZa8j+fyqBjhfczpIiTdOTRdnESwp2fd2OFOfPGUHgiSw9Tt316S3h4raggkj60qUGayW5Ux/7zC6hYFHVQLSIOvpvi4BrnP0PP5NKfOBFdwpEb4BVHN9Ba4=</RuntimeSignature>\r\n</LicenseParameters>";
      /// <summary>
      /// A relative path, so it resolves against the process's current working directory.
      /// License_Process reads it, and the key option in but_next_Click overwrites it.
      /// </summary>
      private const string LICENSE_FILE = "MyApp.lic";
		#region Control Variables

      internal PureComponents.NicePanel.NicePanel nicePanel1;
      private XPButton but_next;
      private XPButton bu_cancel;
      private System.Windows.Forms.PictureBox logo_9cal;
      private System.Windows.Forms.Label lbl_title6;
      private System.Windows.Forms.LinkLabel lbl_title4;
      private System.Windows.Forms.Label lbl_title5;
      private System.Windows.Forms.Label lbl_title3;
      private System.Windows.Forms.Label lbl_title2;
      private System.Windows.Forms.Label lbl_title1;
      private System.Windows.Forms.RadioButton rdb_chk3;
      private System.Windows.Forms.RadioButton rdb_chk2;
      private System.Windows.Forms.RadioButton rdb_chk1;
      private System.Windows.Forms.GroupBox group_software;
      private System.Windows.Forms.TextBox txt_key;
      private System.Windows.Forms.Label lbl_key;
      private System.Windows.Forms.TextBox txt_name;
      private System.Windows.Forms.Label lbl_name;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label lbl_dayleft;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion Control Variables

      /// <summary>
      /// Set only by License_Process, from whether the provider returned a license.
      /// </summary>
      public bool HasLicensed =false;
      /// <summary>
      /// True once the evaluation monitor reports 31 or more days in use. The day label is then
      /// pinned at 0.
      /// </summary>
      public bool SoftwareExpired = false;
      /// <summary>
      /// Set when the user cancels, when an expired and unlicensed user tries to go on, or when an
      /// entered key fails validation. This form only sets it and never reads it.
      /// </summary>
      public bool Exit = false;

		public FormWelcome()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
         // Must come after InitializeComponent, because License_Process writes to lbl_dayleft and
         // would hit a null control before it exists.
         License_Process();
         // The expired message shows only when both conditions hold. An expired trial with a valid
         // license file hides it and leaves Exit false.
         if (SoftwareExpired && !HasLicensed)
         {
            lbl_title2.Visible=true;
            Exit =true;
         }
		}

      private void License_Process()
      {
         EncryptedLicenseProvider prov = new EncryptedLicenseProvider();

         //設定計算開始日期

         EvaluationMonitor oEm = new EvaluationMonitor("9Cal");

         // Counts down from 31 days of use. For example, DaysInUse 10 gives 21, DaysInUse 31 gives
         // 0, and DaysInUse 40 gives -9, which the branch below clamps to 0.
         int dayleft = 31 - oEm.DaysInUse;
         // Zero counts as expired, so the first day on which DaysInUse reaches 31 already sets
         // SoftwareExpired.
         if (dayleft <= 0)
         {
            dayleft = 0;
            SoftwareExpired = true;
         }
         lbl_dayleft.Text = Convert.ToString(dayleft);
             
         oEm =null;
         // A null result means no valid license was found for these parameters in LICENSE_FILE, so
         // HasLicensed stays false.
         EncryptedLicense license = prov.GetLicense(LICENSE_PARAMETERS, LICENSE_FILE);
         if (license == null)
            HasLicensed =false;
         else
            HasLicensed =true;
      }

      /// <summary>
      /// Puts the same text in label1 and the panel footer, then builds two complete panel styles.
      /// The second assignment to nicePanel1.Style, at the end, replaces the red container style
      /// set first.
      /// </summary>
      private void ReStylePanel()
      {
         string freitext = "Free 1 Popcord";
         this.label1.Text = freitext;
         nicePanel1.FooterText = freitext;

         PureComponents.NicePanel.PanelStyle thestyle = new PureComponents.NicePanel.PanelStyle();

         PureComponents.NicePanel.ContainerStyle thecontainer = new PureComponents.NicePanel.ContainerStyle();
         thecontainer.BackColor= Color.Red;

         thestyle.ContainerStyle = thecontainer;
         nicePanel1.Style = thestyle;
         
         
         PureComponents.NicePanel.PanelStyle style1 = new PureComponents.NicePanel.PanelStyle();

         PureComponents.NicePanel.ContainerStyle style1_Container = new PureComponents.NicePanel.ContainerStyle();
         PureComponents.NicePanel.PanelHeaderStyle style2_Header = new PureComponents.NicePanel.PanelHeaderStyle();
         PureComponents.NicePanel.PanelHeaderStyle style3_Footer = new PureComponents.NicePanel.PanelHeaderStyle();
         // Container, footer and header styles are filled in separately and then attached to
         // style1 before it is applied.
         style1_Container.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(234)), ((System.Byte)(225)), ((System.Byte)(225)));
         style1_Container.BaseColor = System.Drawing.Color.Transparent;
         style1_Container.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(119)), ((System.Byte)(85)), ((System.Byte)(85)));
         style1_Container.BorderStyle = PureComponents.NicePanel.BorderStyle.Fixed3D;
         style1_Container.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
         style1_Container.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(163)), ((System.Byte)(163)));
         style1_Container.FillStyle = PureComponents.NicePanel.FillStyle.DiagonalBackward;
         style1_Container.FlashItemBackColor = System.Drawing.Color.Red;
         style1_Container.FocusItemBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
         style1_Container.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
         style1_Container.ForeColor = System.Drawing.Color.Black;
         style1_Container.Shape = PureComponents.NicePanel.Shape.Rectangular;
         style1.ContainerStyle = style1_Container;
         style3_Footer.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(144)), ((System.Byte)(104)), ((System.Byte)(104)));
         style3_Footer.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
         style3_Footer.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(221)), ((System.Byte)(207)), ((System.Byte)(207)));
         style3_Footer.FillStyle = PureComponents.NicePanel.FillStyle.VerticalGradient;
         style3_Footer.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
         style3_Footer.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
         style3_Footer.FlashForeColor = System.Drawing.Color.White;
         style3_Footer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         style3_Footer.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(211)), ((System.Byte)(191)), ((System.Byte)(191)));
         style3_Footer.Size = PureComponents.NicePanel.PanelHeaderSize.Medium;
         style1.FooterStyle = style3_Footer;
         style2_Header.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(185)), ((System.Byte)(157)), ((System.Byte)(157)));
         style2_Header.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
         style2_Header.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(109)), ((System.Byte)(79)), ((System.Byte)(79)));
         style2_Header.FillStyle = PureComponents.NicePanel.FillStyle.HorizontalGradient;
         style2_Header.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
         style2_Header.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
         style2_Header.FlashForeColor = System.Drawing.Color.White;
         style2_Header.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
         style2_Header.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(226)), ((System.Byte)(226)));
         style2_Header.Size = PureComponents.NicePanel.PanelHeaderSize.Large;
         style1.HeaderStyle = style2_Header;
         nicePanel1.Style = style1;
      }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Managed children are released only on an explicit dispose. The finalizer path passes
            // false and goes straight to the base class.
            if(disposing)
            {
                // Each control is checked for null, then disposed and nulled, so a second Dispose
                // call skips what is already released.
                if(components != null)
                {
                    components.Dispose();
                    components = null;
                }
                if (this.bu_cancel != null)
                {
                    this.bu_cancel.Dispose();
                    this.bu_cancel = null;
                }
                if (this.but_next != null)
                {
                    this.but_next.Dispose();
                    this.but_next = null;
                }
                if (this.group_software != null)
                {
                    this.group_software.Dispose();
                    this.group_software = null;
                }
                if (this.label1 != null)
                {
                    this.label1.Dispose();
                    this.label1 = null;
                }
                if (this.lbl_dayleft != null)
                {
                    this.lbl_dayleft.Dispose();
                    this.lbl_dayleft = null;
                }
                if (this.lbl_key != null)
                {
                    this.lbl_key.Dispose();
                    this.lbl_key = null;
                }
                if (this.lbl_name != null)
                {
                    this.lbl_name.Dispose();
                    this.lbl_name = null;
                }
                if (this.lbl_title1 != null)
                {
                    this.lbl_title1.Dispose();
                    this.lbl_title1 = null;
                }
                if (this.lbl_title2 != null)
                {
                    this.lbl_title2.Dispose();
                    this.lbl_title2 = null;
                }
                if (this.lbl_title3 != null)
                {
                    this.lbl_title3.Dispose();
                    this.lbl_title3 = null;
                }
                if (this.lbl_title4 != null)
                {
                    this.lbl_title4.Dispose();
                    this.lbl_title4 = null;
                }
                if (this.lbl_title5 != null)
                {
                    this.lbl_title5.Dispose();
                    this.lbl_title5 = null;
                }
                if (this.lbl_title6 != null)
                {
                    this.lbl_title6.Dispose();
                    this.lbl_title6 = null;
                }
                if (this.nicePanel1 != null)
                {
                    this.nicePanel1.Dispose();
                    this.nicePanel1 = null;
                }
                if (this.rdb_chk1 != null)
                {
                    this.rdb_chk1.Dispose();
                    this.rdb_chk1 = null;
                }
                if (this.rdb_chk2 != null)
                {
                    this.rdb_chk2.Dispose();
                    this.rdb_chk2 = null;
                }
                if (this.rdb_chk3 != null)
                {
                    this.rdb_chk3.Dispose();
                    this.rdb_chk3 = null;
                }
                if (this.txt_key != null)
                {
                    this.txt_key.Dispose();
                    this.txt_key = null;
                }
                if (this.txt_name != null)
                {
                    this.txt_name.Dispose();
                    this.txt_name = null;
                }

            }
			base.Dispose( disposing );
		}

        /// <summary>
        /// Runs only if Dispose() was not called, since that method suppresses finalization. It
        /// passes false so that other managed objects, which may already be finalized, are not
        /// touched.
        /// </summary>
        ~FormWelcome()
        {
           Dispose(false);
        }

        /// <summary>
        /// Hides the inherited Dispose, so calls made through a FormWelcome reference take this
        /// path. It disposes the children and then stops the finalizer from running.
        /// </summary>
        public new void Dispose()
        {
           Dispose(true);
           GC.SuppressFinalize(this);
        }



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
	    private void InitializeComponent()
      {
         PureComponents.NicePanel.ContainerImage containerImage1 = new PureComponents.NicePanel.ContainerImage();
         PureComponents.NicePanel.HeaderImage footerImage1 = new PureComponents.NicePanel.HeaderImage();
         PureComponents.NicePanel.HeaderImage headerImage1 = new PureComponents.NicePanel.HeaderImage();
         PureComponents.NicePanel.PanelStyle panelStyle1 = new PureComponents.NicePanel.PanelStyle();
         PureComponents.NicePanel.ContainerStyle containerStyle1 = new PureComponents.NicePanel.ContainerStyle();
         PureComponents.NicePanel.PanelHeaderStyle headerStyle1 = new PureComponents.NicePanel.PanelHeaderStyle();
         PureComponents.NicePanel.PanelHeaderStyle footerStyle1 = new PureComponents.NicePanel.PanelHeaderStyle();
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormWelcome));
         this.nicePanel1 = new PureComponents.NicePanel.NicePanel();
         this.lbl_dayleft = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.bu_cancel = new XPButton();
         this.but_next = new XPButton();
         this.logo_9cal = new System.Windows.Forms.PictureBox();
         this.rdb_chk3 = new System.Windows.Forms.RadioButton();
         this.rdb_chk2 = new System.Windows.Forms.RadioButton();
         this.rdb_chk1 = new System.Windows.Forms.RadioButton();
         this.lbl_title6 = new System.Windows.Forms.Label();
         this.lbl_title4 = new System.Windows.Forms.LinkLabel();
         this.lbl_title5 = new System.Windows.Forms.Label();
         this.group_software = new System.Windows.Forms.GroupBox();
         this.txt_key = new System.Windows.Forms.TextBox();
         this.lbl_key = new System.Windows.Forms.Label();
         this.txt_name = new System.Windows.Forms.TextBox();
         this.lbl_name = new System.Windows.Forms.Label();
         this.lbl_title3 = new System.Windows.Forms.Label();
         this.lbl_title2 = new System.Windows.Forms.Label();
         this.lbl_title1 = new System.Windows.Forms.Label();
         this.nicePanel1.SuspendLayout();
         this.group_software.SuspendLayout();
         this.SuspendLayout();
         // 
         // nicePanel1
         // 
         this.nicePanel1.BackColor = System.Drawing.Color.Gainsboro;
         this.nicePanel1.CloseButton = true;
         this.nicePanel1.CollapseButton = false;
         containerImage1.Alignment = System.Drawing.ContentAlignment.BottomRight;
         containerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.Logo;
         containerImage1.Image = null;
         containerImage1.Size = PureComponents.NicePanel.ContainerImageSize.Medium;
         containerImage1.Transparency = 50;
         this.nicePanel1.ContainerImage = containerImage1;
         this.nicePanel1.ContextMenuButton = false;
         this.nicePanel1.Controls.Add(this.lbl_dayleft);
         this.nicePanel1.Controls.Add(this.label1);
         this.nicePanel1.Controls.Add(this.bu_cancel);
         this.nicePanel1.Controls.Add(this.but_next);
         this.nicePanel1.Controls.Add(this.logo_9cal);
         this.nicePanel1.Controls.Add(this.rdb_chk3);
         this.nicePanel1.Controls.Add(this.rdb_chk2);
         this.nicePanel1.Controls.Add(this.rdb_chk1);
         this.nicePanel1.Controls.Add(this.lbl_title6);
         this.nicePanel1.Controls.Add(this.lbl_title4);
         this.nicePanel1.Controls.Add(this.lbl_title5);
         this.nicePanel1.Controls.Add(this.group_software);
         this.nicePanel1.Controls.Add(this.lbl_title3);
         this.nicePanel1.Controls.Add(this.lbl_title2);
         this.nicePanel1.Controls.Add(this.lbl_title1);
         this.nicePanel1.Dock = System.Windows.Forms.DockStyle.Top;
         footerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.Default;
         footerImage1.Image = null;
         this.nicePanel1.FooterImage = footerImage1;
         this.nicePanel1.FooterText = "Copyright (C) 2006 Sample Soft Co.,Ltd. All rights reserved.";
         this.nicePanel1.ForeColor = System.Drawing.Color.Black;
         headerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.Logo;
         headerImage1.Image = null;
         this.nicePanel1.HeaderImage = headerImage1;
         this.nicePanel1.HeaderText = "Welcome to 9Cal Software";
         this.nicePanel1.IsExpanded = true;
         this.nicePanel1.Location = new System.Drawing.Point(0, 0);
         this.nicePanel1.Name = "nicePanel1";
         this.nicePanel1.OriginalFooterVisible = true;
         this.nicePanel1.OriginalHeight = 362;
         this.nicePanel1.ShowChildFocus = false;
         this.nicePanel1.Size = new System.Drawing.Size(432, 504);
         containerStyle1.BackColor = System.Drawing.Color.Gainsboro;
         containerStyle1.BaseColor = System.Drawing.Color.Gainsboro;
         containerStyle1.BorderColor = System.Drawing.Color.Gray;
         containerStyle1.BorderStyle = PureComponents.NicePanel.BorderStyle.Fixed3D;
         containerStyle1.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
         containerStyle1.FadeColor = System.Drawing.Color.Gainsboro;
         containerStyle1.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
         containerStyle1.FlashItemBackColor = System.Drawing.Color.Red;
         containerStyle1.FocusItemBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
         containerStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
         containerStyle1.ForeColor = System.Drawing.Color.Black;
         containerStyle1.Shape = PureComponents.NicePanel.Shape.Rounded;
         panelStyle1.ContainerStyle = containerStyle1;
         footerStyle1.BackColor = System.Drawing.Color.Gray;
         footerStyle1.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
         footerStyle1.FadeColor = System.Drawing.Color.LightGray;
         footerStyle1.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
         footerStyle1.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
         footerStyle1.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
         footerStyle1.FlashForeColor = System.Drawing.Color.White;
         footerStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
         footerStyle1.ForeColor = System.Drawing.Color.Gainsboro;
         footerStyle1.Size = PureComponents.NicePanel.PanelHeaderSize.Medium;
         panelStyle1.FooterStyle = footerStyle1;
         headerStyle1.BackColor = System.Drawing.Color.Silver;
         headerStyle1.ButtonColor = System.Drawing.Color.Gainsboro;
         headerStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(51)), ((System.Byte)(51)));
         headerStyle1.FillStyle = PureComponents.NicePanel.FillStyle.HorizontalGradient;
         headerStyle1.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
         headerStyle1.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
         headerStyle1.FlashForeColor = System.Drawing.Color.White;
         headerStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
         headerStyle1.ForeColor = System.Drawing.Color.WhiteSmoke;
         headerStyle1.Size = PureComponents.NicePanel.PanelHeaderSize.Large;
         panelStyle1.HeaderStyle = headerStyle1;
         this.nicePanel1.Style = panelStyle1;
         this.nicePanel1.TabIndex = 14;
         this.nicePanel1.Text = "nicePanel2";
         this.nicePanel1.Click += new System.EventHandler(this.nicePanel1_Click);
         // 
         // lbl_dayleft
         // 
         this.lbl_dayleft.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
         this.lbl_dayleft.ForeColor = System.Drawing.Color.Red;
         this.lbl_dayleft.Location = new System.Drawing.Point(136, 92);
         this.lbl_dayleft.Name = "lbl_dayleft";
         this.lbl_dayleft.Size = new System.Drawing.Size(60, 23);
         this.lbl_dayleft.TabIndex = 20;
         this.lbl_dayleft.Text = "22";
         this.lbl_dayleft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // label1
         // 
         this.label1.Location = new System.Drawing.Point(296, 284);
         this.label1.Name = "label1";
         this.label1.TabIndex = 19;
         this.label1.Text = "label1";
         this.label1.Visible = false;
         // 
         // bu_cancel
         // 
         this.bu_cancel.AdjustImageLocation = new System.Drawing.Point(0, 0);
         this.bu_cancel.BtnShape = enumType.BtnShape.Rectangle;
         this.bu_cancel.BtnStyle = enumType.XPStyle.Silver;
         this.bu_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.bu_cancel.Location = new System.Drawing.Point(196, 440);
         this.bu_cancel.Name = "bu_cancel";
         this.bu_cancel.Size = new System.Drawing.Size(72, 28);
         this.bu_cancel.TabIndex = 15;
         this.bu_cancel.Text = "Cancel";
         this.bu_cancel.Click += new System.EventHandler(this.bu_cancel_Click);
         // 
         // but_next
         // 
         this.but_next.AdjustImageLocation = new System.Drawing.Point(0, 0);
         this.but_next.BtnShape = enumType.BtnShape.Rectangle;
         this.but_next.BtnStyle = enumType.XPStyle.Silver;
         this.but_next.Location = new System.Drawing.Point(120, 440);
         this.but_next.Name = "but_next";
         this.but_next.Size = new System.Drawing.Size(72, 28);
         this.but_next.TabIndex = 14;
         this.but_next.Text = "Next >";
         this.but_next.Click += new System.EventHandler(this.but_next_Click);
         // 
         // logo_9cal
         // 
         this.logo_9cal.Image = ((System.Drawing.Image)(resources.GetObject("logo_9cal.Image")));
         this.logo_9cal.Location = new System.Drawing.Point(132, 48);
         this.logo_9cal.Name = "logo_9cal";
         this.logo_9cal.Size = new System.Drawing.Size(178, 31);
         this.logo_9cal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
         this.logo_9cal.TabIndex = 18;
         this.logo_9cal.TabStop = false;
         // 
         // rdb_chk3
         // 
         this.rdb_chk3.Location = new System.Drawing.Point(32, 304);
         this.rdb_chk3.Name = "rdb_chk3";
         this.rdb_chk3.Size = new System.Drawing.Size(196, 24);
         this.rdb_chk3.TabIndex = 8;
         this.rdb_chk3.Text = "I have a Software Key";
         this.rdb_chk3.CheckedChanged += new System.EventHandler(this.rdb_chk3_CheckedChanged);
         // 
         // rdb_chk2
         // 
         this.rdb_chk2.Location = new System.Drawing.Point(32, 284);
         this.rdb_chk2.Name = "rdb_chk2";
         this.rdb_chk2.Size = new System.Drawing.Size(196, 24);
         this.rdb_chk2.TabIndex = 7;
         this.rdb_chk2.Text = "I would like to purchase 9Cal now";
         this.rdb_chk2.CheckedChanged += new System.EventHandler(this.rdb_chk2_CheckedChanged);
         // 
         // rdb_chk1
         // 
         this.rdb_chk1.Checked = true;
         this.rdb_chk1.Location = new System.Drawing.Point(32, 264);
         this.rdb_chk1.Name = "rdb_chk1";
         this.rdb_chk1.Size = new System.Drawing.Size(196, 24);
         this.rdb_chk1.TabIndex = 6;
         this.rdb_chk1.TabStop = true;
         this.rdb_chk1.Text = "I would like to evaluate 9Cal";
         this.rdb_chk1.CheckedChanged += new System.EventHandler(this.rdb_chk1_CheckedChanged);
         // 
         // lbl_title6
         // 
         this.lbl_title6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.lbl_title6.Location = new System.Drawing.Point(32, 220);
         this.lbl_title6.Name = "lbl_title6";
         this.lbl_title6.Size = new System.Drawing.Size(368, 23);
         this.lbl_title6.TabIndex = 5;
         this.lbl_title6.Text = "If you have already purchased 9Cal, please enter the Software Key now.";
         this.lbl_title6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // lbl_title4
         // 
         this.lbl_title4.Cursor = System.Windows.Forms.Cursors.Hand;
         this.lbl_title4.Location = new System.Drawing.Point(32, 176);
         this.lbl_title4.Name = "lbl_title4";
         this.lbl_title4.Size = new System.Drawing.Size(108, 23);
         this.lbl_title4.TabIndex = 3;
         this.lbl_title4.TabStop = true;
         this.lbl_title4.Text = "http://www.vendor.example";
         this.lbl_title4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.lbl_title4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_title4_LinkClicked);
         // 
         // lbl_title5
         // 
         this.lbl_title5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.lbl_title5.Location = new System.Drawing.Point(140, 176);
         this.lbl_title5.Name = "lbl_title5";
         this.lbl_title5.Size = new System.Drawing.Size(260, 23);
         this.lbl_title5.TabIndex = 4;
         this.lbl_title5.Text = "and purchase our software.";
         this.lbl_title5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // group_software
         // 
         this.group_software.Controls.Add(this.txt_key);
         this.group_software.Controls.Add(this.lbl_key);
         this.group_software.Controls.Add(this.txt_name);
         this.group_software.Controls.Add(this.lbl_name);
         this.group_software.Enabled = false;
         this.group_software.Location = new System.Drawing.Point(32, 340);
         this.group_software.Name = "group_software";
         this.group_software.Size = new System.Drawing.Size(328, 88);
         this.group_software.TabIndex = 9;
         this.group_software.TabStop = false;
         this.group_software.Text = "Software Key:";
         // 
         // txt_key
         // 
         this.txt_key.Location = new System.Drawing.Point(88, 52);
         this.txt_key.Name = "txt_key";
         this.txt_key.Size = new System.Drawing.Size(220, 20);
         this.txt_key.TabIndex = 13;
         this.txt_key.Text = "";
         // 
         // lbl_key
         // 
         this.lbl_key.Location = new System.Drawing.Point(20, 48);
         this.lbl_key.Name = "lbl_key";
         this.lbl_key.Size = new System.Drawing.Size(68, 23);
         this.lbl_key.TabIndex = 12;
         this.lbl_key.Text = "Key:";
         this.lbl_key.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // txt_name
         // 
         this.txt_name.Location = new System.Drawing.Point(88, 24);
         this.txt_name.Name = "txt_name";
         this.txt_name.Size = new System.Drawing.Size(220, 20);
         this.txt_name.TabIndex = 11;
         this.txt_name.Text = "";
         // 
         // lbl_name
         // 
         this.lbl_name.Location = new System.Drawing.Point(20, 24);
         this.lbl_name.Name = "lbl_name";
         this.lbl_name.Size = new System.Drawing.Size(68, 23);
         this.lbl_name.TabIndex = 10;
         this.lbl_name.Text = "Name:";
         this.lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // lbl_title3
         // 
         this.lbl_title3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.lbl_title3.Location = new System.Drawing.Point(32, 156);
         this.lbl_title3.Name = "lbl_title3";
         this.lbl_title3.Size = new System.Drawing.Size(368, 23);
         this.lbl_title3.TabIndex = 2;
         this.lbl_title3.Text = "If you wish to continue using 9Cal software, log in to our web site";
         this.lbl_title3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // lbl_title2
         // 
         this.lbl_title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
         this.lbl_title2.ForeColor = System.Drawing.Color.Red;
         this.lbl_title2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.lbl_title2.Location = new System.Drawing.Point(32, 116);
         this.lbl_title2.Name = "lbl_title2";
         this.lbl_title2.Size = new System.Drawing.Size(368, 23);
         this.lbl_title2.TabIndex = 1;
         this.lbl_title2.Text = "Your 30 day trial period has expired.";
         this.lbl_title2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.lbl_title2.Visible = false;
         // 
         // lbl_title1
         // 
         this.lbl_title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
         this.lbl_title1.ForeColor = System.Drawing.Color.Red;
         this.lbl_title1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.lbl_title1.Location = new System.Drawing.Point(200, 92);
         this.lbl_title1.Name = "lbl_title1";
         this.lbl_title1.Size = new System.Drawing.Size(200, 23);
         this.lbl_title1.TabIndex = 0;
         this.lbl_title1.Text = "days left";
         this.lbl_title1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // FormWelcome
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.ClientSize = new System.Drawing.Size(432, 504);
         this.Controls.Add(this.nicePanel1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "FormWelcome";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "FormWelcome";
         this.nicePanel1.ResumeLayout(false);
         this.group_software.ResumeLayout(false);
         this.ResumeLayout(false);

      }
		#endregion

      /// <summary>
      /// Checking either of the first two options disables the key entry group. Leaving the key
      /// option is also handled in rdb_chk3_CheckedChanged.
      /// </summary>
      private void rdb_chk1_CheckedChanged(object sender, System.EventArgs e)
      {
        if (rdb_chk1.Checked)   
            group_software.Enabled=false;
      }

      private void rdb_chk2_CheckedChanged(object sender, System.EventArgs e)
      {
         if (rdb_chk2.Checked)   
            group_software.Enabled=false;
      }

      /// <summary>
      /// CheckedChanged fires both for the button that gains the check and for the one that loses
      /// it. This handler alone therefore keeps the group's Enabled state equal to
      /// rdb_chk3.Checked.
      /// </summary>
      private void rdb_chk3_CheckedChanged(object sender, System.EventArgs e)
      {
         if (rdb_chk3.Checked)   
            group_software.Enabled=true;
         else
            group_software.Enabled=false;
      }

      /// <summary>
      /// Maps the checked radio button to an action name and switches on it. The buttons share one
      /// parent, so WinForms lets at most one of them be checked. If none is checked, act stays
      /// empty and no case runs.
      /// </summary>
      private void but_next_Click(object sender, System.EventArgs e)
      {
         string act="";
         if (rdb_chk1.Checked) act="evaluate";
         if (rdb_chk2.Checked) act="purchase";
         if (rdb_chk3.Checked) act="softwarekey";
         switch(act)
         {
            case "evaluate":
               // When the trial has expired without a license, this sets Exit but does not close
               // the form. Otherwise the form closes with Exit unchanged.
               if (SoftwareExpired && !HasLicensed) Exit= true;
               else this.Close();
               break;
            case "purchase":
               string url ="http://www.vendor.example/order.htm"; 
               // Process.Start hands the URL to the shell, which opens it in the default handler.
               // The form then closes in every case, and Exit is set first only for an expired,
               // unlicensed user.
               Process.Start(url);
               if (SoftwareExpired && !HasLicensed) Exit= true;
               this.Close();
               break;
            case "softwarekey":
               // File.CreateText creates the file or truncates an existing one. The raw key text
               // therefore replaces any earlier license content before it has been checked.
               StreamWriter sw =File.CreateText(LICENSE_FILE);
               sw.Write(this.txt_key.Text);
               sw.Close();
               this.Close();
               // A fresh provider re-reads the file just written. A null license shows a message
               // and sets Exit, after Close has already been requested.
               EncryptedLicenseProvider prov = new EncryptedLicenseProvider();
               EncryptedLicense license = prov.GetLicense(LICENSE_PARAMETERS, LICENSE_FILE);
               if (license == null)
               {
                  MessageBox.Show("Not correct license!");
                  Exit= true;
               }
               break;
         }
      }

      /// <summary>
      /// In the designer, DialogResult is set to Cancel, so when the form is shown with ShowDialog
      /// this click also closes it.
      /// </summary>
      private void bu_cancel_Click(object sender, System.EventArgs e)
      {
         Exit = true;
      }

      private void nicePanel1_Click(object sender, System.EventArgs e)
      {
      
      }

      /// <summary>
      /// Opens the same site as the link text through the shell's default URL handler.
      /// </summary>
      private void lbl_title4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         string url ="http://www.vendor.example"; 
         Process.Start(url);
   
      }

      }
}

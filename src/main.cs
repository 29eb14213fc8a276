using System;
using System.Drawing;
using System.Windows.Forms;
using Cal9.Forms;
using System.Xml;
using System.Runtime.InteropServices;



public enum SBretun
{
    Bnone,
    Bc,
    Bce,
    Bbacksp,
    Bup,
    B54,
    Bdn,
    Bm0,
    Bm1,
    Bm2,
    Bm3,
    Bm4,
    Bm5,
}




namespace Cal9
{
    public class main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Captured once at type initialisation, so later working-directory changes do not move any
        /// path built from it.
        /// </summary>
        public static string CURRENT_DIRECTORY = Environment.CurrentDirectory;


    
        public static calculation.calculate cal = new calculation.calculate();  
        public static  displayer.displayer displayer = new displayer.displayer();
        public static displayer.sound sound = new displayer.sound();
        public static displayer.zipload zipload = new displayer.zipload();
        
        //  Glober Define  for load quote to welcome form
        
        public static string quote_l1 = "";
        public static string quote_l2 = "";
        //  ************** end quote */


        //  for Main form 
        public static FormMainSmall S = new FormMainSmall();
        //  ************** end Main */


        [STAThread]
        static void Main() 
        {
            // The sound zip is unpacked first, so the wav that memsound names exists under temp.
            main.zipload.unzip_sound(CURRENT_DIRECTORY+"/sound/"+displayer.sound_pick+".zip");
            sound.memsound = CURRENT_DIRECTORY+"/temp/"+displayer.sound_pick+".wav";

            string []xmlSKIN= new string [33]{   "B0","B00","B1","B2","B3","B4","B5","B6","B7","B8","B9","Bpercent",
                                         "Bmc","Bmr","Bmplus","Bmminus","Bc","Bce","Bplus","Bminus",
                                         "Bmultiply","Bdivide","Bequal","Bpoint","Bsqrt","Binvert",
                                         "Bpower2","Bdiv1x","Bbacksp","Bup","B54","Bdn","Badd2"
                                     };

            // load default SKIN
            main.zipload.unzip_all(CURRENT_DIRECTORY+"/skin/"+displayer.skin_pick+".zip",displayer.skin_pick);
            // This is a relative path, so it resolves against the process working directory and
            // not CURRENT_DIRECTORY.
            String xml = displayer.skin_pick+@"/skinpanel.xml";		

            displayer.getXML(xml);  // get all form position of button hott area

                                
            // fill all button skin
            load_mem_skin();
            // Must run after load_mem_skin, since it reads the streams that method fills.
            fill_buttons();




            // and form quote

            load_quote();


            S.reStyleForm();




            // load welcom form


            FormWelcome f = new FormWelcome();



            if(f.HasLicensed)  // yes has licensed so don't display
            {
                // When licensed, the welcome form is released unshown and the main form opens
                // directly.
                f.Dispose();
                S.ShowDialog();
            }
                          
            else   // was not licensed so display Welcome form
            {
                f.ShowDialog();  
                f.Dispose();
                // The main form opens only if the user did not choose exit on the welcome form.
                if(!f.Exit)     // from it can start productr too.
                {
                    S.ShowDialog();
                }
            }
            
        }




        //  to load button at memory only read from hotdisk one time
        public static void load_mem_skin()
        {


            String d = CURRENT_DIRECTORY+@"/skin/"+displayer.skin_pick+".zip";



            // Every button image sits in the "<skin>/S/" folder inside the skin zip, and is read
            // from the archive into S once at startup.
            String f = displayer.skin_pick+@"/S/";
            S.B0_p  		= 	zipload.read_zip(d, f+@"B0_p.jpg");
            S.B00_p 		=	zipload.read_zip(d, f+@"B00_p.jpg");
            S.B1_p 			=	zipload.read_zip(d, f+@"B1_p.jpg");
            S.B2_p 			=	zipload.read_zip(d, f+@"B2_p.jpg");
            S.B3_p 			=	zipload.read_zip(d, f+@"B3_p.jpg");
            S.B4_p 			=	zipload.read_zip(d, f+@"B4_p.jpg");
            S.B5_p 			= 	zipload.read_zip(d, f+@"B5_p.jpg");
            S.B6_p 			=	zipload.read_zip(d, f+@"B6_p.jpg");
            S.B7_p 			=	zipload.read_zip(d, f+@"B7_p.jpg");
            S.B8_p 			=	zipload.read_zip(d, f+@"B8_p.jpg");
            S.B9_p 			=	zipload.read_zip(d, f+@"B9_p.jpg");
            S.Bpercent_p 	= 	zipload.read_zip(d, f+@"Bpercent_p.jpg");
				
            S.Bmc_p 		= 	zipload.read_zip(d, f+@"Bmc_p.jpg");
            S.Bmr_p 		= 	zipload.read_zip(d, f+@"Bmr_p.jpg");
            S.Bmplus_p 		= 	zipload.read_zip(d, f+@"Bmplus_p.jpg");
            S.Bmminus_p 	= 	zipload.read_zip(d, f+@"Bmminus_p.jpg");
				
            S.Bc_p 			=	zipload.read_zip(d, f+@"Bc_p.jpg");
            S.Bce_p 		= 	zipload.read_zip(d, f+@"Bce_p.jpg");
            S.Bplus_p 		= 	zipload.read_zip(d, f+@"Bplus_p.jpg");
            S.Bminus_p 		= 	zipload.read_zip(d, f+@"Bminus_p.jpg");
            S.Bmultiply_p 	= 	zipload.read_zip(d, f+@"Bmultiply_p.jpg");
            S.Bdivide_p 	= 	zipload.read_zip(d, f+@"Bdivide_p.jpg");
            S.Bequal_p 		= 	zipload.read_zip(d, f+@"Bequal_p.jpg");
				
            S.Bpoint_p 		= 	zipload.read_zip(d, f+@"Bpoint_p.jpg");
            S.Bsqrt_p 		= 	zipload.read_zip(d, f+@"Bsqrt_p.jpg");
            S.Binvert_p 	= 	zipload.read_zip(d, f+@"Binvert_p.jpg");
            S.Bpower2_p 	= 	zipload.read_zip(d, f+@"Bpower2_p.jpg");
            S.Bdiv1x_p 		= 	zipload.read_zip(d, f+@"Bdiv1x_p.jpg");
            S.Bbacksp_p 	=	zipload.read_zip(d, f+@"Bbacksp_p.jpg");
				
            S.Bup_p 		=	zipload.read_zip(d, f+@"Bup_p.jpg");
            S.B54_p 		=	zipload.read_zip(d, f+@"B54_p.jpg");
            S.Bdn_p 		=	zipload.read_zip(d, f+@"Bdn_p.jpg");
            S.Baddf_n		=   zipload.read_zip(d, f+@"BAddf_n.jpg");
            S.Badd4_n		=	zipload.read_zip(d, f+@"BAdd4_n.jpg");
            S.Badd2_n		=	zipload.read_zip(d, f+@"BAdd2_n.jpg");
            S.Badd1_n		=	zipload.read_zip(d, f+@"BAdd1_n.jpg");
            S.Badd0_n		=	zipload.read_zip(d, f+@"BAdd0_n.jpg");
            S.Badda_n		=   zipload.read_zip(d, f+@"BAdda_n.jpg");
            S.bg_skin_main	 =  zipload.read_zip(d, f+@"bg_skin_main.jpg");
            S.bg_skin_print =  zipload.read_zip(d, f+@"bg_skin_print.gif");

        }



        public static void fill_buttons()
        {
            // GDI+ needs the stream to stay open while the Image lives, so S.bg_skin_main and
            // S.bg_skin_print must not be closed or reused afterwards.
            S.display_m.ContainerImage.Image = System.Drawing.Image.FromStream(S.bg_skin_main,false);
            S.NicePanelLaunchbar.ContainerImage.Image = System.Drawing.Image.FromStream(S.bg_skin_print,false);

        }



		#region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(main));
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "main";


        }
        #endregion








        //  load quote

        static void load_quote()
        {

            Random rnd = new Random();


            // Next's upper bound is exclusive, so r runs from 1 to 354. The quote file needs at
            // least 354 elements under its root for every draw to find a quote.
            int r = rnd.Next(1, 355);
            String s = CURRENT_DIRECTORY+@"/quote.xml";

            string data1="" , data2="";    
            displayer.ReadXML d = new displayer.ReadXML();
            d.readXML(s,r,ref data1,ref data2);

            quote_l1=data1;
            quote_l2=data2;
        }




    }



}


namespace displayer
{
    public class ReadXML : System.IDisposable
        {
            public ReadXML()
            {
            }   




            /// <summary>
            /// Elements are counted after the root, because Read() moves past the root that
            /// MoveToContent lands on, so no = 1 picks the first child. If no is larger than the
            /// element count, or anything throws, the lines stay "" (or line1 alone may already be
            /// set).
            /// </summary>
            public void readXML(string fileName , int no , ref string line1 , ref string line2)
            {
                XmlTextReader reader = new XmlTextReader(fileName);
                // With no resolver, external DTDs and entities in the file are never fetched.
                reader.XmlResolver = null;
                line1="";
                line2="";
                try
                {
                    reader.WhitespaceHandling = WhitespaceHandling.None;
                    reader.MoveToContent();
                    int temp = 0;
                    // Parse the file.
                    while (reader.Read())
                    {
                        if(reader.NodeType == XmlNodeType.Element)
                            temp++;
                        if ((reader.NodeType == XmlNodeType.Element) && (temp == no))
                        {
                            // GetAttribute(int) is zero-based, so these are the second and third
                            // attributes. An element with fewer of them throws, and the catch
                            // swallows it.
                            line1 = reader.GetAttribute(1);
                            line2 = reader.GetAttribute(2);
                            break;
                        }
                    }
                }
                catch(Exception)
                {
                }
                reader.Close();
            }

            /// <summary>
            /// Returns the second attribute of the first element whose first attribute equals name,
            /// or "" when none matches. The path is relative to "temp/" under the working
            /// directory.
            /// </summary>
            public string  readXMLskin(string fileName,string name)
            {
                fileName ="temp/"+fileName;

                XmlTextReader reader = new XmlTextReader(fileName);
                reader.XmlResolver = null;

                string s="",t="";
                try
                {
                    reader.WhitespaceHandling = WhitespaceHandling.None;
                    reader.MoveToContent();
                    int temp = 0;
                    // Parse the file.
                    while (reader.Read())
                    {
                        if(reader.NodeType == XmlNodeType.Element)
                            temp++;
                        // An element with no attributes makes GetAttribute(0) throw, which ends
                        // the scan with a message box and returns "".
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.GetAttribute(0)==name))
                        {
                            s = reader.GetAttribute(0);
                            t = reader.GetAttribute(1);
                            break;
                        }
                    }   
                }
                catch(Exception ex)
                {

                    MessageBox.Show(ex.ToString());
                }
                reader.Close();
            

                return(t);
            }
     


            ~ReadXML()
            {
                Dispose() ;
            }

            /// <summary>
            /// ReadXML holds no unmanaged state, so Dispose only cancels finalisation. The reader
            /// in each method is closed there.
            /// </summary>
            public void Dispose()
            {
                GC.SuppressFinalize( this ) ;
            }



        }



}

/*
    Player Flags:

    SND_SYNC     = 0x0000  // play synchronously (default)
    SND_ASYNC    = 0x0001  // play asynchronously
    SND_NODEFAULT    = 0x0002  // silence (!default) if sound not found
    SND_MEMORY   = 0x0004  // pszSound points to a memory file
    SND_LOOP     = 0x0008  // loop the sound until next sndPlaySound
    SND_NOSTOP   = 0x0010  // don't stop any currently playing sound
    SND_NOWAIT   = 0x00002000 // don't wait if the driver is busy
    SND_ALIAS    = 0x00010000 // name is a registry alias
    SND_ALIAS_ID     = 0x00110000 // alias is a predefined ID
    SND_FILENAME     = 0x00020000 // name is file name
    SND_RESOURCE = 0x00040004 // name is resource name or atom
*/
namespace displayer
{
    #region Player Flags

    /// <summary>
    /// Values combine bitwise. SND_SYNC is zero, so it cannot be tested as a bit. SND_ALIAS_ID
    /// contains the SND_ALIAS bit and SND_RESOURCE contains the SND_MEMORY bit, so checking for
    /// those single bits also matches the composites.
    /// </summary>
    [Flags()]
    public enum PlaySoundFlags : int
    {
        SND_SYNC			= 0x0000, // play synchronously (default)
        SND_ASYNC			= 0x0001, // play asynchronously
        SND_NODEFAULT		= 0x0002, // silence (!default) if sound not found
        SND_MEMORY			= 0x0004, // pszSound points to a memory file
        SND_LOOP			= 0x0008, // loop the sound until next sndPlaySound
        SND_NOSTOP			= 0x0010, // don't stop any currently playing sound
        SND_NOWAIT			= 0x00002000, // don't wait if the driver is busy
        SND_ALIAS			= 0x00010000, // name is a registry alias
        SND_ALIAS_ID		= 0x00110000, // alias is a predefined ID
        SND_FILENAME		= 0x00020000, // name is file name
        SND_RESOURCE		= 0x00040004 // name is resource name or atom 
    }

    #endregion



    public class sound 
    {
        public string memsound;

        [DllImport("winmm.dll")]
        private static extern bool PlaySound(string szSound, IntPtr hMod, PlaySoundFlags flags);


        /// <summary>
        /// This is static and does not use memsound, so callers pass the path. PlaySound's success
        /// flag is discarded.
        /// </summary>
        public static void Play(string strFileName, PlaySoundFlags soundFlags)
        {
            
            // A zero module handle suits file and alias sounds; SND_RESOURCE would need a real
            // module.
            PlaySound(strFileName, IntPtr.Zero, soundFlags);
        }



    }

}

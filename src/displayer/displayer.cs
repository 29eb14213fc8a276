/*
 * Loads the calculator's skin settings from skinpanel.xml into public fields: the chosen skin name
 * and integer red, green and blue parts of the button, background, fade and foreground colours.
 * The constructor first copies the file to temp/skinpanel.xml, overwriting any earlier copy, then
 * reads the original through getXML.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace displayer
{
    public class displayer
    {
        public string skin_pick = "standard";
        public string sound_pick = "duck";
        public string mode_pick = "standard";
        public string size_pick = "standard";
        public string sleep_pick = "off";
        public string stage = "";

        /// <summary>
        /// Until getXML runs, these defaults give white buttons and text on a black background.
        /// </summary>
        public int _ButtonColorR = 255;
        public int _ButtonColorG = 255;
        public int _ButtonColorB = 255;
        public int _BackColorR = 0;
        public int _BackColorG = 0;   
        public int _BackColorB = 0;   
        public int _FadeColorR = 0;
        public int _FadeColorG = 0;
        public int _FadeColorB = 0;
        
        public int _ForeColorR = 255;
        public int _ForeColorG = 255;   
        public int _ForeColorB = 255;   


        public displayer()
        {
            //put values in skinpanel.xml into variables (eg. skin_pick = "standard" etc...)
            File.Copy("skinpanel.xml", "temp/skinpanel.xml", true);
            // If the copy throws, as File.Copy does when the source or the temp folder is missing,
            // the settings are never read.
            getXML("skinpanel.xml");
        }
        
        /// <summary>
        /// Each value is looked up by element name; skin_pick is the only *_pick field set here.
        /// Convert.ToInt32 turns null into 0 and throws on non-numeric text, which stops the
        /// remaining reads.
        /// </summary>
        public void getXML(string filename)
        {
            ReadXML readxml = new ReadXML();
            skin_pick = readxml.readXMLskin(filename, "skin_pick");
            _ButtonColorR = Convert.ToInt32(readxml.readXMLskin(filename, "ButtonColorR"));
            _ButtonColorG = Convert.ToInt32(readxml.readXMLskin(filename, "ButtonColorG"));
            _ButtonColorB = Convert.ToInt32(readxml.readXMLskin(filename, "ButtonColorB"));
            _BackColorR = Convert.ToInt32(readxml.readXMLskin(filename, "BackColorR"));
            _BackColorG = Convert.ToInt32(readxml.readXMLskin(filename, "BackColorG"));
            _BackColorB = Convert.ToInt32(readxml.readXMLskin(filename, "BackColorB"));
            _FadeColorR = Convert.ToInt32(readxml.readXMLskin(filename, "FadeColorR"));
            _FadeColorG = Convert.ToInt32(readxml.readXMLskin(filename, "FadeColorG"));
            _FadeColorB = Convert.ToInt32(readxml.readXMLskin(filename, "FadeColorB"));
            _ForeColorR = Convert.ToInt32(readxml.readXMLskin(filename, "ForeColorR"));
            _ForeColorG = Convert.ToInt32(readxml.readXMLskin(filename, "ForeColorG"));
            _ForeColorB = Convert.ToInt32(readxml.readXMLskin(filename, "ForeColorB"));



        }
    }
}

// Stand-in for the third-party XPButton control (FormWelcome's Next and Cancel), which no registry
// serves: a plain Button that takes the XP look's settings and clicks and closes as any button does.
using System.Drawing;
using System.Windows.Forms;

public class XPButton : Button
{
    public Point AdjustImageLocation { get; set; }
    public enumType.BtnShape BtnShape { get; set; }
    public enumType.XPStyle BtnStyle { get; set; }
}

namespace enumType
{
    public enum BtnShape { Rectangle }
    public enum XPStyle { Silver }
}

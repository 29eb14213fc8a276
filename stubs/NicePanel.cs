// Stand-in for PureComponents' NicePanel control (the calculator's skin and paper-tape panels and the
// welcome window), which no registry serves. It paints plainly: the container's back colour, its
// picture placed by its alignment, and the header and footer text where they are shown. The picture
// is the background, so children whose back colour is transparent show it through.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PureComponents.NicePanel
{
    /// <summary>
    /// Paints the whole background into an off-screen bitmap, then copies it to the screen in one
    /// draw. The picture sits in the band between the header, shown only when its text is not
    /// empty, and the footer, which also needs FooterVisible. A bar whose fill is not Solid gets a
    /// horizontal gradient from its back to its fade colour; most other settings are only stored.
    /// </summary>
    public enum BorderStyle { Solid, Fixed3D }
    public enum CaptionAlign { Left }
    public enum FillStyle { Solid, DiagonalBackward, GradientHorizontal, GradientVertical, HorizontalGradient, VerticalGradient }
    public enum Shape { Rectangular, Rounded }
    public enum PanelHeaderSize { Small = 16, Medium = 20, Large = 24 }
    public enum ImageClipArt { None, Default, Logo }
    public enum ContainerImageSize { Actual, Medium }
    public enum MouseMoveTarget { Window }

    public class ContainerImage
    {
        private Image image;
        internal Control Owner;

        public ContentAlignment Alignment { get; set; }
        public ImageClipArt ClipArt { get; set; }
        public Image Image
        {
            get { return image; }
            set { image = value; if (Owner != null) Owner.Invalidate(true); }
        }
        public ContainerImageSize Size { get; set; }
        public int Transparency { get; set; }
    }

    public class HeaderImage
    {
        public ImageClipArt ClipArt { get; set; }
        public Image Image { get; set; }
    }

    public class ContainerStyle
    {
        public Color BackColor { get; set; }
        public Color BaseColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public CaptionAlign CaptionAlign { get; set; }
        public Color FadeColor { get; set; }
        public FillStyle FillStyle { get; set; }
        public Color FlashItemBackColor { get; set; }
        public Color FocusItemBackColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Shape Shape { get; set; }
    }

    public class PanelHeaderStyle
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color FadeColor { get; set; }
        public FillStyle FillStyle { get; set; }
        public Color FlashBackColor { get; set; }
        public Color FlashFadeColor { get; set; }
        public Color FlashForeColor { get; set; }
        public Font Font { get; set; } = Control.DefaultFont;
        public Color ForeColor { get; set; }
        public PanelHeaderSize Size { get; set; } = PanelHeaderSize.Medium;
    }

    public class PanelStyle
    {
        public ContainerStyle ContainerStyle { get; set; } = new ContainerStyle();
        public PanelHeaderStyle HeaderStyle { get; set; } = new PanelHeaderStyle();
        public PanelHeaderStyle FooterStyle { get; set; } = new PanelHeaderStyle();
    }

    public class NicePanel : Panel
    {
        public bool CloseButton { get; set; }
        public bool CollapseButton { get; set; }
        public bool ContextMenuButton { get; set; }
        public bool MinimizeButton { get; set; }
        public bool IsExpanded { get; set; } = true;
        public bool ShowChildFocus { get; set; }
        public MouseMoveTarget MouseMoveTarget { get; set; }
        public bool OriginalFooterVisible { get; set; }
        public int OriginalHeight { get; set; }
        private ContainerImage containerImage = new ContainerImage();
        public ContainerImage ContainerImage
        {
            get { return containerImage; }
            set { containerImage = value; value.Owner = this; Invalidate(true); }
        }
        public HeaderImage HeaderImage { get; set; } = new HeaderImage();
        public HeaderImage FooterImage { get; set; } = new HeaderImage();
        public string HeaderText { get; set; } = "";
        public string FooterText { get; set; } = "";
        public bool FooterVisible { get; set; } = true;
        public PanelStyle Style { get; set; } = new PanelStyle();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (Bitmap buffer = new Bitmap(Width, Height))
            {
                using (Graphics g = Graphics.FromImage(buffer))
                    PaintContainer(g);
                e.Graphics.DrawImage(buffer, 0, 0, Width, Height);
            }
        }

        private void PaintContainer(Graphics g)
        {
            int header = HeaderText != "" ? (int)Style.HeaderStyle.Size : 0;
            int footer = FooterVisible && FooterText != "" ? (int)Style.FooterStyle.Size : 0;
            Rectangle inside = new Rectangle(0, header, Width, Height - header - footer);
            using (Brush back = new SolidBrush(Style.ContainerStyle.BackColor))
                g.FillRectangle(back, ClientRectangle);
            Image image = ContainerImage.Image;
            if (image != null)
            {
                int align = (int)ContainerImage.Alignment;
                // ContentAlignment keeps one bit per cell, so masks 0x111 and 0x222 pick the left
                // and centre columns. MiddleCenter (0x20) puts a 40 by 20 picture in a 100 by 60
                // band at 30, 20.
                int x = (align & 0x111) != 0 ? 0 : (align & 0x222) != 0 ? (inside.Width - image.Width) / 2 : inside.Width - image.Width;
                int y = align <= 0x4 ? 0 : align <= 0x40 ? (inside.Height - image.Height) / 2 : inside.Height - image.Height;
                g.DrawImage(image, x, inside.Y + y, image.Width, image.Height);
            }
            if (header > 0)
                PaintBar(g, Style.HeaderStyle, HeaderText, new Rectangle(0, 0, Width, header));
            if (footer > 0)
                PaintBar(g, Style.FooterStyle, FooterText, new Rectangle(0, Height - footer, Width, footer));
        }

        private void PaintBar(Graphics g, PanelHeaderStyle style, string text, Rectangle bar)
        {
            using (Brush back = style.FillStyle == FillStyle.Solid ? (Brush)new SolidBrush(style.BackColor) : new LinearGradientBrush(bar, style.BackColor, style.FadeColor, LinearGradientMode.Horizontal))
                g.FillRectangle(back, bar);
            TextRenderer.DrawText(g, text, style.Font, bar, style.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}

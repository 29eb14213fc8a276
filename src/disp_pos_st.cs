/*
 * Groups eight public, mutable int fields; a default instance has each one set to zero.
 */
namespace Cal9
{
    public struct disp_pos_st
    {
        public int stX;
        public int stY;
        public int stWidth;
        public int stHeight;
        public int stBreak;
        public int stStart;
        public int stMwidth;
        public int stMheight;

    }
}

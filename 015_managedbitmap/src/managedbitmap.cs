/*
 * Maps RGB colors onto the 256-entry palette of an indexed bitmap, and declares the operations a
 * managed bitmap class offers for building, drawing and printing images. PaletteHue copies the
 * bitmap's palette when it is constructed. It then builds two lookup tables: one reduces any
 * channel byte to one of six levels, and the other turns a triple of levels into a palette index.
 * FindClosestIndex first looks for an exact ARGB match among the low palette entries and otherwise
 * falls back to those tables, so the constructor's tables must be filled before any lookup.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace managedbitmap
{
    #region Bitmap Color Definition

    public class PaletteHue
    {
        /*-----------*
        * Class Var
        *-----------*/
        public Color[] colorhues = new Color[256];
        /// <summary>
        /// ARGB values of the copied entries, which FindClosestIndex compares against its match
        /// argument.
        /// </summary>
        public int[] colorArgb = new int[256];
        /// <summary>
        /// Maps a channel byte to a level from 0 to 5, with thresholds at 26, 77, 128, 179 and 230,
        /// so a byte of 200 gives level 4.
        /// </summary>
        public int[] fixargbi = new int[256];
        /// <summary>
        /// Palette index for each level triple: (0,0,0) gives 0, and every other triple gives 40
        /// plus r*36+g*6+b, so the values run from 41 to 255.
        /// </summary>
        public int[,,] fixargbx = new int[6, 6, 6];

        /*-----------*
        * Utilities
        *-----------*/

        public PaletteHue(ref Bitmap bmp)
        {
            // Reads entries 0 through 255, so the bitmap's palette needs at least 256 entries or
            // the indexing throws.
            int pc = 0;
            for (int x = 0; x < 256; x++)
            {
                colorhues[x] = bmp.Palette.Entries[x];
                colorArgb[x] = colorhues[x].ToArgb();
                if (x < 26) pc = 0;
                else if (x < 77) pc = 1;
                else if (x < 128) pc = 2;
                else if (x < 179) pc = 3;
                else if (x < 230) pc = 4;
                else pc = 5;
                fixargbi[x] = pc;
            }

            int r;

            int g;

            int b;

            pc = 0;

            r = 0;

            while (r < 6)
            {

                g = 0;

                while (g < 6)
                {
                    b = 0;

                    while (b < 6)
                    {
                        fixargbx[r, g, b] = pc;
                        pc++;
                        // After the first cell the counter jumps to 41, so indices 1 through 40
                        // never appear in the cube.
                        if (pc == 1)
                            pc = 41;

                        b++;
                    }

                    g++;
                }

                r++;
            }
        }

        /************************************
         * Find the palette index of a color
         *************************************/
        public int FindClosestIndex(byte red, byte green, byte blue, int match)
        {
            var idx = 0;
            var i = 0;
            var br = false;
            // Only entries 0 to 14 are checked for an exact match, and the first hit wins.
            while ((i < 15) && !br)
            {
                if (colorArgb[i] == match)
                {
                    idx = i;
                    br = true;
                }
                else
                {
                    i++;
                }
            }

            // For example, red 200, green 30 and blue 255 give levels 4, 1 and 5, which is cube
            // position 4*36+1*6+5 = 155 and palette index 195.
            if (!br)
            {
                // continue if not found in the first index
                idx = fixargbx[fixargbi[red], fixargbi[green], fixargbi[blue]];
            }

            return idx;
        }
    }
    #endregion

    
    #region Intefaces, Class
    /*------------------*
     * Utilities
     *------------------*/
    /// <summary>
    /// Intefaces, define the functions
    /// that should be implement in the class
    /// </summary>
    public interface IManagedBmp
    {
        /************************************
         * Create bitmap and replace the orignalBmp
         *************************************/
        bool CreateBmp(int colorscheme, Point point1, Size size1, Point point2, Size size2, bool isMarkerTable, bool isShowTable);

        /************************************
         * Create graphic and replace the orignalBmp
         *************************************/
        bool CreateGraphic(int colorscheme, int graphictype, Point point1, Size size1, Point point2, Size size2, bool isMarkerTable, bool isShowTable);

        /************************************
         * Print bitmap
         *************************************/
        void PrintBitmap();

        /************************************
         * Print non-drag bitmap
         *************************************/
        void PrintBMPSnapshot(PrintDocument pd);

        /************************************
         * Print graphics to the printer
         *************************************/
        void PrintPrinterGraphics(bool uselogo, string logoFile, bool is6449, bool enableGraphicHeader);

        /************************************
         * Default Printer Name
         *************************************/
        string DefaultPrinterName();

        /// <summary>
        /// Page settings that an implementation exposes for reading and replacing.
        /// </summary>
        PageSettings ManageBmpPgSetting
        {
            get;
            set;
        }

        /************************************
         * Print text file to designed printer
         *************************************/
        void PrintTextToDefaultPrinter(string filename, bool uselogo, string logoFile);

    }
    #endregion
}

/*
 * Copies a rectangle of bitmap pixels into a flat row-major Color array and later writes them back
 * at the stored origin. savePixels with a rectangle sets origin, size and target bitmap and
 * allocates the buffer, and restorePixels writes it to bMapRef. setOrigin and setMap change where
 * restorePixels draws without touching the saved colors.
 */
using System.Drawing;

namespace RGB_Control
{
    class PixelStore
    {
        public int x;
        public int y;
        private int windowWidth;
        private int windowHeight;
        /// <summary>
        /// Row i, column j lives at index i * windowWidth + j; in a 3-wide window, row 1 column 2
        /// is index 5.
        /// </summary>
        private Color[] pStore;
        private int windowSize;
        private Bitmap bMapRef;

        public PixelStore()
        {
        }
        public PixelStore(Rectangle savWindow, Bitmap bm)
        {
            savePixels(savWindow, bm);
        }
        public PixelStore(int x, int y, int width, int height, Bitmap bm)
        {
            Rectangle savWindow = new Rectangle(x, y, width, height);
            savePixels(savWindow, bm);
        }

        public void setOrigin(int newX, int newY)
        {
            x = newX;
            y = newY;
        }

        public void setMap(Bitmap bm)
        {
            bMapRef = bm;
        }

        public Point getOrigin()
        {

            Point p = new Point(x,y);
            return p;
        }
        public Rectangle getBoundingBox()
        {
            Rectangle r = new Rectangle(x, y, windowWidth, windowHeight);
            return r;
        }

        /// <summary>
        /// Allocates windowSize colors only when no buffer exists, else returns 0; savWindow is not
        /// read, so the size comes from the last savePixels call.
        /// </summary>
        public int setStore(Rectangle savWindow)
        {
            if (pStore != null)
            {
                return 0;
            }
            pStore = new Color[windowSize];
            return 1;

        }

        /// <summary>
        /// An existing buffer is reused. A null bm records origin and size but copies nothing, and
        /// GetPixel throws when the rectangle leaves bm.
        /// </summary>
        byte savePixels(Rectangle savWindow, Bitmap bm)
        {
            bMapRef = bm;       // The bitmap that needs to be accessed before & after every save & restore
            x = savWindow.X;
            y = savWindow.Y;
            windowWidth = savWindow.Width;
            windowHeight = savWindow.Height;
            windowSize = windowWidth * windowHeight;

            if (pStore == null)
            {
                pStore = new Color[windowSize];
            }
            for (int i = 0; i < windowHeight; i++)
            {
                for (int j = 0; j < windowWidth; j++)
                {
                    if (bm != null)
                    {
                        pStore[i * windowWidth + j] = bm.GetPixel(j + x, i + y);
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Returns 0 without copying when the buffer is missing or shorter than the window; bMapRef
        /// stays unchanged.
        /// </summary>
        byte savePixels(Bitmap bm)
        {
            if (pStore == null)
            {
                return 0;
            }

            if (pStore.Length < windowSize)
            {
                return 0;
            }

            for (int i = 0; i < windowHeight; i++)
            {
                for (int j = 0; j < windowWidth; j++)
                {
                    pStore[i * windowWidth + j] = bm.GetPixel(j + x, i + y);
                }
            }
            return 1;
        }
        public byte restorePixels()
        {
            for (int i = 0; i < windowHeight; i++)
            {
                for (int j = 0; j < windowWidth; j++)
                {
                    bMapRef.SetPixel(j + x, i + y, pStore[i * windowWidth + j]);
                }
            }
            return 1;
        }
    }
}

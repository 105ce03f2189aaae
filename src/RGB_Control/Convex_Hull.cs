/*
 * Copies the input points, finds the lowest point (smallest Y, ties toward smaller X) as p0 and
 * drops it from the working array, then insertion-sorts the rest by Math.Atan(Y/X), printing each
 * angle. The constructor must call findMinPt before polarSort, because findMinPt sets p0 and
 * shrinks listLen.
 */
using System;
using System.Drawing;

namespace RGB_Control
{
    class Convex_Hull
    {
        public Point[] hull;
        public Point p0;
        /// <summary>
        /// Count of points still being sorted; findMinPt lowers it by one.
        /// </summary>
        int listLen;
        float p0Angle;
        int minIndex;
        
        
        public Convex_Hull(Point[] gList)
        {
            listLen = gList.Length;
            float a;


            hull = new Point[listLen];
            for (int i = 0; i < listLen; i++)
            {
                hull[i] = new Point(gList[i].X, gList[i].Y);
            }


            findMinPt(hull);
            p0Angle = (float)Math.Atan((float)p0.Y / p0.X);
            polarSort(hull);
            for (int i = 0; i < listLen; i++)
            {
                a = (float)Math.Atan((float)hull[i].Y / hull[i].X);
                Console.WriteLine("Polar value is:  " + a) ;
            }
        }

        public Point[] getHull()
        {
            return hull;
        }



        void findMinPt(Point[] ptList)
        {
            // Starts above any expected Y, so the first point sets min.
            int min = 2000000000;
            for (int i = 0; i < listLen; i++)
            {
                if (ptList[i].Y <= min)
                {
                    if (ptList[i].Y == min)
                    {
                        if (ptList[i].X < p0.X)
                        {
                            p0 = ptList[i];
                            minIndex = i;
                        }
                    }
                    else
                    {
                        p0 = ptList[i];
                        minIndex = i;
                        min = ptList[i].Y;
                    }
                }
            }
            // With 4 points and minIndex 1, listLen becomes 3 and slots 1 and 2 take points 2 and
            // 3.
            listLen--;
            if (minIndex < listLen)
            {
                for (int p = minIndex; p < listLen; p++)
                {
                    ptList[p] = ptList[p + 1];
                }
            }
        }

        /// <summary>
        /// Sorts only indices below listLen, so the last array slot is left out.
        /// </summary>
        void polarSort(Point[] ptList)
        {
            p0Angle = (float)Math.Atan((float)p0.Y / p0.X);
            int p;
            for (int i = 1; i < listLen; i++)
            {
                Point sTemp = ptList[i];
                // Taking p0Angle from both sides gives the same order as comparing Atan(Y/X)
                // alone.
                for (p = i - 1; p >= 0 && Math.Atan((float)ptList[p].Y / ptList[p].X) - p0Angle > Math.Atan((float)sTemp.Y / sTemp.X) - p0Angle ; p--)
                {
                    ptList[p + 1] = ptList[p];
                }
                ptList[p + 1] = sTemp;
            }
            for (int i = 0; i < listLen; i++)
            {
                Console.WriteLine("angle:  " + Math.Atan((float)ptList[i].Y / ptList[i].X));
            }
        }

    }
}

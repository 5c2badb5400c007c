/*
 * Keeps shared static column positions cl0 to cl10 for laid-out output tables. Each set method
 * overwrites them for one table kind, starting at CLM0 plus the given start and adding fixed
 * widths. Callers must call the matching set method before reading the cl fields, and any later
 * set call replaces them. Fields a method does not assign keep earlier values. In every method the
 * last position it assigns is StartClm + 118.
 */
namespace VALVONEX
{
    public class gdp
    {
        public const int CLM0 = 18;
        public const int CLM1 = 40;
        public const int CLM2 = 77;
        public const int CLM3 = 110;
        public const int CLM4 = 140;
        public const int CLM5 = 170;

        public const int PJH = 5;
        public const int SSH = 4;

        public static int cl0 = 0;
        public static int cl1 = 0;
        public static int cl2 = 0;
        public static int cl3 = 0;
        public static int cl4 = 0;
        public static int cl5 = 0;
        public static int cl6 = 0;
        public static int cl7 = 0;
        public static int cl8 = 0;
        public static int cl9 = 0;
        public static int cl10 = 0;
        
        /// <summary>
        /// With StartClm 0 this gives cl0 18 and cl1 28, then steps of 12 up to cl7 100. It leaves
        /// cl8 to cl10 untouched. Like the others, it returns StartClm + 15 whatever the widths.
        /// </summary>
        public static int setDesignColumn(int StartClm)
        {
            cl0 = CLM0 + StartClm;
            cl1 = cl0 +10;
            cl2 = cl1 + 12;
            cl3 = cl2 + 12;
            cl4 = cl3 + 12;
            cl5 = cl4 + 12;
            cl6 = cl5 + 12;
            cl7 = cl6 + 12;

            return StartClm + 15;
        }

        public static int setBraceColumn(int StartClm)
        {
            cl0 = CLM0 + StartClm;
            cl1 = cl0 + 12;
            cl2 = cl1 + 10;
            cl3 = cl2 +  10;
            cl4 = cl3 + 10;
            cl5 = cl4 + 10;
            cl6 = cl5 + 10;
            cl7 = cl6 + 10;
            cl8 = cl7 + 10;

            return StartClm + 15;
        }

        /// <summary>
        /// This is the only layout that fills all eleven positions. With StartClm 0 they are 18,
        /// 22, 31, 40, 49, 57, 65, 74, 83, 92 and 100.
        /// </summary>
        public static int setBraceInfoColumn(int StartClm)
        {
            cl0 = CLM0 + StartClm;
            cl1 = cl0 + 4;
            cl2 = cl1 + 9;
            cl3 = cl2 + 9;
            cl4 = cl3 + 9;
            cl5 = cl4 + 8;
            cl6 = cl5 + 8;
            cl7 = cl6 + 9;
            cl8 = cl7 + 9;
            cl9 = cl8 + 9;
            cl10 = cl9 + 8;

            return StartClm + 15;
        }

        /// <summary>
        /// 引張照査
        /// </summary>
        public static int setStressColumn(int StartClm)
        {
            cl0 = CLM0 + StartClm;
            cl1 = cl0 +  4;
            // The 35 step leaves the widest gap before cl2. With StartClm 0 the positions are 18,
            // 22, 57, 69, 81, 93, 98 and 100.
            cl2 = cl1 + 35;
            cl3 = cl2 + 12;
            cl4 = cl3 + 12;
            cl5 = cl4 + 12;
            cl6 = cl5 + 5;
            cl7 = cl6 + 2;

            return StartClm + 15;
        }

        /// <summary>
        /// 軸力+曲げの照査
        /// </summary>
        public static int setUstressColumn(int StartClm)
        {
            cl0 = CLM0 + StartClm;
            cl1 = cl0 + 10;
            cl2 = cl1 + 12;
            cl3 = cl2 + 12;
            cl4 = cl3 + 14;
            cl5 = cl4 + 14;
            cl6 = cl5 + 13;
            cl7 = cl6 + 7;

            return StartClm + 15;
        }

        /// <summary>
        /// 2軸曲げに対する照査
        /// </summary>
        public static int setQstressColumn(int StartClm)
        {
            cl0 = CLM0 + StartClm;
            cl1 = cl0 + 20;
            cl2 = cl1 + 11;
            cl3 = cl2 + 11;
            cl4 = cl3 + 11;
            cl5 = cl4 + 11;
            cl6 = cl5 + 11;
            cl7 = cl6 + 7;

            return StartClm + 15;
        }

        /// <summary>
        /// 2軸曲げに対する照査
        /// </summary>
        public static int setQstressColumn_back(int Set ,int Row,ref int SRow, ref int  Ox)
        {
            // This variant also reports starting points through its ref parameters: SRow and the
            // return value are both Row + 5, and Ox is Set + 15. For example, Set 0 and Row 10
            // give SRow 15, Ox 15 and a return of 15.
            int StartRow = Row + 5;

            SRow = StartRow;
            Ox = Set + 15;

            cl0 = CLM0 + Set;
            cl1 = cl0 + 15;
            cl2 = cl1 + 12;
            cl3 = cl2 + 12;
            cl4 = cl3 + 12;
            cl5 = cl4 + 12;
            cl6 = cl5 + 12;
            cl7 = cl6 + 7;

            return StartRow;
        }
    }
}

/*
 * Holds data for plotting and derives axis limits from it. A chartData owns an array of dataSeries
 * slots, each holding a pointD array, plus a nested set of axis-scaling properties. Its
 * constructors only allocate arrays, so callers must fill every series slot before calulateMinMax
 * scans all points for the overall bounds. NiceScale turns a min and max into rounded axis limits,
 * using either a linear tick spacing or whole decades for log axes. A RichTextBox extension prints
 * the control's content with the given printer settings.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


public static class RichTextBoxExtensions
{
    /// <summary>
    /// Creates a new RichTextBoxPrintHelper around the control on each call and hands the printer
    /// settings to its PrintRTF.
    /// </summary>
    public static void Print(this RichTextBox control, PrinterSettings ps)
    {
        RichTextBoxPrintHelper helper = new RichTextBoxPrintHelper(control);
        helper.PrintRTF(ps);        
        return;
    }
}

namespace plotData
{
    public class chartData
    {
        public int id { get; set; }
        public string plot_Title { get; set; }
        public string X_AxisTitle { get; set; }
        public string Y_AxisTitle { get; set; }
        public PlotStyle style { get; set; }
        public int count { get; set; }
        public double xMin { get; set; }
        public double xMax { get; set; }
        public double yMin { get; set; }
        public double yMax { get; set; }
        public bool setMinMax { get; set; }
        public chartProperites cProporties { get; set; }
        public dataSeries[] series { get; set; }
        public class chartProperites
        {
            #region Axis Scaling
            public double axisXmin { get; set; }
            public double axisXmax { get; set; }
            public double axisXinternaval { get; set; }
            public bool axisXIsLog { get; set; }
            public double axisYmin { get; set; }
            public double axisYmax { get; set; }
            public double axisYinternaval { get; set; }
            public bool axisYIsLog { get; set; }
            #endregion
            /// <summary>
            /// The parameterless constructor leaves every double at 0, while clear() sets them to
            /// NaN, so a new object and a cleared one start from different values.
            /// </summary>
            public chartProperites() { }
            public void clear()
            {
                axisXmin = double.NaN;
                axisXmax = double.NaN;
                axisXinternaval = double.NaN;
                axisXIsLog = false;
                axisYmin = double.NaN;
                axisYmax = double.NaN;
                axisYinternaval = double.NaN;
                axisYIsLog = false;
            }
        }
        /// <summary>
        /// Throws ArgumentException when Size is zero or negative. The series array gets Size empty
        /// (null) slots that the caller must fill.
        /// </summary>
        public chartData(int Size)
        {

            if (Size > 0)
            {
                plot_Title = "Generic Plot Title";
                X_AxisTitle = "X Axis Title";
                Y_AxisTitle = "Y Axis Title";
                setMinMax = false;
                count = Size;
                series = new dataSeries[Size];
                cProporties = new chartProperites();
                style = PlotStyle.Lines;
            }
            else
            {

                throw new ArgumentException("Chart Data Size [" + Size.ToString() + "] must be postive integer.");
            }
        }
        /// <summary>
        /// Unlike the one-argument constructor, this one does not assign style, so it keeps the
        /// enum default of 0, which is Lines.
        /// </summary>
        public chartData(int Size, string Title,
                        string xAxisTitle, string yAxisTitle)
        {

            if (Size > 0)
            {
                setMinMax = false;
                count = Size;
                series = new dataSeries[Size];
                cProporties = new chartProperites();
                plot_Title = Title;
                X_AxisTitle = xAxisTitle;
                Y_AxisTitle = yAxisTitle;
            }
            else
            {

                throw new ArgumentException("Chart Data Size (number or series) ["
                                            + Size.ToString() + "] must be postive integer.");
            }
        }
        public enum PlotStyle
        {
            Lines = 0,
            LinesWithPoints = 1   
        };
        /// <summary>
        /// Seeds all four bounds from the first point of series 0, so the comparisons start from a
        /// real value rather than 0. It then scans the first count series and the first ds.count
        /// points of each. Points (1,5) and (3,-2) give xMin 1, xMax 3, yMin -2, yMax 5. Any
        /// exception, such as an unfilled series slot or an empty point array, is swallowed and
        /// returns false. In that case setMinMax is not changed, and the bounds may already be
        /// partly overwritten.
        /// </summary>
        public bool calulateMinMax()
        {
            try
            {
                xMin = series[0].pointDs[0].X;
                xMax = xMin;
                yMin = series[0].pointDs[0].Y;
                yMax = yMin;
                for (int i = 0; i < count; i++)
                {
                    dataSeries ds = series[i];
                    for (int j = 0; j < ds.count; j++)
                    {
                        pointD pts = ds.pointDs[j];
                        if (pts.X < xMin) xMin = pts.X;
                        if (pts.X > xMax) xMax = pts.X;

                        if (pts.Y < yMin) yMin = pts.Y;
                        if (pts.Y > yMax) yMax = pts.Y;
                    }
                }
                setMinMax = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// When count is above 0, every slot in series must hold a dataSeries, because clear() is
        /// called on each one. The titles go back to the constructor defaults, but style is not
        /// reset.
        /// </summary>
        public void clear()
        {
            if (count > 0)
            {
                foreach(dataSeries series in this.series)
                {
                    series.clear();
                }

            }
            series = new dataSeries[0];
            count = 0;
            xMin = 0;
            yMin = 0;
            xMax = 0;
            yMax = 0;
            setMinMax = false;
            plot_Title = "Generic Plot Title";
            X_AxisTitle = "X Axis Title";
            Y_AxisTitle = "Y Axis Title";
            // This relies on cProporties being non-null, which both constructors ensure.
            cProporties.clear();
        }




    }




    public class dataSeries
    {
        public string name { get; set; }
        public int count { get; set; }


        public pointD[] pointDs { get; set; }
        public string seriesDescription { get; set; }
        /// <summary>
        /// Allocates Size null point slots. A negative Size makes the array creation throw.
        /// </summary>
        public dataSeries(string Name, int Size)
        {
            name = Name;
            count = Size;
            pointDs = new pointD[Size];
        }
        /// <summary>
        /// seriesDescription is not reset here. The point array is only replaced when count is
        /// positive.
        /// </summary>
        public void clear()
        {
            if (count > 0)
            {
                pointDs = new pointD[0];

            }
            name = "";
            count = 0;
        }
    }
    public class pointD
    {
        public double X { get; set; }
        public double Y { get; set; }
        public pointD(double xValue, double yValue)
        {
            X = xValue;
            Y = yValue;
        }
    }


    public static class NiceScale
    {
      
        /// <summary>
        /// Needs max &gt; min and maxTicks &gt; 1, otherwise the range or the tick division becomes
        /// zero. Example: min 0, max 97, maxTicks 5. The range rounds up to 100, and the spacing is
        /// niceNum(25, true), which gives 20. niceMin is floor(0/20)*20 = 0 and niceMax is
        /// ceil(97/20)*20 = 100.
        /// </summary>
        public static void Calculate(double min, double max, int maxTicks,
                                        out double range, out double tickSpacing, out double niceMin, out double niceMax)
        {
            range = niceNum(max - min, false);  // range with ceiling
            tickSpacing = niceNum(range / (maxTicks - 1), true); // "nice" tick size, rounded later
            niceMin =
                    Math.Floor(min / tickSpacing) * tickSpacing;  // using the "nice" tick size
            niceMax =
                    Math.Ceiling(max / tickSpacing) * tickSpacing; // using the "nice" tick size

        }


        /// <summary>
        /// tens is the power of ten at or below range, so for range 97 it is 10 and fraction is
        /// 9.7. With round true, the nearest of 1, 2, 5 or 10 is chosen, split at 1.5, 3 and 7.
        /// With round false, the smallest of them that is not below fraction is chosen, so the
        /// result never falls below range.
        /// </summary>
        private static double niceNum(double range, bool round)
        {
            // For any positive finite range, fraction falls in [1, 10).
            double tens = Math.Pow(10, Math.Floor(Math.Log10(range)));
            double fraction = range / tens;

            double n;     // nice, rounded fraction
            if (round)
            {
                if (fraction < 1.5)
                {
                    n = 1;
                }
                else if (fraction < 3)
                {
                    n = 2;
                }
                else if (fraction < 7)
                {
                    n = 5;
                }
                else
                {
                    n = 10;
                }
            }
            else
            {
                if (fraction <= 1)
                {
                    n = 1;
                }
                else if (fraction <= 2)
                {
                    n = 2;
                }
                else if (fraction <= 5)
                {
                    n = 5;
                }
                else
                {
                    n = 10;
                }
            }


            return n * tens;
        }


        /// <summary>
        /// Both inputs must be positive for Log10 to be finite. xMin snaps down to its decade and
        /// xMax to the decade above its own, so 3 and 450 become 1 and 1000. An exact power such as
        /// 100 still moves up, to 1000.
        /// </summary>
        public static void CalculateLog(double xMin, double xMax,out double niceMin, out double niceMax)
        {
            double pNow = Math.Log10(xMin);
            pNow = Math.Floor(pNow);
            xMin =Math.Pow(10, pNow);
       
            pNow = Math.Log10(xMax);
            pNow = Math.Floor(pNow);
            xMax = Math.Pow(10, pNow+1);

            niceMin = xMin;
            niceMax = xMax;

        }
    }
}

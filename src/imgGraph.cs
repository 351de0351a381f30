/*
 * Holds display settings for xyPlot graphs. plotProperties keeps a colour theme, an interval
 * granularity and on/off switches for zoom, crosshair and legend. plotColorProperties keeps
 * foreground and background colours plus four arrays of eight slots each, for line colour, line
 * width, point colour and point size. A slot index means the same entry in all four arrays. Its
 * theme constructor fills every slot for the light or dark theme, which uses the same ColorTheme
 * type as plotProperties.
 */
namespace LORRALIO
{
    public class plotProperties
    {
        public xyPlot.ColorTheme colorTheme { get; set; }
        public bool xAxisZoom { get; set; }
        public bool yAxisZoom { get; set; }
        public bool mouseWheelZoom { get; set; }
        public xyPlot.IntervalGranularity intervalGranularity { get; set; }
        public bool enableCrosshair { get; set; }
        public bool enableLegend { get; set; }

        /// <summary>
        /// Of the five switches, only mouse-wheel zoom and the crosshair start on; both axis zooms
        /// and the legend start off.
        /// </summary>
        public plotProperties()
        {
            colorTheme = xyPlot.ColorTheme.light;
            xAxisZoom = false;
            yAxisZoom = false;
            mouseWheelZoom = true;
            intervalGranularity = xyPlot.IntervalGranularity.medium;
            enableCrosshair = true;
            enableLegend = false;
        }

    }
    public class plotColorProperties
    {
        public System.Drawing.Color backgroundColor { get; set; }
        public System.Drawing.Color forgroundColor { get; set; }
        public System.Drawing.Color[] aLineColor { get; set; }
        public int[] aLineWidth { get; set; }
        public xyPlot.PointsSize[] aPointSize { get; set; }
        public System.Drawing.Color[] aPointColor { get; set; }
        /// <summary>
        /// Field initializers run before either constructor body, so both constructors size their
        /// arrays to 8. aCount returns this size, which stays correct only as long as no setter
        /// swaps in an array of another length.
        /// </summary>
        private int arrayCount = 8;
        public int aCount() { return arrayCount; }

        //class constructor
        public plotColorProperties()
        {
            // The parameterless form allocates the arrays but fills nothing: colours stay
            // Color.Empty, widths stay 0, sizes take the enum default, and foreground and
            // background also stay Color.Empty.
            aLineColor = new System.Drawing.Color[arrayCount];
            aLineWidth = new int[arrayCount];
            aPointColor = new System.Drawing.Color[arrayCount];
            aPointSize = new xyPlot.PointsSize[arrayCount];
        }

        /// <summary>
        /// Only light and dark are checked; any other ColorTheme leaves the object as the
        /// parameterless constructor would.
        /// </summary>
        public plotColorProperties(xyPlot.ColorTheme CT)
        {
            //class constructor
            aLineColor = new System.Drawing.Color[arrayCount];
            aLineWidth = new int[arrayCount];
            aPointColor = new System.Drawing.Color[arrayCount];
            aPointSize = new xyPlot.PointsSize[arrayCount];

            /// light theme
            if (CT == xyPlot.ColorTheme.light)
            {
                forgroundColor = System.Drawing.Color.Black;
                // An opaque pale off-white, with red 255, green 255 and blue 240.
                backgroundColor = System.Drawing.Color.FromArgb(255, 255, 240);

                aLineColor[0] = System.Drawing.Color.Black;
                aLineColor[1] = System.Drawing.Color.DarkBlue;
                aLineColor[2] = System.Drawing.Color.CadetBlue;
                aLineColor[3] = System.Drawing.Color.Red;
                aLineColor[4] = System.Drawing.Color.Crimson;
                aLineColor[5] = System.Drawing.Color.DarkOliveGreen;
                aLineColor[6] = System.Drawing.Color.DarkRed;
                aLineColor[7] = System.Drawing.Color.DarkSlateBlue;

                // Each slot gets its own line colour in the light theme, but all eight points
                // share Blue.
                aPointColor[0] = System.Drawing.Color.Blue;

                aPointColor[1] = System.Drawing.Color.Blue;
                aPointColor[2] = System.Drawing.Color.Blue;
                aPointColor[3] = System.Drawing.Color.Blue;
                aPointColor[4] = System.Drawing.Color.Blue;
                aPointColor[5] = System.Drawing.Color.Blue;
                aPointColor[6] = System.Drawing.Color.Blue;
                aPointColor[7] = System.Drawing.Color.Blue;

                // Every slot gets line width 3 and medium points, which is heavier than the dark
                // theme.
                for (int a = 0; a < arrayCount; a++)
                {
                    aPointSize[a] = xyPlot.PointsSize.medium;
                    aLineWidth[a] = 3;
                }
            }//end light theme

            /// dark theme
            if (CT == xyPlot.ColorTheme.dark)
            {

                forgroundColor = System.Drawing.Color.White;
                backgroundColor = System.Drawing.Color.Black;

                // The dark theme uses pale or warm line colours so lines show up against the black
                // background.
                aLineColor[0] = System.Drawing.Color.Red;
                aLineColor[1] = System.Drawing.Color.Pink;
                aLineColor[2] = System.Drawing.Color.Orange;
                aLineColor[3] = System.Drawing.Color.PaleGreen;
                aLineColor[4] = System.Drawing.Color.PeachPuff;
                aLineColor[5] = System.Drawing.Color.SeaShell;
                aLineColor[6] = System.Drawing.Color.Snow;
                aLineColor[7] = System.Drawing.Color.Tomato;

                aPointColor[0] = System.Drawing.Color.LightYellow;
                aPointColor[1] = System.Drawing.Color.LightYellow;
                aPointColor[2] = System.Drawing.Color.LightYellow;
                aPointColor[3] = System.Drawing.Color.LightYellow;
                aPointColor[4] = System.Drawing.Color.LightYellow;
                aPointColor[5] = System.Drawing.Color.LightYellow;
                aPointColor[6] = System.Drawing.Color.LightYellow;
                aPointColor[7] = System.Drawing.Color.LightYellow;

                // The loop is bounded by arrayCount, so it reaches every slot the arrays were
                // allocated with; each gets width 2 and small points.
                for (int b = 0; b < arrayCount; b++)
                {
                    aPointSize[b] = xyPlot.PointsSize.small;
                    aLineWidth[b] = 2;
                }
            }
        }//end constructor

    }
}

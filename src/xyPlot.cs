using System.Windows.Forms;

namespace LORRALIO
{
    /// <summary>
    /// Chart control that draws a plotData.chartData with the options of plotProperties.
    /// </summary>
    public class xyPlot : UserControl
    {
        public enum ColorTheme { light, dark }
        public enum IntervalGranularity { coarse, medium, fine }
        public enum PointsSize { small, medium }
    }
}

// Stand-in for the WPF Toolkit chart control (System.Windows.Controls.DataVisualization.Charting.Chart),
// which no package registry here serves. The programs only declare fields of this type and place it in
// their views; no member of it is called, so it is a plain Control that draws nothing.
namespace System.Windows.Controls.DataVisualization.Charting
{
    public class Chart : Control
    {
    }
}

// Stand-in for CCWin (CSkin), the skin control library that the designers use and that NuGet does not serve.
// Each control is the plain WinForms control with the skin properties that the designers set; they draw nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinClass
{
    public enum RoundStyle { None, All, Left, Right, Top, Bottom, BottomLeft, BottomRight }
    public enum ControlState { Normal, Hover, Pressed, Focused }
}

namespace CCWin.SkinControl
{
    using CCWin.SkinClass;

    // The pages' worker threads enable buttons and set labels' text (CheckForIllegalCrossThreadCalls is off).
    // Mono repaints a control on the thread that changes it, and two threads at once free its buffer twice:
    // the repaint goes to the control's own thread.
    static class UiThread
    {
        public static void Run(Control c, MethodInvoker repaint)
        {
            if (c.InvokeRequired) c.BeginInvoke(repaint); else repaint();
        }
    }

    public class SkinButton : Button
    {
        public SkinButton() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        protected override void OnEnabledChanged(EventArgs e) { UiThread.Run(this, delegate { base.OnEnabledChanged(e); }); }
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
    }

    public class SkinCheckBox : CheckBox
    {
        public SkinCheckBox() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public Image SelectedDownBack { get; set; }
        public Image SelectedMouseBack { get; set; }
        public Image SelectedNormlBack { get; set; }
    }

    public class SkinGroupBox : GroupBox
    {
        public SkinGroupBox() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public Color BorderColor { get; set; }
        public int Radius { get; set; }
        public Color RectBackColor { get; set; }
        public RoundStyle RoundStyle { get; set; }
        public Color TitleBorderColor { get; set; }
        public Color TitleRectBackColor { get; set; }
        public RoundStyle TitleRoundStyle { get; set; }
    }

    public class SkinLabel : Label
    {
        public SkinLabel() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        protected override void OnTextChanged(EventArgs e) { UiThread.Run(this, delegate { base.OnTextChanged(e); }); }
        public Color BorderColor { get; set; }
    }

    public class SkinNumericUpDown : NumericUpDown
    {
    }

    public class SkinProgressBar : ProgressBar
    {
        public SkinProgressBar() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public Image Back { get; set; }
        public Image BarBack { get; set; }
        public RoundStyle BarRadiusStyle { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public string FormatString { get; set; }
    }

    public class SkinWaterTextBox : TextBox
    {
        public Color WaterColor { get; set; }
        public string WaterText { get; set; }
    }
}

// Stand-in for the host framework's base controls (O.BizControl.BaseControl), which are not to be had
// here: plain Windows Forms controls with the members that the module's screens set.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace O.BizControl.BaseControl
{
    public enum EButtonTypeH28 { Common }

    public enum EButtonTypeH30 { Default, WorkFlowNav }

    public enum LblForeColorEnum { Title }

    public enum PnlBorderColorEnum { Default }

    public class OUserControl : UserControl { }

    public class FlatForm : Form
    {
        private bool _clicking;
        private DialogResult _result;

        /// <summary>
        /// As on .NET, while a button's Click handlers run the form holds the button's DialogResult,
        /// and they may set it back to None to keep the dialog open. Mono would close the dialog as
        /// soon as Form.DialogResult is set, so the form takes it only once the handlers are done.
        /// </summary>
        public new DialogResult DialogResult
        {
            get { return this._clicking ? this._result : base.DialogResult; }
            set
            {
                if (this._clicking)
                {
                    this._result = value;
                }
                else
                {
                    base.DialogResult = value;
                }
            }
        }

        internal void RunClick(DialogResult result, Action handlers)
        {
            this._result = result;
            this._clicking = true;
            handlers();
            this._clicking = false;
            if (this._result != DialogResult.None)
            {
                base.DialogResult = this._result;
            }
        }
    }

    public class OPanel : Panel
    {
        public PnlBorderColorEnum BorderColorStyle { get; set; }
    }

    public class OLabel : Label
    {
        public LblForeColorEnum ForeColorStyle { get; set; }
    }

    public class OCheckBox : CheckBox { }

    public class OFlatButtonH28 : Button
    {
        public EButtonTypeH28 EButtonType { get; set; }
    }

    public class OFlatButtonH30 : Button
    {
        public EButtonTypeH30 EButtonType { get; set; }
        public bool EnabledValidate { get; set; }
        public bool ShowMessageBox { get; set; }
        public string ValidateGroup { get; set; }

        public new DialogResult DialogResult { get; set; }

        protected override void OnClick(EventArgs e)
        {
            FlatForm form = this.FindForm() as FlatForm;
            if (form == null)
            {
                base.OnClick(e);
                return;
            }
            form.RunClick(this.DialogResult, () => base.OnClick(e));
        }
    }

    /// <summary>
    /// Multi-line text box.
    /// </summary>
    public class OMemoEdit : TextBox
    {
        public OMemoEdit()
        {
            this.Multiline = true;
        }

        public Font AppearanceFont
        {
            get { return this.Font; }
            set { this.Font = value; }
        }

        public object EditValue
        {
            get { return this.Text; }
            set { this.Text = value == null ? "" : value.ToString(); }
        }

        public BorderStyles NewBorderStyle { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseOptimizedRendering { get; set; }
    }

    /// <summary>
    /// Shows TipText at TargetControl for TimeSpan seconds.
    /// </summary>
    public class OToolTipEx
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public string TipText { get; set; }
        public Control TargetControl { get; set; }
        public int TimeSpan { get; set; }

        public void Show()
        {
            this._toolTip.Show(this.TipText, this.TargetControl, this.TimeSpan * 1000);
        }

        public void Hide()
        {
            this._toolTip.Hide(this.TargetControl);
        }
    }
}

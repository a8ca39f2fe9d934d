/*
 * Opens a dialog that edits the fitting line it is given in place: the constructor loads the
 * line's name and its two coefficients into the text boxes, and each text box's change handler
 * writes the new value straight back into the line's Fittinger and repaints the preview panel. The
 * preview panel draws the line's name, Formula and R2 centred. Save writes the name and
 * coefficients once more and closes with DialogResult.OK. Because the edits are applied as they
 * are typed, nothing in this form puts back the old values when the dialog is cancelled.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TeldaRex.Form
{
    public partial class FittingEditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The line being edited; the form changes this same object rather than a copy, so callers
        /// see every edit.
        /// </summary>
        public BELNEZAChart.Fitting.BaseFittingLine FittingLine { get; private set; }

        public FittingEditForm(BELNEZAChart.Fitting.BaseFittingLine line)
        {
            // The EditValueChanged handlers are wired here, before FittingLine is set, so the
            // assignment below has to come before InitControlContent.
            InitializeComponent();

            this.FittingLine = line;
            // Setting the editors' values in here fires the change handlers, which write the same
            // values back into the line and repaint the preview.
            InitControlContent();
        }

        private void InitControlContent()
        {
            // With no line, the editors stay empty and nothing triggers the change handlers during
            // construction.
            if(FittingLine == null)
            {
                return;
            }
            // Assigning Text also fires textName_EditValueChanged, which copies the name back into
            // FittingLine.Name.
            textName.Text = this.FittingLine.Name;
            // Fields are filled only when the declared RegressionType agrees with the Fittinger's
            // runtime type; otherwise both coefficient boxes stay empty and the K label keeps its
            // designer text "公式参数".
            switch(FittingLine.Param.RegressionType)
            {
                case BELNEZAChart.FittingType.Linear: 
                    if(FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.LinearFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.LinearFitting;
                        textK.EditValue = regress.K;
                        // This appends to the designer label, turning "公式参数" into "公式参数K：". It
                        // runs once per form because the form builds its controls fresh.
                        layoutItemK.Text += "K：";
                        textB.EditValue = regress.B;
                    }
                    break;
                case BELNEZAChart.FittingType.Log:
                    if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.LogFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.LogFitting;
                        textK.EditValue = regress.K;
                        layoutItemK.Text += "K：";
                        textB.EditValue = regress.B;
                    }
                    break;
                case BELNEZAChart.FittingType.Exponential:
                    if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.ExponentialFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.ExponentialFitting;
                        // Exponential and Power fits keep their first coefficient in A. The K text
                        // box is reused for it, and its label becomes "公式参数A：".
                        textK.EditValue = regress.A;
                        layoutItemK.Text += "A：";
                        textB.EditValue = regress.B;
                    }
                    break;
                case BELNEZAChart.FittingType.Power:
                    if(FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.PowerFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.PowerFitting;
                        textK.EditValue = regress.A;
                        layoutItemK.Text += "A：";
                        textB.EditValue = regress.B;
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Saving needs a line; without one only a message box appears and the dialog stays open.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if(FittingLine == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("拟合线信息缺失，无法编辑保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The name goes to both Param.Name and the line's Name. The typing handler updates
                // only Name, so Param.Name changes here alone.
                FittingLine.Param.Name = textName.Text;
                FittingLine.Name = textName.Text;
                switch(FittingLine.Param.RegressionType)
                {
                    case BELNEZAChart.FittingType.Linear: 
                        if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.LinearFitting)
                        {
                            var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.LinearFitting;
                            regress.K = System.Convert.ToDouble(textK.EditValue);
                            regress.B = System.Convert.ToDouble(textB.EditValue); 
                        }
                        break;
                    case BELNEZAChart.FittingType.Log: 
                        if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.LogFitting)
                        {
                            var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.LogFitting;
                            regress.K = System.Convert.ToDouble(textK.EditValue);
                            regress.B = System.Convert.ToDouble(textB.EditValue);
                        }
                        break;
                    case BELNEZAChart.FittingType.Exponential: 
                        if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.ExponentialFitting)
                        {
                            var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.ExponentialFitting;
                            regress.A = System.Convert.ToDouble(textK.EditValue);
                            regress.B = System.Convert.ToDouble(textB.EditValue);
                        }
                        break;
                    case BELNEZAChart.FittingType.Power: 
                        if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.PowerFitting)
                        {
                            var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.PowerFitting;
                            regress.A = System.Convert.ToDouble(textK.EditValue);
                            regress.B = System.Convert.ToDouble(textB.EditValue);
                        }
                        break;
                }
                // Setting DialogResult is what tells a ShowDialog caller that the edit was
                // accepted; the Cancel button returns DialogResult.Cancel through its designer
                // setting instead.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Repainted via Refresh by every change handler, so the preview follows each keystroke.
        /// </summary>
        private void panelControlView_Paint(object sender, PaintEventArgs e)
        {
            if (FittingLine == null)
            {
                return;
            }
            // The text is rebuilt from the line on every paint, so it shows whatever Formula and
            // R2 the line reports after the latest coefficient change.
            string text = GetFittingText(FittingLine.Name, FittingLine.Formula, FittingLine.R2);

            // Both offsets are zero, so the text sits exactly in the centre. They are the hook for
            // shifting it.
            float deltaX = 0;
            float deltaY = 0;
            // The font and brush are created and disposed on every paint.
            using (Font font = new Font("微软雅黑",10,FontStyle.Bold))
            using (Brush brush = new SolidBrush(Color.Black))
            {
                SizeF textSize = e.Graphics.MeasureString(text, font);
                // Centring example: a 428×164 panel and a measured 200×60 text give x =
                // (428−200)/2 = 114 and y = (164−60)/2 = 52.
                float x = (panelControlView.Width - textSize.Width) / 2 + deltaX;
                float y = (panelControlView.Height - textSize.Height) / 2 + deltaY;
                e.Graphics.DrawString(text, font, brush, x, y);
            }
        }

        /// <summary>
        /// Builds one line per part, each ending in CRLF, and leaves out the name line when the
        /// name is null or empty. For example, "" with "y=2x+1" and "0.98" gives
        /// "y=2x+1\r\n0.98\r\n". The trailing CRLF counts in MeasureString's height.
        /// </summary>
        public string GetFittingText(string fittingName, string formula, string R2)
        {
            string resultText = "";
            if (!string.IsNullOrEmpty(fittingName))
                resultText = fittingName + "\r\n";
            // A null formula or R2 concatenates as empty, leaving a blank line rather than an
            // exception.
            resultText = resultText + formula + "\r\n";
            resultText = resultText + R2 + "\r\n";
            return resultText;
        }

        /// <summary>
        /// Only Name changes while typing; Param.Name waits for Save.
        /// </summary>
        private void textName_EditValueChanged(object sender, System.EventArgs e)
        {
            // Unlike Paint and Save, this handler and the two below read FittingLine without a
            // null check, so they expect the form to have been given a line.
            FittingLine.Name = textName.Text;
            panelControlView.Refresh();
        }

        private void textK_EditValueChanged(object sender, System.EventArgs e)
        {
            // Same RegressionType-and-runtime-type dispatch as on load and save. A coefficient is
            // written only when both agree; otherwise the panel just repaints.
            switch (FittingLine.Param.RegressionType)
            {
                case BELNEZAChart.FittingType.Linear:
                    if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.LinearFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.LinearFitting;
                        regress.K = System.Convert.ToDouble(textK.EditValue);
                    }
                    break;
                case BELNEZAChart.FittingType.Log:
                    if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.LogFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.LogFitting;
                        regress.K = System.Convert.ToDouble(textK.EditValue);
                    }
                    break;
                case BELNEZAChart.FittingType.Exponential:
                    if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.ExponentialFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.ExponentialFitting;
                        regress.A = System.Convert.ToDouble(textK.EditValue);
                    }
                    break;
                case BELNEZAChart.FittingType.Power:
                    if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.PowerFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.PowerFitting;
                        regress.A = System.Convert.ToDouble(textK.EditValue);
                    }
                    break;
            }
            // Refresh paints the preview at once, so the new coefficient shows before the next
            // keystroke.
            panelControlView.Refresh();
        }

        private void textB_EditValueChanged(object sender, System.EventArgs e)
        {
            // Mirrors textK_EditValueChanged, but every fit type keeps its second coefficient in
            // B, so each branch writes B.
            switch (FittingLine.Param.RegressionType)
            {
                case BELNEZAChart.FittingType.Linear:
                    if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.LinearFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.LinearFitting;
                        regress.B = System.Convert.ToDouble(textB.EditValue);
                    }
                    break;
                case BELNEZAChart.FittingType.Log:
                    if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.LogFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.LogFitting;
                        regress.B = System.Convert.ToDouble(textB.EditValue);
                    }
                    break;
                case BELNEZAChart.FittingType.Exponential:
                    if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.ExponentialFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.ExponentialFitting;
                        regress.B = System.Convert.ToDouble(textB.EditValue);
                    }
                    break;
                case BELNEZAChart.FittingType.Power:
                    if (FittingLine.Fittinger is BELNEZA.Algorithm.RegressionAnalysis.PowerFitting)
                    {
                        var regress = FittingLine.Fittinger as BELNEZA.Algorithm.RegressionAnalysis.PowerFitting;
                        regress.B = System.Convert.ToDouble(textB.EditValue);
                    }
                    break;
            }
            panelControlView.Refresh();
        }
    }
}

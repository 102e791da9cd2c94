/*
 * Builds a window where five text boxes feed a dividend calculator. Pressing Calculate parses the
 * inputs, passes them to setcalc, then runs calc. It shows the summary figures in a label and one
 * row per year in a list view. One calculator instance is reused on every click, and setcalc must
 * come before calc.
 */
using System;
using System.Windows.Forms;
namespace divcalc
{
    class frmDivCalc : Form
    {
        /// <summary>
        /// Lives as long as the form, so every click recalculates on the same object.
        /// </summary>
        clsDivCalc calculator = new clsDivCalc();
        TextBox txtPrice;
        TextBox txtDividend;
        TextBox txtGrowth;
        TextBox txtYears;
        TextBox txtInflation;
        Label lblResults;
        ListView lvwData;

        /// <summary>
        /// WinForms needs the UI thread to run in a single-threaded COM apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmDivCalc());
        }
        public frmDivCalc()
        {
            Text = "Dividend Calculator";
            Width = 600;
            Height = 420;
            // Rows sit 30 pixels apart, so row 4 lands at Top 130 and the button at 160 sits just
            // below it.
            txtPrice = addfield("Price", 0);
            txtDividend = addfield("Dividend", 1);
            txtGrowth = addfield("Growth (0.05 = 5%)", 2);
            txtYears = addfield("Years", 3);
            txtInflation = addfield("Inflation (0.03 = 3%)", 4);

            Button btnCalculate = new Button();
            btnCalculate.Text = "Calculate";
            btnCalculate.Left = 150;
            btnCalculate.Top = 160;
            btnCalculate.Click += btnCalculate_Click;
            Controls.Add(btnCalculate);

            lblResults = new Label();
            lblResults.Left = 10;
            lblResults.Top = 200;
            lblResults.Width = 250;
            lblResults.Height = 170;
            Controls.Add(lblResults);

            lvwData = new ListView();
            // Details view is what makes the columns added below show as a table.
            lvwData.View = View.Details;
            lvwData.Left = 270;
            lvwData.Top = 10;
            lvwData.Width = 300;
            lvwData.Height = 360;
            lvwData.Columns.Add("Year", 60);
            lvwData.Columns.Add("Dividend", 100);
            lvwData.Columns.Add("Price", 100);
            Controls.Add(lvwData);
        }
        /// <summary>
        /// Puts a caption label and a text box on one row, with the label 3 pixels lower so the
        /// text lines up; row 2 gives label Top 43 and box Top 40. The box is returned so the
        /// caller can read it later.
        /// </summary>
        TextBox addfield(string caption, int row)
        {
            Label lblField = new Label();
            lblField.Text = caption;
            lblField.Left = 10;
            lblField.Top = 13 + row * 30;
            lblField.Width = 130;
            Controls.Add(lblField);
            TextBox txtField = new TextBox();
            txtField.Left = 150;
            txtField.Top = 10 + row * 30;
            Controls.Add(txtField);
            return txtField;
        }
        void btnCalculate_Click(object sender, EventArgs e)
        {
            // Every argument is parsed before setcalc runs. Empty, non-numeric or overflowing
            // input, or a non-integer year count, throws and leaves the calculator untouched. The
            // return keeps the previous results on screen.
            try
            {
                calculator.setcalc(double.Parse(txtPrice.Text), double.Parse(txtDividend.Text),
                    double.Parse(txtGrowth.Text), int.Parse(txtYears.Text), double.Parse(txtInflation.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
                return;
            }
            calculator.calc();
            // "P" multiplies by 100 and adds a percent sign, so a yield of 0.04 shows as about
            // 4.00 %. "N" gives a grouped number with the culture's default decimals.
            lblResults.Text =
                "Yield: " + calculator.yield.ToString("P") + "\n" +
                "Future price: " + calculator.future_price.ToString("N") + "\n" +
                "Dividend total: " + calculator.dividend_total.ToString("N") + "\n" +
                "Capital gain: " + calculator.capital_gain_return.ToString("N") + "\n" +
                "Total return: " + calculator.total_return.ToString("N") + "\n" +
                "Total return %: " + calculator.total_return_percent.ToString("P") + "\n" +
                "Annual return: " + calculator.annual_return.ToString("N") + "\n" +
                "Annual return %: " + calculator.annual_return_percent.ToString("P") + "\n" +
                "Present value: " + calculator.present_value.ToString("N");
            // Clearing first stops rows from an earlier click from mixing with the new ones.
            lvwData.Items.Clear();
            foreach (string[] row in calculator.data_array)
            {
                // Each string array fills the Year, Dividend and Price columns in order.
                lvwData.Items.Add(new ListViewItem(row));
            }
        }
    }
}

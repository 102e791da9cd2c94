/*
 * Drives the calculator as the form does, setcalc then calc, and checks the results and the yearly
 * rows. It also checks that reusing one instance starts afresh.
 */
using System.Linq;
using Xunit;
namespace divcalc
{
    public class clsDivCalcTests
    {
        [Fact]
        public void calc_fills_results_and_yearly_rows()
        {
            clsDivCalc calculator = new clsDivCalc();
            // Price 50 with dividend 2 gives the expected yield of 2 / 50 = 0.04.
            calculator.setcalc(50, 2, 0.05, 5, 0.03);
            calculator.calc();
            Assert.Equal(0.04, calculator.yield, 10);
            // Cast turns data_array's items into string arrays so each column can be picked by
            // index.
            string[][] rows = calculator.data_array.Cast<string[]>().ToArray();
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, rows.Select(r => r[0]));
            Assert.Equal(new[] { "2.00", "2.10", "2.20", "2.31", "2.43" }, rows.Select(r => r[1]));
            Assert.Equal(new[] { "50.00", "52.50", "55.00", "57.75", "60.75" }, rows.Select(r => r[2]));
            Assert.Equal(63.75, calculator.future_price, 10);
            Assert.Equal(11.04, calculator.dividend_total, 10);
            Assert.Equal(24.79, calculator.total_return, 10);
            // Present value is checked to two decimals only.
            Assert.Equal(10.08, calculator.present_value, 2);
        }

        [Fact]
        public void second_setcalc_starts_totals_and_rows_afresh()
        {
            clsDivCalc calculator = new clsDivCalc();
            calculator.setcalc(50, 2, 0.05, 5, 0.03);
            calculator.calc();
            calculator.setcalc(50, 2, 0.05, 3, 0.03);
            calculator.calc();
            // A three-year run leaves three rows and a total of 6.30, so nothing carries over from
            // the five-year total of 11.04.
            Assert.Equal(3, calculator.data_array.Count);
            Assert.Equal(6.30, calculator.dividend_total, 10);
        }
    }
}

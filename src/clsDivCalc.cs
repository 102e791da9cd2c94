/*
 * Projects a dividend stock over a number of years, holding the starting dividend yield fixed so
 * that each year's price is that year's dividend divided by it. Call setcalc first, which clears
 * earlier results, stores the inputs and creates the row list. Then call calc, which fills
 * data_array and the public result fields.
 */
using System;
using System.Collections;
namespace divcalc
{
    class clsDivCalc
    {
        double current_price;
        double dividend;
        double growth;
        int years;
        double inflation;

        public double yield;
        public double stockreturn;
        public double future_price;
        public double dividend_total;
        public double capital_gain_return;
        public double total_return;
        public double total_return_percent;
        public double annual_return;
        public double annual_return_percent;
        public double present_value;

        public ArrayList data_array;

        public clsDivCalc()
        {
            reset();
        }
        /// <summary>
        /// Zeroes every input and result and sets data_array to null, so calling calc without
        /// setcalc would fail on the null list.
        /// </summary>
        public void reset()
        {
            current_price = 0;
            dividend = 0;
            growth = 0;
            years = 0;
            inflation = 0;

            yield = 0;
            stockreturn = 0;
            future_price = 0;
            dividend_total = 0;
            present_value = 0;

            capital_gain_return = 0;
            total_return = 0;
            total_return_percent = 0;
            annual_return = 0;
            annual_return_percent = 0;
            data_array = null;
        }
        public void setcalc(double price, double dividend, double growth, int years, double inflation)
        {
            reset();
            current_price = price;
            this.dividend = dividend;
            this.growth = growth;
            this.years = years;
            this.inflation = inflation;
            data_array = new ArrayList();
        }
        public void calc()
        {
            // For example, price 50 and dividend 2 give a yield of 0.04, and a later dividend of
            // 2.10 gives a price of 52.50.
            yield = dividend / current_price;
            string[] temparray;
            for (int i = 1; i <= years; i++)
            {
                temparray = new string[3];
                temparray[0] = i.ToString();
                temparray[1] = dividend.ToString("N");
                temparray[2] = Math.Round(dividend / yield, 2).ToString("N");
                data_array.Add(temparray);
                // Discounts each year's dividend by inflation compounded i times, so year 2 is
                // divided by (1 + inflation) squared.
                present_value = present_value + dividend * Math.Pow(1 + inflation, -i);
                dividend_total = dividend_total + dividend;
                dividend = Math.Round(dividend * (1 + growth), 2);

            }
            future_price = Math.Round(dividend / yield, 2);
            capital_gain_return = Math.Round(future_price - current_price, 4);
            total_return = Math.Round(capital_gain_return + dividend_total, 4);
            annual_return = Math.Round(total_return / years, 4);

            // Stored as a fraction rounded to two places, so 0.25 means 25 percent.
            total_return_percent = Math.Round(total_return / current_price, 2);
            annual_return_percent = Math.Round(total_return / current_price / years, 2);
        }
    }
}

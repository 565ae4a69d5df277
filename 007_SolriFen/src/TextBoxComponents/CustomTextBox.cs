/*
 * Extends the WinForms TextBox with numeric settings kept next to the text: maximum, minimum,
 * large and small increments, decimal places and a label. These are plain stored values that the
 * shown class does not apply to Text; only Value reads and writes Text.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.TextBoxComponents
{
    public class CustomTextBox : TextBox
    {
        private decimal maximumVal = 70000000000;
        public decimal Maximum
        {
            get
            {
                return maximumVal;
            }
            set
            {
                maximumVal = value;
            }
        }

        private decimal minimumVal = 1;
        public decimal Minimum
        {
            get
            {
                return minimumVal;
            }
            set
            {
                minimumVal = value;
            }
        }

        private decimal largeIncrement = 5;
        public decimal LargeIncrement
        {
            get
            {
                return largeIncrement;
            }
            set
            {
                largeIncrement = value;
            }
        }

        private decimal smallIncrement = 1;
        public decimal SmallIncrement
        {
            get
            {
                return smallIncrement;
            }
            set
            {
                smallIncrement = value;
            }
        }

        public decimal Value
        {
            get
            {
                // Empty Text reads as 0. Other non-numeric text makes Convert.ToDecimal throw a
                // FormatException, which this getter does not catch, and parsing uses the current
                // culture.
                if (Text != "")
                    return Convert.ToDecimal(Text);
                else
                    return 0;
            }
            set
            {
                try
                {
                    // decimal.ToString keeps the value's scale, so 1.50m shows as "1.50".
                    // DecimalPlaces, Minimum and Maximum play no part here.
                    Text = value.ToString();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

            }
        }

        private int decimalPlaces = 0;
        public int DecimalPlaces
        {
            get
            {
                return decimalPlaces;
            }
            set
            {
                decimalPlaces = value;
            }
        }

        private string strDisplayLable = "";
        public string DisplayLable
        {
            get
            {
                return strDisplayLable;
            }
            set
            {
                strDisplayLable = value;
            }
        }
    }

}

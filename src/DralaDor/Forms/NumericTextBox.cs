using System;
using System.Globalization;
using System.Windows.Forms;
using System.Media;

namespace DralaDor.Forms
{
    /// <summary>
    /// Filters typed keys only; pasted text is not checked, so Value can still meet text that is
    /// no number.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        #region Fields 

        private bool allowSpace = false;

        #endregion Fields 

        #region Properties (2) 

        /// <summary>
        /// The digits without spaces; empty text, other characters or a number too large for an
        /// int read as 0.
        /// </summary>
        public int Value
        {
            get
            {
                int value;
                int.TryParse(this.Text.Replace(" ", ""), NumberStyles.None, CultureInfo.InvariantCulture, out value);
                return value;
            }
        }

        public bool AllowSpace
        {
            get
            {
                return this.allowSpace;
            }
            set
            {
                this.allowSpace = value;
            }
        }

        #endregion Properties 

        #region Methods (1) 

        // Protected Methods (1) 

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // The culture separators and sign are read here but no check below uses them, so
            // decimals, group marks and minus are all rejected.
            NumberFormatInfo numberFormat = CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = numberFormat.NumberDecimalSeparator;
            string groupSeparator = numberFormat.NumberGroupSeparator;
            string negativeSign = numberFormat.NegativeSign;

            string keyInput = e.KeyChar.ToString();

            // Only 0 through 9, the digits that Value reads.
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                // Digits are OK
            }

            else if (e.KeyChar == '\b')
            {
                // Backspace key is OK
            }
            else if (this.allowSpace && e.KeyChar == ' ')
            {
                // Space key is OK
            }
            else
            {
                // Consume this invalid key and beep
                e.Handled = true;
                SystemSounds.Beep.Play();
            }
        }

        #endregion Methods 
    }
}

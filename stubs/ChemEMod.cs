// Stand-in for the maker's shared module ChemEMod, which is not in this repository and can't be had.
// Its password check never passes: ValidPWD never finds an upgrade password and UpGrade always
// refuses, so the gated groups stay locked. ShowVal does the real rounding for the result boxes.
using System;
using System.Windows;

namespace Conversions
{
    public class ChemEMod
    {
        /// <summary>
        /// The maker's check that an upgrade password was set for this program. The stand-in
        /// never finds one.
        /// </summary>
        public Boolean ValidPWD(String ProgramName, String ProgramID)
        {
            return false;
        }

        /// <summary>
        /// The maker's upgrade. The stand-in always refuses and tells the user so.
        /// </summary>
        public Boolean UpGrade(String ProgramName, String ProgramID)
        {
            MessageBox.Show("The upgrade password could not be validated", ProgramName, MessageBoxButton.OK);
            return false;
        }

        /// <summary>
        /// Returns Value rounded to SigDig significant digits, as text in the current culture,
        /// with no exponent and no trailing zeros: ShowVal(907.1848, 1) gives "900".
        /// </summary>
        public String ShowVal(Double Value, Int32 SigDig)
        {
            // Zero has no leading digit to count from
            if (Value == 0)
            {
                return "0";
            }

            // Places after the decimal point that leave SigDig significant digits
            Int32 Decimals = SigDig - 1 - (Int32)Math.Floor(Math.Log10(Math.Abs(Value)));

            // Rounds to tens, hundreds and so on when the digits end left of the decimal point
            if (Decimals < 0)
            {
                Double Step = Math.Pow(10, -Decimals);
                return (Math.Round(Value / Step, MidpointRounding.AwayFromZero) * Step).ToString("0");
            }

            // The format rounds to Decimals places and drops trailing zeros
            return Value.ToString("0." + new String('#', Decimals));
        }
    }
}

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Conversions
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Constants and Variables Region ***************************************************
        const String ProgramName = "Conversions";
        const String ProgramID = "G0A0";
        /// <summary>
        /// Cleared by CalculateConv while it writes results, so that TxtBox_TextChanged does not
        /// blank the other boxes as each output is filled in. It is static, so every handler in the
        /// window shares it.
        /// </summary>
        public static Boolean txtChng = true;
        #endregion

        #region Main and Form Logic Region *******************************************************
        /// <summary>
        /// InitializeComponent must run before Upgrd_Form, because Upgrd_Form finds its boxes and
        /// labels by name.
        /// </summary>
        public MainWindow()
        {
            ChemEMod CE = new ChemEMod();    // Creates new instance of ChemEMod

            InitializeComponent();

            // Checks to see if passward has been set for this program
            if (CE.ValidPWD(ProgramName, ProgramID))
            {
                // Unlocks the gated groups at startup when ValidPWD returns true, so the Upgrade
                // button is never needed in that case.
                Upgrd_Form();
            }
        }

        private void BtnUpgrd_Click(object sender, RoutedEventArgs e)
        {
            ChemEMod CE = new ChemEMod();

            if (CE.UpGrade(ProgramName, ProgramID))
            {
                // Same unlock as at startup, but only when UpGrade returns true.
                Upgrd_Form();
            }
        }

        /// <summary>
        /// Every letter in BlkArray needs an AccessText "lblBlk{X}" and, for n = 1..GrpNum(X), a
        /// Label "lblBlk{X}{n}" and a TextBox "Block{X}{n}". A missing name makes the cast yield
        /// null and throws on the next line. Groups A, B, D, J and N are enabled in the XAML and
        /// are not listed here.
        /// </summary>
        private void Upgrd_Form()
        {
            String SblEnd;
            Int32 CellCnt;

            // Intialize Block Arrays
            String[] BlkArray = { "C", "E", "F", "G", "H", "K", "L", "M", "P", "Q", "R" };

            // Loop through the list of blocks that are unlocked
            foreach (String BlkID in BlkArray)
            {
                // This count must not exceed the number of boxes the group has in the XAML.
                CellCnt = GrpNum(BlkID);

                // Get the Title Label
                AccessText TtlT = (AccessText)FindName("lblBlk" + BlkID);
                // Reverses the Gray foreground and IsEnabled="False" that the XAML gives each
                // gated group.
                TtlT.Foreground = Brushes.Black;

                // Goes through the lables and boxes one by one and upgrades them from locked
                for (Int32 Z = 1; Z <= CellCnt; Z++)
                {
                    SblEnd = Convert.ToString(Z);

                    Label TBlk = (Label)FindName("lblBlk" + BlkID + SblEnd);
                    TBlk.Foreground = Brushes.Black;

                    TextBox BT = (TextBox)FindName("Block" + BlkID + SblEnd);
                    BT.IsEnabled = true;
                }
            }

            // Make the Bypass Buttton invisible
            btnUpgrd.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Boxes Sub Regions ****************************************************************
        /// <summary>
        /// The XAML style also routes MouseUp here, so a click that places the caret still ends
        /// with the whole text selected.
        /// </summary>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // By having access to the end result of the event, the text gets selected no matter
            // how the user gets to the box
            TextBox GotFocusBox = (TextBox)e.Source;
            GotFocusBox.SelectAll();
        }

        /// <summary>
        /// Typing in one box blanks every other box in its group, so stale results never sit next
        /// to a value that is being edited.
        /// </summary>
        private void TxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!txtChng)
            {
                // True only outside CalculateConv, so results written there do not wipe each other
                // out.
                return;
            }

            // Gets the name of the box that trigerred the event
            TextBox Box = (TextBox)e.Source;
            String BoxName = Box.Name;

            // Box names must be "Block" + group letter + one digit. Index 5 is the letter and
            // index 6 is the cell number, so "BlockF6" gives "F" and "6". A TextBox name shorter
            // than 7 characters throws here.
            String BlockID = BoxName.Substring(5, 1);
            String SblEnd = BoxName.Substring(6, 1);

            // Loop through only as many cells as the group has, so it won't try to
            // blank out boxes that don't exist (GroupQ is 3 long)
            Int32 NumOfCells = GrpNum(BlockID);
            // Only cell numbers 1 to 9 fit this naming scheme.
            for (Int32 Z = 1; Z <= NumOfCells; Z++)
            {
                String SubBoxEnd = Convert.ToString(Z);
                // Makes sure the current box isn't the one being blanked out
                if (SubBoxEnd != SblEnd)
                {
                    // Finds the box to blank out
                    TextBox BT = (TextBox)FindName("Block" + BlockID + SubBoxEnd);
                    // If it's not User Input (Focused on) then blank it out
                    if (!BT.IsKeyboardFocused & txtChng)
                    {
                        // The focused box is the one being typed in, so it is never cleared.
                        BT.Text = "";
                        // Removes the Heavy weight left on the box that held the previous input.
                        BT.FontWeight = FontWeights.Normal;
                    }
                }
            }
        }

        /// <summary>
        /// Enter starts a conversion from this box. Empty text is ignored, and unparsable text,
        /// or negative text outside the Celsius and Fahrenheit boxes, is rejected and cleared.
        /// </summary>
        private void TxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            Double CValue;

            // Gets the box that triggered the event
            TextBox Box = (TextBox)e.Source;
            String BoxName = Box.Name;
            String BoxText = Box.Text;

            // Makes sure that the key pressed was the Enter Key; both Enter keys report Key.Return
            if (e.Key == Key.Return)
            {
                try
                {
                    // Make sure the box isn't blank so it doesn't give an ERROR
                    if (BoxText != "")
                    {
                        // Bolds the current box to identify where the input is from
                        Box.FontWeight = FontWeights.Heavy;

                        // Gets the location and cell of the current box
                        String BlockID = BoxName.Substring(5, 1);
                        // BlockID holds the group letter and SblEnd the cell digit.
                        String SblEnd = BoxName.Substring(6, 1);

                        // Converts the text of the current box to a number
                        CValue = Convert.ToDouble(BoxText);

                        // Check for a negative number and puts up a messagebox to tell the user
                        if (CValue < 0 & !(BlockID == "D" & (SblEnd == "1" | SblEnd == "3")))
                        {
                            // Celsius and Fahrenheit may go below zero; every other box,
                            // kelvin and Rankine included, rejects a negative number.
                            MessageBox.Show("Negative number entered, only Positive numbers allowed",
                                            "Number Input ERROR", MessageBoxButton.OK);
                            // Returns the textbox to blank for new input
                            // Clearing the box raises TextChanged, which also blanks the other
                            // non-focused boxes in the group.
                            Box.Text = "";
                            return;
                        }

                        // Figures out the significant digit of the current number

                        // A leading minus sign is not a digit
                        Int32 SigDig = BoxText.TrimStart('-').Length;

                        // If it has a decimal point sees if it's already counted in
                        if (BoxText.IndexOf(".") > -1)
                        {
                            SigDig = SigDig - 1;
                        }

                        CalculateConv(BlockID, SblEnd, CValue, SigDig);
                    }
                }
                catch (Exception)
                {
                    // Treat Error Message as the Exception
                    MessageBox.Show("Non-number entered, only numbers allowed", "Number Input ERROR", MessageBoxButton.OK);

                    // Returns the textbox to blank for new input
                    Box.Text = "";
                }
            }
        }

        // This is the Array of how many to show in each Group
        public Int32 GrpNum(String Grp)
        {
            // These counts must match the number of Block{X}n boxes each group has in the XAML.
            Int32 NumOfCells;

            switch (Grp)
            {
                case "Q":
                case "R":
                    NumOfCells = 3;
                    break;
                case "A":
                case "B":
                case "C":
                case "D":
                case "K":
                case "L":
                case "M":
                    NumOfCells = 4;
                    break;
                case "E":
                case "G":
                case "H":
                case "J":
                    NumOfCells = 5;
                    break;
                case "F":
                case "N":
                case "P":
                    NumOfCells = 6;
                    break;
                default:
                    // Any unlisted letter is treated as a 4-box group.
                    NumOfCells = 4;
                    break;
            }

            return NumOfCells;
        }
        #endregion End of Boxes Sub Region

        #region Calculate Region *****************************************************************
        /*********************************************************************************************
         * Converts whatever has been put into a Block to all of the other blocks
         * represented by the block letter ID and the number in order in the block
         *                       (A,1)                (2,1) 55.9 
         * These codes are represented by a sequence like this 55.9 (2,1) = 55.9 (A,1)
         *********************************************************************************************/
        private void CalculateConv(String BlockID, String CellID, Double CValue, Int32 SigDig)
        {
            // BlockID is the group letter and CellID is the cell digit "1"–"6". In each
            // multiplicative group, ConvFctr[i] is the size of unit i+1 in the group's base unit
            // (the unit of cell 1, except in C). The input is scaled to the base unit, and each
            // other box gets base / ConvFctr[i].
            ChemEMod CE = new ChemEMod();    // Creates new instance of ChemEMod
            // Must stay false until every box is written; it is set back to true only at the end
            // of this method.
            txtChng = false;

            Double[] ConvFctr;
            Double C_Int;
            Double ConvDbl;

            // An unknown letter writes nothing.
            switch (BlockID)
            {
                case "A":
                    // Convert to SI Mass
                    ConvFctr = new Double[] { 1, 0.001, 0.4535924, 0.028349525 };    // kg

                    // Cell "1" maps to index 0. Example: 2 lb in A3 gives 2 × 0.4535924 =
                    // 0.9071848 kg, then A2 = 0.9071848 / 0.001 = 907.1848 g and A4 = 0.9071848 /
                    // 0.028349525 = 32 oz.
                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        // Skips the box the user typed in, so the input text is left as entered.
                        if (SblEnd != CellID)
                        {
                            // No factor is zero, so this division is always defined. A zero input
                            // gives zero in every other box.
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockA" + SblEnd);
                            // The same SigDig from the input is applied to every output box.
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "B":
                    // Convert to SI Distance
                    ConvFctr = new Double[] { 1, 0.01, 0.304801, 0.0254001 };    // m

                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockB" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "C":
                    // Convert to SI Viscosity
                    ConvFctr = new Double[] { 0.001, 1, 6894.757, 1.488164 };    // Pa s

                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockC" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "D":
                    // Convert to SI Temp in K
                    switch (CellID)
                    {
                        case "1":
                            // Temperatures have offsets, so D cannot use a factor table. Every
                            // input is first brought to kelvin.
                            ConvDbl = CValue + 273.15;
                            break;
                        case "2":
                            ConvDbl = CValue;
                            break;
                        case "3":
                            // Example: 212 F gives (212 − 32) × 5/9 + 273.15 = 373.15 K.
                            ConvDbl = ((CValue - 32) * 5 / 9) + 273.15;
                            break;
                        case "4":
                            // Cell 4 is Rankine, which shares kelvin's zero. 671.67 R × 5/9 =
                            // 373.15 K.
                            ConvDbl = CValue * 5 / 9;
                            break;
                        default:
                            // D has only cells 1–4, so this branch only runs for a CellID outside
                            // that range.
                            ConvDbl = 0.0;
                            break;
                    }

                    // Make K to C
                    if (CellID != "1")
                    {
                        TextBox BT = (TextBox)FindName("BlockD1");
                        // Example: 373.15 K gives 100 C.
                        BT.Text = CE.ShowVal(ConvDbl - 273.15, SigDig);
                    }
                    // Since it's already in K it stays the same
                    if (CellID != "2")
                    {
                        TextBox BT = (TextBox)FindName("BlockD2");
                        BT.Text = CE.ShowVal(ConvDbl, SigDig);
                    }
                    // Make K to F
                    if (CellID != "3")
                    {
                        TextBox BT = (TextBox)FindName("BlockD3");
                        BT.Text = CE.ShowVal((ConvDbl - 273.15) * 9 / 5 + 32, SigDig);
                    }
                    // Make K to R
                    if (CellID != "4")
                    {
                        TextBox BT = (TextBox)FindName("BlockD4");
                        // Example: 373.15 K gives 373.15 × 9/5 = 671.67 R.
                        BT.Text = CE.ShowVal(ConvDbl * 9 / 5, SigDig);
                    }
                    break;
                case "E":
                    // Convert to SI Density
                    ConvFctr = new Double[] { 1, 0.001, 0.01601846, 0.1198264 };    // g/cm3

                    // Check if the number is an API otherwise just convert it
                    if (CellID != "5")
                    {
                        // ConvFctr has 4 entries for this 5-box group. Cell 5 (API) has no factor
                        // and is converted by formula instead.
                        C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];
                    }
                    else
                    {
                        // Turns API gravity into g/cm3. Example: API 10 gives 141.5 / 141.5 = 1.0
                        // g/cm3. An input of 0 gives 141.5 / 131.5 ≈ 1.076, which is outside the
                        // range checked below.
                        C_Int = 141.5 / (131.5 + CValue);
                    }

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            // The loop only reaches E1–E4, so E5 is always written separately
                            // below.
                            ConvDbl = C_Int / ConvFctr[X];

                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockE" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }

                    // Check for special case, API
                    if (C_Int >= 0.61123 & C_Int <= 1)
                    {
                        // The range 0.61123 to 1 g/cm3 maps to API ≈ 100 down to 10. Example:
                        // 141.5 / 0.61123 − 131.5 ≈ 100. This also runs when API was the input, so
                        // E5 is rewritten with the round-tripped value.
                        BlockE5.Text = CE.ShowVal(141.5 / C_Int - 131.5, SigDig);
                    }
                    else
                    {
                        // Densities outside the range show "RangErr" in E5; this includes a zero
                        // density.
                        BlockE5.Text = "RangErr";
                    }
                    break;
                case "F":
                    // Convert to SI Pressure
                    ConvFctr = new Double[] { 1, 100, 6.89475744, 101.325, 0.1333224, 2.98907 };    // kPa

                    // Example: 1 atm in F4 gives 101.325 kPa, which is 1.01325 bar and 101.325 /
                    // 6.89475744 ≈ 14.696 psi.
                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockF" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "G":
                    // Convert to SI Heat Flow
                    ConvFctr = new Double[] { 1, 0.0002777777777777778, 0.00419992962962963, 0.25199577777777776, 2.91661779835391e-06 };

                    // The base is kcal/s. Example: 3600 kcal/h × 0.000277… = 1 kcal/s.
                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockG" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "H":
                    // Convert to SI Heat Transfer Coefficient
                    ConvFctr = new Double[] { 1, 41.84, 0.001162222, 20.44175, 0.005678263 };    // kW/m2K

                    // The base is kW/m2 K. Example: 1 cal/s cm2 C in H2 gives 41.84 kW/m2 K.
                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockH" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "J":
                    // Convert to SI Speed
                    ConvFctr = new Double[] { 1, 0.2777777777777778, 0.304801, 0.00508, 0.44704 };    // m/s

                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockJ" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "K":
                    // Convert to SI Energy
                    ConvFctr = new Double[] { 1, 4.184, 1.055056, 0.001355818 };    // kJ

                    // The base is kJ. Example: 1 kcal in K2 gives 4.184 kJ, which is 4.184 /
                    // 1.055056 ≈ 3.966 BTU.
                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockK" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "L":
                    // Convert to SI Stress
                    ConvFctr = new Double[] { 1, 0.006894757, 4.788026e-05, 0.09576052 };    // MPa

                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockL" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "M":
                    // Convert to SI Thermal Conductivity
                    ConvFctr = new Double[] { 1, 418.4, 1.162222, 1.730735 };

                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockM" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "N":
                    // Convert to SI Volume
                    ConvFctr = new Double[] { 1, 0.001, 28.31685, 0.01638706, 3.785412, 158.9873 };    // L

                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockN" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "P":
                    // Convert to SI Power
                    ConvFctr = new Double[] { 1, 0.746043, 0.0002930711, 0.01758427, 2.259697e-05, 0.001162222 };    // kJ/s

                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockP" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "Q":
                    // Convert to SI Force
                    ConvFctr = new Double[] { 1, 4.448222, 1e-05 };    // N

                    // Q has only 3 boxes, so ConvFctr has 3 entries. 1 lbf gives 4.448222 N, which
                    // is 4.448222 / 1e-05 = 444822.2 dyn.
                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockQ" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
                case "R":
                    // Convert to SI Density
                    ConvFctr = new Double[] { 1, 16.01846, 119.8264 };    // kg/m3

                    // The base is kg/m3. Example: 1 lb/ft3 in R2 gives 16.01846 kg/m3.
                    C_Int = CValue * ConvFctr[Convert.ToInt32(CellID) - 1];

                    // Loops through the Number of Cells available and converts to everything else except the starting value
                    for (int X = 0; X < ConvFctr.Length; X++)
                    {
                        String SblEnd = Convert.ToString(X + 1);
                        if (SblEnd != CellID)
                        {
                            ConvDbl = C_Int / ConvFctr[X];
                            // Send the converted Value to the Display Box
                            TextBox BT = (TextBox)FindName("BlockR" + SblEnd);
                            BT.Text = CE.ShowVal(ConvDbl, SigDig);
                        }
                    }
                    break;
            }

            // From here on, typing into a box blanks its group again.
            txtChng = true;
        }
        #endregion End of Calculate Region
    }
}

// Plays the host on Windows: opens one VELRANOR dialog by UI type, answers the commands that need
// an answer from the host, and after the dialog closes prints the values it set, read back; or
// drives the progress window through a few steps until it ends or is cancelled.
//   Host <UIType name or number>      e.g. Host UI_TYPE_GLOBAL_PLY
//   Host Progress
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using VELRANOR;

namespace Host
{
    /// <summary>
    /// Shared state ties the phases together: Main sets s_impl before SetValues and the command
    /// handlers use it, and the setters fill s_readBack, which Main only replays after LaunchDialog
    /// returns.
    /// </summary>
    public static class Program
    {
        // The units this host knows, by unit class; the first is the current one.
        private static readonly Dictionary<int, string[]> s_units = new Dictionary<int, string[]>
        {
            { (int)NEClassID.UOM_CLASS_LENGTH, new[] { "mm", "cm", "m", "in" } },
            { (int)NEClassID.UOM_CLASS_ANGLE, new[] { "deg", "rad" } },
        };
        /// <summary>
        /// IDs already answered as unique. HashSet.Add returns false for a repeat, so asking about
        /// 7 twice answers 1 and then 0.
        /// </summary>
        private static readonly HashSet<int> s_ids = new HashSet<int>();
        /// <summary>
        /// Reads queued by the setters, kept in the order the values were set.
        /// </summary>
        private static readonly List<Action> s_readBack = new List<Action>();
        /// <summary>
        /// Stays null on the Progress path, which never touches it.
        /// </summary>
        private static VELRANORImpl s_impl;

        [STAThread]
        public static int Main(string[] args)
        {
            // Exactly one argument is taken; any other count prints the usage and exits with 2.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Host <UIType name or number> | Progress");
                return 2;
            }
            if (args[0] == "Progress")
                return RunProgress();
            // A number is used as it is, even if no UIType member has that value. Otherwise the
            // text must exactly match a UIType member name, because Enum.Parse here is
            // case-sensitive and throws on an unknown name.
            int uiType = int.TryParse(args[0], out int number) ? number : (int)Enum.Parse(typeof(UIType), args[0]);
            s_impl = new VELRANORImpl();
            // Both handlers are attached before InitDialog and the setters, so commands raised
            // from then on reach OnCommand and OnCommand2.
            s_impl.OnCommand += OnCommand;
            s_impl.OnCommand2 += OnCommand2;
            s_impl.InitDialog(uiType, true, "English");
            // Values go in after InitDialog and before LaunchDialog. A number that matches no case
            // in SetValues sets nothing.
            SetValues((UIType)uiType);
            s_impl.LaunchDialog(true, 0);

            // Each queued read prints whether the ID held a value and what came back.
            foreach (Action readBack in s_readBack)
                readBack();
            return 0;
        }

        // Three parts of four steps each; stops as soon as the window answers that it was cancelled.
        private static int RunProgress()
        {
            // doubleProg is true, so both the Major and Minor bars are in use.
            INEProgress progress = new NEProgressImpl();
            progress.Init(true, 200, 200, "English");
            progress.SetWindowTitle("Meshing");
            // Major counts parts from 0 to 3 and Minor counts steps from 0 to 4. Minor is reset to
            // 0 at the start of each part.
            progress.SetRange(0, 3, Progress.Major);
            progress.SetRange(0, 4, Progress.Minor);
            for (int part = 1; part <= 3; part++)
            {
                progress.SetProgressText($"Part {part} of 3", Progress.Major);
                progress.SetProgress(0, Progress.Minor);
                for (int step = 1; step <= 4; step++)
                {
                    // Cancel is checked before each step, so a press during a sleep is only seen
                    // at the next check, and the printed step is the one not yet run. A press
                    // during step 2 of part 1 prints "part 1, step 3". A press during the last
                    // step of part 3 is never seen, and the run ends normally.
                    if (progress.IsCancelled())
                    {
                        progress.Close();
                        Console.WriteLine($"Cancelled at part {part}, step {step}");
                        return 0;
                    }
                    progress.SetProgressText($"Step {step} of 4", Progress.Minor);
                    // Paces each step at half a second, so a full run of 12 steps takes about six
                    // seconds.
                    Thread.Sleep(500);
                    progress.StepIt(Progress.Minor);
                }
                progress.StepIt(Progress.Major);
            }
            progress.Close();
            Console.WriteLine("Ran to the end");
            return 0;
        }

        /// <summary>
        /// Each setter logs its call with the result and queues a read-back. UI types without a
        /// case set nothing.
        /// </summary>
        private static void SetValues(UIType uiType)
        {
            switch (uiType)
            {
                case UIType.UI_TYPE_EDIT_ANALYSIS:
                    SetStrings((int)CID.Analysis_Type, "Static", "Modal", "Buckling", "Thermal", "Frequency response", "Mold flow");
                    SetInt((int)CID.Analysis_Type, 5);
                    SetString((int)CID.Analysis_Desc, "Analysis 1");
                    SetInt((int)CID.Analysis_MoldFlow_Enable, 1);
                    SetString((int)CID.Analysis_MMatreial_Path, @"C:\Models\part.nas");
                    SetInt((int)CID.Analysis_CyclicSymmetry_Enable, 0);
                    break;
                case UIType.UI_TYPE_OFFSET_SURFACE:
                    SetString((int)CID.iKeyShellSurf, "2.5");
                    // The offset surface sets its own value and then takes the mid-surface case
                    // too, so it also gets the geometry list.
                    goto case UIType.UI_TYPE_MIDSURFACE;
                case UIType.UI_TYPE_MIDSURFACE:
                    SetStrings((int)CID.CID_SHELL_GEOMETRIES, "Body 1", "Body 2");
                    break;
                case UIType.UI_TYPE_GLOBAL_PLY:
                    // One ID gets both a string array and an int. They are read back separately,
                    // with GetUIStringArray and GetUIInt.
                    SetStrings((int)CID.CID_CMBO_MATERIALS, "New material...", "Carbon/Epoxy");
                    SetInt((int)CID.CID_CMBO_MATERIALS, 1);
                    SetString((int)CID.CID_EDIT_NAME, "Ply 1");
                    SetInt((int)CID.CID_EDIT_UNIQUEID, 1);
                    SetString((int)CID.CID_EDIT_THICKNESS, "0.5 mm");
                    SetString((int)CID.CID_UNITS_ANGLE, "45 deg");
                    break;
                case UIType.UI_TYPE_GROUP_ERR_MESSAGE:
                    SetString((int)CID.CID_DIALOG_TEXT, "2 elements failed the mesh check.");
                    SetStrings((int)CID.CID_BTN_NAMES, "Close", "Yes", "No", "Details", "Messages");
                    SetInt((int)CID.CID_BTN_NAMES, 1);
                    break;
                case UIType.UI_TYPE_UNITS:
                    SetStrings((int)CID.UNITS_UNITSYS, "SI (mm)", "SI (m)", "English (in)");
                    SetStrings((int)CID.UNITS_LENUNITS, s_units[(int)NEClassID.UOM_CLASS_LENGTH]);
                    SetStrings((int)CID.UNITS_MASSUNITS, "kg", "g", "t", "lbm");
                    SetStrings((int)CID.UNITS_TMUNITS, "s", "ms", "min");
                    SetStrings((int)CID.UNITS_TEMPUNITS, "C", "K", "F");
                    SetStrings((int)CID.UNITS_ANGUNITS, s_units[(int)NEClassID.UOM_CLASS_ANGLE]);
                    SetStrings((int)CID.UNITS_FRCUNITS, "N", "kN", "lbf");
                    SetInt((int)CID.UNITS_UNITSYS, 0);
                    // The dialog takes the current unit by name and hands back its index.
                    foreach ((CID id, string unit) in new[] { (CID.UNITS_LENUNITS, "mm"), (CID.UNITS_MASSUNITS, "t"),
                        (CID.UNITS_TMUNITS, "s"), (CID.UNITS_TEMPUNITS, "C"), (CID.UNITS_ANGUNITS, "deg"), (CID.UNITS_FRCUNITS, "N") })
                    {
                        // The name is set as a string, but only the int is queued for read-back,
                        // through ReadInt rather than SetString's read.
                        Console.WriteLine($"SetUIString({(int)id}, \"{unit}\") -> {s_impl.SetUIString((int)id, unit)}");
                        ReadInt((int)id);
                    }
                    break;
                case UIType.UI_TYPE_PLOT_OPTION_DLG:
                    // These IDs are bare numbers rather than CID members; the setters take ints
                    // either way.
                    SetStrings(146, "Smooth", "Banded");
                    SetStrings(152, "Arial", "Consolas", "Segoe UI");
                    SetStrings(154, "8", "10", "12");
                    SetStrings(156, "Left", "Right");
                    SetStrings(160, "Fixed", "Scientific");
                    SetInt(147, 1);
                    SetString(151, "Segoe UI");
                    SetInt(153, 1);
                    SetInt(155, 0);
                    SetInt(159, 0);
                    SetString(148, "12");
                    SetString(161, "2");
                    SetInt(149, 1);
                    SetInt(150, 2);
                    break;
                case UIType.UI_TYPE_MESH_MODEL:
                    SetString(21, "Element size:");
                    SetString(22, "Tolerance:");
                    SetString(9, "2.5");
                    SetString(8, "0.01");
                    SetInt(13, 1);
                    SetInt(25, 1);
                    break;
            }
        }

        private static void SetInt(int id, int value)
        {
            Console.WriteLine($"SetUIInt({id}, {value}) -> {s_impl.SetUIInt(id, value)}");
            ReadInt(id);
        }

        /// <summary>
        /// The id is captured now and read later, so the printed value is whatever the dialog holds
        /// after it closes.
        /// </summary>
        private static void ReadInt(int id)
        {
            s_readBack.Add(() =>
            {
                int read = 0;
                bool held = s_impl.GetUIInt(id, ref read);
                Console.WriteLine($"GetUIInt({id}) -> {held}, {read}");
            });
        }

        private static void SetString(int id, string value)
        {
            Console.WriteLine($"SetUIString({id}, \"{value}\") -> {s_impl.SetUIString(id, value)}");
            s_readBack.Add(() =>
            {
                string read = null;
                bool held = s_impl.GetUIString(id, ref read);
                Console.WriteLine($"GetUIString({id}) -> {held}, \"{read}\"");
            });
        }

        private static void SetStrings(int id, params string[] values)
        {
            // values.Length is the count, so all the given strings are passed.
            Console.WriteLine($"SetUIStringArray({id}, {Show(values)}) -> {s_impl.SetUIStringArray(id, values.Length, values)}");
            s_readBack.Add(() =>
            {
                // The read asks for as many strings as were set. count is passed by ref and comes
                // back as the number actually returned.
                int count = values.Length;
                bool held = s_impl.GetUIStringArray(id, ref count, out string[] read);
                Console.WriteLine($"GetUIStringArray({id}) -> {held}, {Show(read)}");
            });
        }

        /// <summary>
        /// Every command is logged, but only four get an answer. Any other command returns early,
        /// leaves objOut as it came, and prints no "answered" line.
        /// </summary>
        private static void OnCommand(int commandId, object objIn, ref object objOut)
        {
            Console.WriteLine($"OnCommand({(CommandAction)commandId}, {Show(objIn)}, {Show(objOut)})");
            switch ((CommandAction)commandId)
            {
                case CommandAction.CMD_UI_ID_UNIQUE:
                    // objIn becomes an int. The first time a number is seen the answer is 1; a
                    // repeat gets 0.
                    objOut = s_ids.Add(Convert.ToInt32(objIn)) ? 1 : 0;
                    break;
                case CommandAction.CMD_ALL_SUPPORT_UNITS:
                    // For a unit class this host does not know, UnitsOf returns an empty list, so
                    // the text ends right after "units ".
                    objOut = "Enter a number with one of the units " + string.Join(", ", UnitsOf(objIn));
                    break;
                case CommandAction.CMD_UNITS:
                    // The current unit is the first in the class list: "mm" for length, "deg" for
                    // angle. An unknown class gives null from FirstOrDefault, which becomes "".
                    objOut = UnitsOf(objIn).FirstOrDefault() ?? "";
                    break;
                case CommandAction.CMD_DETAIL_ERR_MESSAGE:
                    string[] rows = { "Element 12: aspect ratio 25.3", "Element 40: negative Jacobian" };
                    // The rows are pushed into the dialog by ID rather than returned, so objOut
                    // keeps its incoming value.
                    s_impl.SetUIStringArray((int)CID.CID_DETAILED_ERROR_MESSAGE, rows.Length, rows);
                    break;
                default:
                    return;
            }
            Console.WriteLine($"  answered {Show(objOut)}");
        }

        private static void OnCommand2(int commandId, object objIn, object objIn2, ref object objOut)
        {
            Console.WriteLine($"OnCommand2({(CommandAction)commandId}, {Show(objIn)}, {Show(objIn2)}, {Show(objOut)})");
            // The text is parsed once for both commands, with objIn2 as the unit class.
            bool isNumber = TryParseWithUnit(Convert.ToString(objIn), objIn2, out double value);
            switch ((CommandAction)commandId)
            {
                case CommandAction.CMD_DATA_UNIT_CHECK:
                    // "0.5 mm" with the length class passes. "0.5 kg" fails, because kg is not a
                    // length unit this host knows.
                    objOut = isNumber ? 1 : 0;
                    break;
                case CommandAction.CMD_GET_DOUBLE_FROM_STRING:
                    // The unit is dropped and nothing is converted, so "2 cm" gives 2. Text that
                    // fails the check gives 0.0.
                    objOut = value;
                    break;
                default:
                    return;
            }
            Console.WriteLine($"  answered {Show(objOut)}");
        }

        // A number, with or without a unit of the class that this host knows.
        private static bool TryParseWithUnit(string text, object unitClass, out double value)
        {
            value = 0.0;
            // The pattern allows an optional sign, digits with an optional point or a leading
            // point, and an optional exponent, then letters as the unit, with spaces around.
            // "1e-3m" splits into "1e-3" and "m". Null text counts as empty and fails.
            Match match = Regex.Match(text ?? "", @"^\s*([-+]?(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)\s*([A-Za-z]*)\s*$");
            // The unit must match a listed name exactly in case, so "MM" fails. When the pattern
            // or the unit fails, the check stops early and value stays 0.0.
            return match.Success
                && (match.Groups[2].Value.Length == 0 || UnitsOf(unitClass).Contains(match.Groups[2].Value))
                && double.TryParse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private static string[] UnitsOf(object unitClass)
        {
            // A class missing from s_units gives an empty array, so no unit passes and no current
            // unit is found.
            return s_units.TryGetValue(Convert.ToInt32(unitClass), out string[] units) ? units : new string[0];
        }

        private static string Show(object value)
        {
            // Arrays print as {a, b}, and null prints as the word null.
            if (value is Array array)
                return "{" + string.Join(", ", array.Cast<object>()) + "}";
            return value == null ? "null" : value.ToString();
        }
    }
}

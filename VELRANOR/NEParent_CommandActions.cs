/*
 * Declares the command vocabulary: two callback shapes that receive a command as an int with input
 * objects and hand a result back by reference, the numbered command identifiers, and message icon
 * kinds.
 */
namespace VELRANOR
{
    /// <summary>
    /// objOut is passed by ref, so the handler can assign a new object and the caller sees it;
    /// objIn is passed by value and cannot be replaced.
    /// </summary>
    public delegate void OnCommandDelegate(int commandId, object objIn, ref object objOut);
    /// <summary>
    /// Same contract as the single-input delegate, with a second input object.
    /// </summary>
    public delegate void OnCommandDelegate2(int commandId, object objIn, object objIn2, ref object objOut);

    /// <summary>
    /// Command Actions
    /// </summary>
    public enum CommandAction
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 is not a named command.
        /// </summary>
        CMD_OK = 0x01, // = 0 + 1
        CMD_APPLY = 0x02, // = 0 + 2
        CMD_CANCEL = 0x03, // = 0 + 3
        CMD_NEW_OBJECT = 0x04, // = 0 + 4
        CMD_DUPLICATE_OBJECT = 0x05, // = 0 + 5
        CMD_UNITS = 0x06, // = 0 + 6
        CMD_CONTEXTHELP = 0x07, // = 0 + 7
        CMD_DISPLAY_VALUE = 0x08, // = 0 + 8
        CMD_SET_SELBOX_COUNT = 0x09, // = 0 + 9
        CMD_SET_SEL_FILTER = 0x0A, // = 0 + 10
        CMD_DESELECT_ENTITIES = 0x0B, // = 0 + 11
        CMD_UPDATE = 0x0C, // = 0 + 12
        CMD_DIRTY = 0x0D, // = 0 + 13
        CMD_PP = 0x0E, // = 0 + 14
        CMD_UI_ID_UNIQUE = 0x0F, // = 0 + 15
        CMD_UI_GPLY_NAME = 0x10, // = 0 + 16
        CMD_UI_MAT_NAME = 0x11, // = 0 + 17
        CMD_UI_GET_GPLY_THICKNESS = 0x12, // = 0 + 18
        CMD_UI_GET_GPLY_ANGLE = 0x13, // = 0 + 19
        CMD_UI_SET_GPLY_THICKNESS = 0x14, // = 0 + 20
        CMD_UI_SET_GPLY_ANGLE = 0x15, // = 0 + 21
        CMD_UI_GET_GPLY_MAT_SEL_INDEX = 0x16, // = 0 + 22
        CMD_UI_SET_GPLY_MAT_SEL_INDEX = 0x17, // = 0 + 23
        CMD_UI_GET_GPLY_STRESS_STRAIN_SEL_INDEX = 0x18, // = 0 + 24
        CMD_UI_SET_GPLY_STRESS_STRAIN_SEL_INDEX = 0x19, // = 0 + 25
        CMD_NEW_MATERIAL = 0x1A, // = 0 + 26
        CMD_NEW_GLOBAL_PLY = 0x1B, // = 0 + 27
        CMD_EDIT_MATERIAL = 0x1C, // = 0 + 28
        CMD_EDIT_GLOBAL_PLY = 0x1D, // = 0 + 29
        CMD_CREATE_GLOBAL_PLY = 0x1E, // = 0 + 30
        CMD_UI_GET_DISPLAY_VALUE_MAT_E1 = 0x1F, // = 0 + 31
        /// <summary>
        /// Members from here have no explicit value and each takes the previous value plus one,
        /// starting after 0x1F. Inserting or reordering a member shifts every value after it.
        /// </summary>
        CMD_UI_GET_DISPLAY_VALUE_MAT_E2, // = 0 + 32
        CMD_UI_GET_DISPLAY_VALUE_MAT_V12, // = 0 + 33
        CMD_UI_GET_DISPLAY_VALUE_MAT_G12, // = 0 + 34
        CMD_ANALYSIS_SELECTUNITS, // = 0 + 35

        CMD_DETAIL_ERR_MESSAGE,   // = 0 + 36
        CMD_YES,  // = 0 + 37

        CMD_RESULTCAT_CHANGED, // = 0 + 38
        CMD_RESULT_CHANGED, // = 0 + 39
        CMD_RESULTUNIT_CHANGED, // = 0 + 40
        CMD_PLOT_OPTION, // = 0 + 41

        CMD_DATA_UNIT_CHECK, // = 0 + 42
        CMD_ALL_SUPPORT_UNITS, // = 0 + 43
        CMD_DATA_RANGE_CHECK, // = 0 + 44

        CMD_GET_DOUBLE_FROM_STRING, // = 0 + 45
        CMD_NASTRAN_CONTEXTHELP // = 0 + 46

    }

    /// <summary>
    /// Icon Types
    /// </summary>
    public enum IconType
    {
        /// <summary>
        /// Unnumbered, so eError is 0 and is also the default value of IconType.
        /// </summary>
        eError,
        eWarning,
        eInformation,
    }
}

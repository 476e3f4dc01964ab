namespace VELRANOR
{
    /// <summary>
    /// Control IDs, by which the host sets and reads a dialog's values. The stores of NEWindow key
    /// each value by the member's name, so no two members share a value. A member that a dialog
    /// fires as a command takes that command's CommandAction value; the rest count on from above
    /// the last CommandAction value.
    /// </summary>
    public enum CID
    {
        PB_OK = 0,
        CID_SHELL_GEOMETRIES = 4,
        UNITS_COMPACTLIST = (int)CommandAction.CMD_UNITS,
        CID_SET_SELECTION = (int)CommandAction.CMD_SET_SELBOX_COUNT,
        CID_INTLIST_ADD_ID = (int)CommandAction.CMD_UI_ID_UNIQUE,
        CID_NEW_MATERIAL = (int)CommandAction.CMD_NEW_MATERIAL,
        CID_EDIT_MATERIAL = (int)CommandAction.CMD_EDIT_MATERIAL,
        PB_Units = (int)CommandAction.CMD_ANALYSIS_SELECTUNITS,
        CID_CACHE_DETAILEDMESSAGES = (int)CommandAction.CMD_DETAIL_ERR_MESSAGE,
        CID_ERRMSG_YES = (int)CommandAction.CMD_YES,
        CID_UNITS_GET_THICKNESS_VALIDUNITS = (int)CommandAction.CMD_DATA_UNIT_CHECK,
        CID_UNITS_GETDOUBLE = (int)CommandAction.CMD_GET_DOUBLE_FROM_STRING,

        CID_EDIT_NAME = (int)CommandAction.CMD_NASTRAN_CONTEXTHELP + 1,
        CID_EDIT_UNIQUEID,
        CID_CMBO_MATERIALS,
        CID_EDIT_THICKNESS,
        CID_UNITS_ANGLE,
        CID_DIALOG_TEXT,
        CID_BTN_NAMES,
        CID_DETAILED_ERROR_MESSAGE,

        UNITS_UNITSYS,
        UNITS_LENUNITS,
        UNITS_MASSUNITS,
        UNITS_TMUNITS,
        UNITS_TEMPUNITS,
        UNITS_ANGUNITS,
        UNITS_FRCUNITS,

        iKeyOption,
        iKeyType,
        iKeyShellSurf,
        iKeyReference,

        Analysis_Desc,
        Analysis_Type,
        Analysis_Type_Description,
        Analysis_Nodal,
        Analysis_Elemental,
        Analysis_MoldFlow_Enable,
        Analysis_MoldFlow_Enable_Label,
        Analysis_MMatreial_Path,
        Analysis_CyclicSymmetry_Enable,
        Analysis_CyclicSymmetry_Pos_Comb,
        Analysis_Symmetry_Order_String,
        Analysis_ThermalStat,
        Analysis_ThermalStat_strArray,
        Analysis_ModalFreq,
        Analysis_ModalFreq_strArray,
        Analysis_ModalFreq_Line,
        Analysis_SpecType,
        Analysis_SpecFields,
        Analysis_TD_Specfields,
        Analysis_Subcase_None_Declaration,
        Analysis_Sub_DLFL,
        Analysis_Sub_DLFL_B2,
        Analysis_Sub_ACDB,
        Analysis_Sub_nBk_C,
        Analysis_Sub_nBk_G,
        Analysis_Sub_nBk_R,
        Analysis_Sub_DelGrp,
        Analysis_SMF_Name1,
        Analysis_SMF_Name3,
        Analysis_SMF_Name4,
        Analysis_SMF_Name5,
        Analysis_SMF_Name7,
        Analysis_SMF_Name8,
        Analysis_SMF_Label1,
        Analysis_SMF_Label3,
        Analysis_SMF_Label4,
        Analysis_SMF_Label5,
        Analysis_SMF_Label6,
        Analysis_SMF_Label7,
        Analysis_SMF_Label8,
        Analysis_SMF_Label9,
        Analysis_SMF_Unit5,
        Analysis_SMF_Unit9,
        Analysis_SMF_Specfields,
        Analysis_SMF_Line_DirectionO,
        Analysis_SMF_Line_DirectionX,
    }

    /// <summary>
    /// The store of NEWindow that a value lives in; DT_INT, DT_STRING and DT_DOUBLE name the same
    /// stores as INT, STR and DBL.
    /// </summary>
    public enum DT
    {
        INT,
        STR,
        STRA,
        DBL,
        DT_INT = INT,
        DT_STRING = STR,
        DT_DOUBLE = DBL,
    }

    /// <summary>
    /// The unit classes that the dialogs' unit checks pass to the host.
    /// </summary>
    public enum Units
    {
        THICKNESS = (int)NEClassID.UOM_CLASS_LENGTH,
        ANGLE = (int)NEClassID.UOM_CLASS_ANGLE,
    }
}

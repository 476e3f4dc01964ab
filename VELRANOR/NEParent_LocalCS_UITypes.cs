using System;

namespace VELRANOR
{
    // NEClassID
    // Specifies a class ID.
    public enum NEClassID
    {
        /// <summary>
        /// Members after UOM_CLASS_NONE take implicit values counting up from 0, so UOM_CLASS_FORCE
        /// is 0, UOM_CLASS_STRESS is 1 and so on.
        /// </summary>
        UOM_CLASS_NONE = -1,
        /// <summary>
        /// Every value here depends on its position in the list, so add new unit classes only at
        /// the end; inserting or reordering shifts every later number.
        /// </summary>
        UOM_CLASS_FORCE,
        UOM_CLASS_STRESS,
        UOM_CLASS_PRESSURE,
        UOM_CLASS_E,
        UOM_CLASS_G,
        UOM_CLASS_LENGTH,
        UOM_CLASS_LENGTH4,
        UOM_CLASS_AREA,
        UOM_CLASS_DENSITY,
        UOM_CLASS_WEIGHT_DENSITY,
        UOM_CLASS_MASS,
        UOM_CLASS_MASS_PER_LENGTH,
        UOM_CLASS_TEMPERATURE,
        UOM_CLASS_THERMAL_COND,
        UOM_CLASS_THERMAL_EXPANSION,
        UOM_CLASS_CP,
        UOM_CLASS_ACCELERATION,
        UOM_CLASS_HEAT_FLUX,
        UOM_CLASS_MASS_PER_AREA,
        UOM_CLASS_MOMENT,
        UOM_CLASS_ANGLE,
        UOM_CLASS_HEAT_FLUX_LINE,
        UOM_CLASS_HEAT_FLUX_POINT,
        UOM_CLASS_STRAINRATE,
        UOM_CLASS_FREQUENCY,
        UOM_CLASS_TIME,
        UOM_CLASS_VELOCITY,
        UOM_CLASS_CONVECTION_COEFFICIENT,
        UOM_CLASS_ELEMENT_HEAT_GENERATION,
        UOM_CLASS_TRANSLATION_STIFFNESS,
        UOM_CLASS_ROTATION_STIFFNESS,
        UOM_CLASS_TRANSLATION_DAMPING,
        UOM_CLASS_ROTATION_DAMPING,
        UOM_CLASS_MASS_MOMENT_INERTIA,
        UOM_CLASS_ANGULAR_VELOCITY,
        UOM_CLASS_ANGULAR_ACCELERATION,
        UOM_CLASS_PSD_ACCELERATION,
        UOM_CLASS_PSD_FORCE,
        UOM_CLASS_DISTRIBUTED_MOMENT,
        UOM_CLASS_PSD_STRESS,
        UOM_CLASS_CONTOUR_ANGLE,
        UOM_CLASS_THERMAL_GRADIENT,
        UOM_CLASS_HBDY_TOTAL_LOAD,
        UOM_CLASS_ENERGY_DENSITY,
        UOM_CLASS_PSD_LENGTH,
        UOM_CLASS_PSD_MOMENT,
        UOM_CLASS_PSD_VELOCITY,
        UOM_CLASS_PSD_ANGULAR_VELOCITY,
        UOM_CLASS_PSD_ANGULAR_ACCELERATION,
        /// <summary>
        /// UOM_CLASS_PSD_CONTOUR_ANGLE is 49, the highest value; UOM_CLASS_NONE at -1 is the only
        /// negative one.
        /// </summary>
        UOM_CLASS_PSD_CONTOUR_ANGLE
    };

    /// <summary>
    /// UITypes
    /// </summary>
    public enum UIType
    {
        /// <summary>
        /// Each member's number is its position from 0, so UI_TYPE_LOAD is 0 and UI_TYPE_RESTRAINT
        /// is 1; no member sets an explicit value.
        /// </summary>
        UI_TYPE_LOAD,                   // Equivalent to MD_INTINT_LOAD
        UI_TYPE_RESTRAINT,              // Equivalent to MD_INTINT_RESTRAINT
        UI_TYPE_MATERIAL,               // Currently not used but included for completeness
        UI_TYPE_MESH_LOCAL_VIEW,        // Equivalent to MD_INTINT_MESH_LOCAL_VIEW
        UI_TYPE_SPC_SUMMATION_FORCE,    // Equivalent to MD_INTINT_SUM_PLOT
        UI_TYPE_ANALYSIS,               // Currently not used but included for completeness
        UI_TYPE_MATERIAL_ORIENTATION,   // Equivalent to MD_INTINT_ELEMORIENT
        UI_TYPE_PLOT,                   // Main Results Plotting - Deformed, Stress, Fringe Plots etc
        UI_TYPE_SUBCASE,                // Equivalent to MD_INTINT_SUBCASE
        UI_TYPE_MESH_QUALITY_CHECK,     // Equivalent to MD_INTINT_CHECKMESH
        UI_TYPE_OPTIM_TASK,             // Equivalent to MD_INTINT_OPTTASK
        UI_TYPE_OPTIM_EVAL,             // Equivalent to MD_INTINT_OPTJOB
        UI_TYPE_SURFACE_CONTACT,        // Equivalent to MD_INTINT_CONTACTPAIR
        UI_TYPE_CONMASS,                // Equivalent to MD_INTINT_CONMASS
        UI_TYPE_CONNECTOR,              // Equivalent to MD_INTINT_CONNECT
        UI_TYPE_DAMPING,                // Type Currently not used
        UI_TYPE_OPTIM_OBJECTIVE,        // Equivalent to MD_INTINT_OPTOBJ
        UI_TYPE_OPTIM_VARIABLE,         // Equivalent to MD_INTINT_OPTVAR
        UI_TYPE_OPTIM_CONSTRAINT,       // Equivalent to MD_INTINT_OPTCON
        UI_TYPE_OPTIMIZATION,           // Type Currently not used
        UI_TYPE_MESH_VIEW,              // Equivalent to MD_INTINT_MESH_VIEW
        UI_TYPE_FLIP_NORMALS,           // Equivalent to MD_INTINT_FLIP_NORMALS
        UI_TYPE_REVERSE_LINE_ELEMENT_DIRECTION,     // Equivalent to MD_INTINT_REVERSE_ORIENTATION
        UI_TYPE_HIGHLIGHT_NODE,         // Equivalent to MD_INTINT_HIGHLIGHT_NODES
        UI_TYPE_HIGHLIGHT_ELEM,         // Equivalent to MD_INTINT_HIGHLIGHT_ELEMENTS
        UI_TYPE_RESULTSXYPLOT,          // Equivalent to MD_INTINT_XYPLOT
        UI_TYPE_MULTISET_ANIMATION,     // Currently not used
        /// <summary>
        /// Members marked as unused still hold a position; removing one would renumber every type
        /// that follows it.
        /// </summary>
        UI_TYPE_FEMODEL,                // Currently not used but included for completeness, this is the ability to open the Summary options in Model Explorer
        UI_TYPE_COORD_SYS,              // Equivalent to MD_INTINT_COORDINATE_SYSTEM
        UI_TYPE_TIME_STEP,              // Equivalent to MD_INTINT_TIMESTEP
        UI_TYPE_SPECTRUM_SETUP,         // Equivalent to MD_INTINT_SPECTRUM
        UI_TYPE_SOLUTION_FREQUENCY,     // Equivalent to MD_INTINT_SOLFREQ
        UI_TYPE_MODAL_SETUP,            // Equivalent to MD_INTINT_MODAL
        UI_TYPE_IMPACT_WIZARD,          // Equivalent to MD_INTINT_IMPACT
        UI_TYPE_PHYSICAL_PROPERTY,      // Equivalent to MD_INTINT_PROPERTY
        UI_TYPE_PLOT_TEMPLATE,          // Equivalent to MD_INTINT_PLOTTEMPLATE
        UI_TYPE_TABLE,                  // Equivalent to MD_INTINT_DATATABLE
        UI_TYPE_TREE_OPTIONS,           // Equivalent to MD_INTINT_TREE_OPTIONS - not currently used
        UI_TYPE_PARAM,                  // Equivalent to MD_INTINT_PARAM
        UI_TYPE_SELECTED_XYPLOT,        // Equivalent to MD_INTINT_CHANGE_XYPLOT_SELECTIONS
        UI_TYPE_UPDATE_XYPLOT,          // Equivalent to MD_INTINT_UPDATE_ALL_XYPLOTS
        UI_TYPE_NONLINEAR_STATUS,       // Equivalent to MD_INTINT_NL_SOLVER_STATUS
        UI_TYPE_TRASIENT_STATUS,        // Equivalent to MD_INTINT_TRANSIENT_STATUS
        UI_TYPE_GEN_ANALYSIS_REPORT,    // Equivalent to MD_INTINT_GENERATE_HTML_REPORT  
        UI_TYPE_ABOUT_DLG,              // Not used in MD as is now a different Window
        UI_TYPE_ELEMNT_GROUP,           // Equivalent to MD_INTINT_GROUP_ELEMENTS
        UI_TYPE_NODE_GROUP,             // Equivalent to MD_INTINT_GROUP_NODES
        UI_TYPE_GROUP,                  // Not used in MD, the UI_GROUP_ELEMENTS or UI_GROUP_NODES is used instead
        UI_TYPE_MESH_MODEL,             // Equivalent to MD_INTINT_MESH
        UI_TYPE_MESH_TABLE,             // Equivalent to MD_INTINT_OPENMESH_TABLE
        UI_TYPE_LAMINATE,               // Equivalent to MD_INTINT_LAMINATE
        UI_TYPE_GLOBAL_PLY,             // Equivalent to MD_INTINT_GLOBAL_PLY
        UI_TYPE_NONLINEAR_SETUP,        // Equivalent to MD_INTINT_NONLINEAR
        UI_TYPE_NONLINEAR_PARAMETERS,   // Equivalent to MD_INTINT_NONLINEAR_PARAMETERS
        UI_TYPE_ELEMENT_DELETION,       // Equivalent to MD_INTINT_ELEMENT_DELETION
        UI_TYPE_END_RELEASE,            // Equivalent to MD_INTINT_END_RELEASE_DLG, was under Physical Property in MD
        UI_TYPE_FATIGUE_SETUP,          // Equivalent to MD_INTINT_NCODE
        UI_TYPE_SPLASH_DLG,             // Always specify a modal Splash Dialog during initialization
        UI_TYPE_SOLVER_LICENSE_DONGLE,  // Solver license dongle
        UI_TYPE_CONTACT_DELETE,         // Equivalent to MD_INTINT_CONTACT_DELETE
        UI_TYPE_CONTACT_PARAMETERS,     // Equivalent to MD_INTINT_CONTACT_PARAMETERS
        UI_TYPE_SOLVER_CONTACT_PARAMETERS,  // Equivalent to MD_INTINT_SOLVER_CONTACT_PARAMETERS
        UI_TYPE_MATERIAL_NONLINEAR,     // Equivalent to MD_INTINT_NONLINEAR_MATERIAL
        UI_TYPE_MATERIAL_FATIGUE_DATA,  // Equivalent to MD_INTINT_FATIGUE_SETUP_OPTS
        UI_TYPE_MATERIAL_PPFA_DATA,     // Equivalent to MD_INTINT_PPFA_SETUP_OPTS
        UI_TYPE_ADVANCED_MESH_SETTINGS, // Equivalent to MD_INTINT_ADVANCED_MESH_SETTINGS
        UI_TYPE_STRUCTURAL_MEMBERS,     // Equivalent to MD_INTINT_STRUCTURAL_MEMBERS
        /// <summary>
        /// The _OLD members still take part in the numbering even though they are no longer
        /// required.
        /// </summary>
        UI_TYPE_LINEARSTATIC_LOAD_RESTRAINT_OLD,    // Used to activate the Linear Static Load/Restraint Dlg, no longer required since the Ribbon conversion
        UI_TYPE_PHYSICALPROPERTYADD_OLD,    // Used to activate the Physical Property Add Dlg, no longer required since the Ribbon conversion

        UI_TYPE_DISPLAYOPTIONS_OLD,         // Used to activate the Display Options Dlg, no longer required since the Ribbon conversion
        UI_TYPE_SECURITY_OLD,               // Used to activate the Security Dlg
        UI_TYPE_VERSION_ERROR_DLG,          // Equivalent to MD_INTINT_VERSION_ERROR_DLG, Indicates a problem loading the current Solver Library
        UI_TYPE_UNITS,                      // Equivalent to MD_INTINT_SELECT_UNITS
        UI_TYPE_MIDSURFACE,                 // Equivalent to MD_INTINT_MIDSURFACE - Used to define a mid plane shell for 3D Solids
        UI_TYPE_OFFSET_SURFACE,             // Equivalent to MD_INTINT_OFFSET_SURFACE
        UI_TYPE_GROUP_ERR_MESSAGE,          // Equivalent to MD_INTINT_GROUP_ERR_MESSAGE
        UI_TYPE_RESULT_MINITOOLBAR,         // Equivalent to MD_INTINT_SHOW_RESULT_MINI_TOOLBAR
        UI_TYPE_PLOT_OPTION_DLG,            // Equivalent to MD_INTINT_SHOW_PLOT_OPTION_DLG
        UI_TYPE_CROSS_SECTION_DLG,          // Equivalent to MD_INTINT_SHOW_CROSS_SECTION_DLG
        UI_TYPE_IMPORT_STRESS_ANALYSIS,     // Equivalent to MD_INTINT_IMPORT_STRESS_ANALYSIS
        UI_TYPE_FIND_THIN_BODY,             // Equivalent to MD_INTINT_FIND_THIN_BODY
        UI_TYPE_OBJ_VISITBILITY,            // Equivalent to MD_INTINT_OBJ_VISIBILITY

        /// <summary>
        /// The blank lines in this list only group members and do not affect the numbering.
        /// </summary>
        UI_TYPE_TOOLTIP,                    // Equivalent to MD_INTINT_TOOLTIP
        UI_TYPE_BUBBLE_TOOLTIP,             // Equivalent to MD_INTINT_BUBBLE_TOOLTIP

        UI_TYPE_AFX_MESSAGE_BOX,            // Equivalent to MD_INTINT_AFX_MESSAGE_DLG
        UI_TYPE_DEFAULT,                    // Equivalent to MD_INTINT_DEFAULT_DLG
        UI_TYPE_LICENSE_TYPE,               // Equivalent to MD_INTINT_LICENSE_TYPE

        UI_TYPE_STRESS_LINEARIZATION,       // Equivalent to MD_INTINT_LINIARIZATION
        UI_TYPE_TECH_PREVIEW,               // Equivalent to MD_INTINT_EXPERIMENTAL
        UI_TYPE_MESH_CONVERGENCE,           // Equivalent to MD_INTINT_ADAPTIVE_CONV
        UI_TYPE_MESH_CONVERGENCE_PLOT,      // Equivalent to MD_INTINT_ADAPTIVE_CONV_PLOT

        UI_TYPE_EDIT_ANALYSIS,              // Used to handle the Analysis Edit window
        UI_TYPE_SOLVE,                      // Used to handle the Solver Submission process

        UI_TYPE_TUTORIALS,                  // Used to handle the Tutorials Pdf file
        UI_TYPE_README,                     // Used to handle the Readme Pdf file
        UI_TYPE_DUMP_XYPLOT,                // Used to handle the InspectPlus dump xyplot function
        UI_TYPE_CLOSE_XYPLOT,               // Used to handle the InspectPlus close xyplot function

        UI_TYPE_MESH_TROUBLESHOOTER,        // Used to activate the Mesh troubleshooter tool
        UI_TYPE_ERROR_LIST,                 // Used to activate the error list tool
        UI_TYPE_SOLUTION_MESSAGE_BOX,       // Used to activate the message dialog for Submit Solution
        UI_TYPE_MESHING_MESSAGE_BOX,        // Used to activate the message dialog during meshing error list functionality

        /// <summary>
        /// New dialog or tool types belong after this member, so that every existing value stays
        /// the same.
        /// </summary>
        UI_TYPE_SUMMATION_CONTACT_FORCE,     // Used to activate the Summation Contact Force dialog 
    }

    // The SEL_TYPE enum specifies the type of selection that should be applied to the
    // visualised model.  The app that supports selection should respect this setting
    // by ensuring that the selection in the model is restricted to the selection type.
    public enum SelType
    {
        /// <summary>
        /// Each member is a distinct single bit, so selection types can be combined with bitwise OR
        /// into one filter mask.
        /// </summary>
        NE_SEL_NOTHING = 0x1,
        NE_SEL_VERTICES = 0x2,
        NE_SEL_EXTSKETCHPOINTS = 0x4,
        NE_SEL_SKETCHPOINTS = 0x8,
        NE_SEL_EDGES = 0x10,
        NE_SEL_REFEDGES = 0x20,
        NE_SEL_FACES = 0x40,
        NE_SEL_SKETCHSEGS = 0x80,
        NE_SEL_EXTSKETCHSEGS = 0x100,
        NE_SEL_DATUMPLANES = 0x200,
        NE_SEL_WIREBODIES = 0x400,
        NE_SEL_SURFBODIES = 0x800,
        NE_SEL_SOLIDBODIES = 0x1000,
        NE_SEL_PARTS = 0x2000,
        /// <summary>
        /// NE_SEL_SOLID_BODIES_FIRST is a bit like the others, so it can be OR'd into a mask
        /// together with the body types.
        /// </summary>
        NE_SEL_SOLID_BODIES_FIRST = 0x4000,
        NE_SEL_REFERENCE_POINTS = 0x8000,
        /// <summary>
        /// NE_SEL_CONNECTED_FACES is 0x10000, the highest bit in use; a new type would take 0x20000
        /// to keep the bits distinct.
        /// </summary>
        NE_SEL_CONNECTED_FACES = 0x10000
    }
}

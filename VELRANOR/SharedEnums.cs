/*
 * Defines FEConst, a set of integer identifiers for analysis types numbered from 0 to 21, together
 * with registry path and product name strings. SharedEnums has only an empty constructor.
 * TranslationUtility uses SZ_REG_PATH_DEBUG_SETTINGS to read its staging flag from the current
 * user's registry.
 */
using System.Windows;
using System.Windows.Controls;

namespace VELRANOR
{
    public class SharedEnums
    {
        public SharedEnums()
        {

        }
        
    }
    public class FEConst
    {
        #region Data(Static/Const)

        // Analysis type identifiers
        public const int ANALYSIS_TYPE_STATIC = 0;
        public const int ANALYSIS_TYPE_NORMALMODES = 1;
        public const int ANALYSIS_TYPE_LINEARBUCKLING = 2;
        public const int ANALYSIS_TYPE_PRESTRESS_STATIC = 3;
        public const int ANALYSIS_TYPE_PRESTRESS_NORMALMODES = 4;
        public const int ANALYSIS_TYPE_NONLINEAR_STATIC = 5;
        public const int ANALYSIS_TYPE_LINEAR_HEAT_TRANSFER = 6;
        public const int ANALYSIS_TYPE_TRANSIENT_MODAL = 7;
        public const int ANALYSIS_TYPE_TRANSIENT_DIRECT = 8;	
        public const int ANALYSIS_TYPE_NON_LINEAR_HEAT_TRANSFER = 9;
        public const int ANALYSIS_TYPE_NONLINEAR_TRANSIENT_HEAT_TRANSFER = 10;
        public const int ANALYSIS_TYPE_FREQUENCY_RESPONSE_MODAL = 11;
        public const int ANALYSIS_TYPE_FREQUENCY_RESPONSE_DIRECT = 12;
        public const int ANALYSIS_TYPE_NONLINEAR_TRANSIENT = 13;
        public const int ANALYSIS_TYPE_RANDOM_RESPONSE = 14;
        public const int ANALYSIS_TYPE_EXPLICIT_DYNAMICS = 15;
        public const int ANALYSIS_TYPE_MULTI_AXIAL_FATIGUE = 16;
        public const int ANALYSIS_TYPE_VIBRATION_FATIGUE = 17;
        public const int ANALYSIS_TYPE_NONLINEAR_BUCKLING = 18;
        public const int ANALYSIS_TYPE_IMPACT_ANALYSIS = 19;
        public const int ANALYSIS_TYPE_SHOCK_OR_RESPONSE_SPECTRUM_MODAL = 20;	
        public const int ANALYSIS_TYPE_EXPLICIT_QUASI_STATIC = 21;
        public const string SZ_REGISTRY_PATH = "Software\\Autodesk\\Autodesk Nastran In-CAD ";
        public const string SZ_PRODUCT_NAME = "Autodesk Inventor Nastran";
        /// <summary>
        /// TranslationUtility's static constructor opens this key under the current user to read
        /// the "Staging Environment" value.
        /// </summary>
        public const string SZ_REG_PATH_DEBUG_SETTINGS = "Software\\Autodesk\\Autodesk Nastran In - CAD 2017\\SylaLio\\Debug Settings\\";
        #endregion
    }
}

/*
 * Declares the managed side of a native call into PDAT.dll, along with the codes and names that go
 * with it. A caller fills a FILE_PATHS with three file paths and passes it by reference to
 * get_cnc_information, together with an ERR_DETAIL. The returned int is then compared with the
 * PDAT_ codes. The string constants pair each section name with the key names declared after it.
 */
using System.Runtime.InteropServices;

namespace ActiveGcodeChecker
{
	public class PDATLib
	{
        // Error code
        public const int PDAT_OK                        =  0;      // 正常終了
        /// <summary>
        /// The failure codes here are all negative, while PDAT_OK is zero.
        /// </summary>
        public const int PDAT_FILE_NOT_FOUND            = -1;      // ファイルが見つからない
        public const int PDAT_FILE_FORMAT_ERROR         = -2;      // ファイル書式エラー
        public const int PDAT_PATH_ERROR                = -3;
        /// <summary>
        /// These three values are 1, 2 and 4, each a distinct single bit, so they can be combined
        /// with | and tested with &amp; to name more than one file at once.
        /// </summary>
        public const int PDAT_SYS_FILE                  =  1;
        public const int PDAT_CNCID_FILE                =  2;
        public const int PDAT_PARA_FILE                 =  4;


        /// <summary>
        /// Cdecl means the caller pops the arguments, so declaring a convention other than the one
        /// the native export uses would corrupt the stack. Both structs go by ref, so the native
        /// side receives pointers and may write into either one.
        /// </summary>
        [DllImport("PDAT.dll", EntryPoint = "get_cnc_information", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_cnc_information(ref FILE_PATHS pFps, ref ERR_DETAIL eRR);


        // Error定義
        public const string PDAT_ERROR = "Error";

        // Key
        // System_inf section
        public const string PDAT_SEC_SYSINF             = "System_inf";
        public const string PDAT_KEY_MODELNAME          = "model_name";
        public const string PDAT_KEY_MODELSYMBOL        = "model_symbol";
        public const string PDAT_KEY_SERIESNAME         = "series_name";
        public const string PDAT_KEY_EDITION            = "edition";

        // Path_Axis_inf section
        public const string PDAT_SEC_AXISINF            = "Path_Axis_inf";
        public const string PDAT_KEY_PATHNUM            = "path_num";
        public const string PDAT_KEY_AXISNUM            = "axis_num";
        public const string PDAT_KEY_UNTMCNTYPE         = "unit_mcn_type";

        // Mchn_conf section
        public const string PDAT_SEC_MCHNCONF           = "Mchn_conf";
        public const string PDAT_KEY_MCHNTYPE           = "mchn_type";
        public const string PDAT_KEY_SPNUM              = "sp_num";
        public const string PDAT_KEY_BASICPLAN          = "basic_plain";
        public const string PDAT_KEY_UNITTYPE           = "unit_type";

        // Mchn_5ax_conf section
        public const string PDAT_SEC_MCHN_5AX_CONF      = "Mchn_5ax_conf";
        public const string PDAT_KEY_MCHN5AXTYPE        = "mchn_5ax_type";
        public const string PDAT_KEY_PRGCOORDINATE      = "prg_coordinate";
        public const string PDAT_KEY_SPDIRECTION        = "sp_direction";

        // Axis_conf section
        public const string PDAT_SEC_AXISCONF           = "Axis_conf";
        public const string PDAT_KEY_AXISNAME           = "axis_name";
        public const string PDAT_KEY_BASICAX            = "basic_ax";
        public const string PDAT_KEY_AXISTYPE           = "axis_type";
        public const string PDAT_KEY_MINUNIT            = "min_unit";
        public const string PDAT_KEY_LIMITPOSI          = "limit_posi";
        public const string PDAT_KEY_LIMITNEGA          = "limit_nega";
        public const string PDAT_KEY_MAXFDRATE          = "max_fdrate";
        public const string PDAT_KEY_MAXRAAPID          = "max_rapid";
        public const string PDAT_KEY_ROLLOVER           = "rollover";
        public const string PDAT_KEY_ABSROTDIR          = "abs_rot_dir";

        // Available_Gcode section
        public const string PDAT_SEC_AVAILGCODE         = "Available_Gcode";
        public const string PDAT_KEY_TOTALGNUM          = "total_g_num";
        public const string PDAT_KEY_GNUMBER            = "g_number";
        public const string PDAT_KEY_MOTIONTYPE         = "motion_type";
        public const string PDAT_KEY_CSTMGFLG           = "cstmg_flg";

        /// <summary>
        /// Sequential layout with Pack = 4 fixes the field order and alignment that the native
        /// function reads, so reordering or adding fields changes that layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct FILE_PATHS
        {
            /// <summary>
            /// With no MarshalAs or CharSet given, each string field is marshaled as a pointer to a
            /// null-terminated ANSI copy.
            /// </summary>
            public string sys_file;
            public string cncid_file;
            public string para_file;
        }

        /// <summary>
        /// C# structs default to sequential layout, so these two ints are laid out in declared
        /// order with default packing.
        /// </summary>
        public struct ERR_DETAIL
        {
            public int Error_File;
            /// <summary>
            /// Reserve counts toward the struct's size, so removing it would shrink the memory the
            /// native side receives.
            /// </summary>
            public int Reserve;
        }
    }
}

/*
 * Runs the main window of a WPF viewer for specification data held in static arrays: machine specs
 * per path, per-axis settings and G code lists, plus a supplemental text pane that explains the
 * selected item. At startup it reads or creates Setting.ini to choose English or Japanese, sets
 * the resource culture, then builds per-path tabs and grids from Display_Data. Loading data
 * through the FileSelectWindow dialog, switching language or changing tabs rebuilds the tab items
 * and DataTables, and each builder replaces the shared m_dt. Selection handlers turn grid
 * positions back into array indices, mirroring them when the G code grid is sorted descending, and
 * choose the resource string to show. The window's system menu is removed once its native handle
 * exists.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Shapes;
using System.Globalization;

namespace ActiveGcodeChecker
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    /// 
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds the most recently built DataTable for both the axis grid and the G code grid;
        /// every table builder below overwrites it before binding, so it has no meaning between
        /// calls beyond being the last table handed to a grid.
        /// </summary>
        private System.Data.DataTable m_dt;
        #region WinAPI定義

        /// <summary>
        /// Win32 style accessors used by OnSourceInitialized; GWL_STYLE passed as nIndex reads the
        /// window style bits as a 32-bit int.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Writes the modified style bits back; together with GetWindowLong it forms a
        /// read-modify-write of the style word.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        #endregion

        #region 変数
        /// <summary>
        /// WS_SYSMENU is the style bit for the title-bar system menu, and GWL_STYLE (-16) selects
        /// the style word. Clearing this bit hides the system menu together with the caption
        /// buttons that depend on it.
        /// </summary>
        private const int WS_SYSMENU = 0x80000;     //コントロールメニューボックス
        private const int GWL_STYLE = -16;          //ウィンドウのスタイル
        #endregion

        /// <summary>
        /// WindowのHandleを取得する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The native window handle exists only from this point; before it,
            // WindowInteropHelper.Handle is IntPtr.Zero, so the style change cannot be done in the
            // constructor. The style is read, WS_SYSMENU is masked off with AND NOT, and the
            // result is written back, leaving every other style bit as it was.
            base.OnSourceInitialized(e);

            //WindowのHandleを取得
            IntPtr hWnd = new WindowInteropHelper(this).Handle;

            //ウィンドウのスタイルを取得
            int style = GetWindowLong(hWnd, GWL_STYLE);

            //スタイルからコントロールメニューボックスのビットを外す
            style = style & ~WS_SYSMENU;

            //ウィンドウに新しいスタイルを設定
            SetWindowLong(hWnd, GWL_STYLE, style);
        }
        #region パス
        /// <summary>
        /// Values stored in DataStore.Select_Language and written to Setting.ini; anything other
        /// than 0 or 1 is handled as English by each switch in this class.
        /// </summary>
        public const int LANG_ENG = 0;
        public const int LANG_JPN = 1;
        /// <summary>
        /// Culture names given to CultureInfo.GetCultureInfo when switching resources;
        /// Initialize_Setting also compares the OS UI culture name against them exactly, so "ja-JP"
        /// selects Japanese and any other name, including "ja", falls back to English.
        /// </summary>
        public const string CULT_ENG = "en-US";
        public const string CULT_JPN = "ja-JP";
        /// <summary>
        /// Menu header texts that Language_Click compares against the clicked item. There are two
        /// labels per language because the menu itself is shown in the current language: the first
        /// pair appears while the UI is English, the second while it is Japanese.
        /// </summary>
        private const string SET_ENG_ENG = "English(E)";
        private const string SET_ENG_JAP = "Japanese(J)";
        private const string SET_JAP_ENG = "英語(E)";
        private const string SET_JAP_JAP = "日本語(J)";
        /// <summary>
        /// Relative path, so the file is looked up in the process's current directory. Its presence
        /// decides whether the agreement dialog is shown, and its content is a single
        /// "Select_Language=N" line.
        /// </summary>
        private const string SETTING_FILE = "Setting.ini";

        /// <summary>
        /// Appended directly to the executable's directory, which has no trailing separator, so
        /// each begins with a backslash to form a full path.
        /// </summary>
        public const string HELP_ENG = @"\ActiveGcodeChecker_E.pdf";
        public const string HELP_JPN = @"\ActiveGcodeChecker_J.pdf";
        #endregion
        #region 標準Gコード
        // 
        // Gコード定数
        //
        private const int PATH_NUM_INIT = 1;
        /// <summary>
        /// Starting values seeded by InitalizeDisplayData: one path, one axis and one G code. The
        /// custom flag starts at 0, which is not CSTMG_FLGON, so the seeded row is not highlighted.
        /// </summary>
        private const int AXIS_NUM_INIT = 1;
        private const int GCODE_NUM_INIT = 1;
        private const int CUSTM_FLG_INIT = 0;

        /// <summary>
        /// G code texts matched exactly, as case-sensitive strings, against Display_Data.g_number
        /// in DataGridGCode_SelectionChanged; a stored code that differs in any character, such as
        /// "G0" instead of "G00", reaches the default branch and clears the supplemental text.
        /// </summary>
        public const string G00 = "G00";
        /// <summary>
        /// The AG_ constants that follow a G code are the variant codes of that G code; they are
        /// compared with Display_Data_Copy.motion_type to choose between several explanation
        /// strings for the same G code.
        /// </summary>
        public const string AG_NON_LINER = "0";
        public const string AG_LINER = "1";
        public const string G01 = "G01";
        public const string G02 = "G02";
        public const string G03 = "G03";
        public const string G04 = "G04";
        public const string G04_1 = "G04.1";
        public const string G05 = "G05";
        public const string AG_AICC_HIGH_PRECISION = "0";
        public const string AG_AICC_HIGH_PRECISION_MCS = "1";
        public const string G05_1 = "G05.1";
        public const string AG_AICC = "0";
        public const string AG_AICC_MACHIN_CONDITION_SLCT = "1";
        public const string AG_SMOOTH_INTERPOLATION = "2";
        public const string AG_NANO_SMOOTHING_3AX = "3";
        public const string AG_NANO_SMOOTHING_5AX = "4";
        public const string AG_SMOOTH_TOLERANCE_P_3AX = "5";
        public const string AG_SMOOTH_TOLERANCE_P_5AX = "6";
        public const string G05_4 = "G05.4";
        public const string G08 = "G08";
        public const string AG_ADVANCED_PREVIEW = "0";
        public const string AG_AP_MACHIN_CONDITION_SLCT = "1";
        public const string G08_1 = "G08.1";
        public const string G09 = "G09";
        public const string G10 = "G10";
        public const string G10_8 = "G10.8";
        public const string AG_SMOOTH_TCP = "0";
        public const string AG_HIGH_SPEED_SMOOTH_TCP = "1";
        public const string AG_SMOOTH_TOLERANCE = "2";
        public const string AG_MACHINE_TYPE_SELECT = "3";
        public const string G11 = "G11";
        public const string G17 = "G17";
        public const string G18 = "G18";
        public const string G19 = "G19";
        public const string G20 = "G20";
        public const string G21 = "G21";
        public const string G27 = "G27";
        public const string G28 = "G28";
        public const string G28_2 = "G28.2";
        public const string G29 = "G29";
        public const string G30 = "G30";
        public const string G30_2 = "G30.2";
        public const string G31 = "G31";
        public const string G38 = "G38";
        public const string G39 = "G39";
        public const string G40 = "G40";
        public const string G41 = "G41";
        public const string G41_2 = "G41.2";
        public const string G41_3 = "G41.3";
        public const string G41_6 = "G41.6";
        public const string G42 = "G42";
        public const string G42_2 = "G42.2";
        public const string G42_6 = "G42.6";
        public const string G43 = "G43";
        public const string AG_Z_AXIS_COMP = "0";
        public const string AG_XYZ_AXES_COMP = "1";
        public const string AG_MULTI_AXES_COMP = "2";
        public const string G43_4 = "G43.4";
        public const string AG_TCP = "0";
        public const string AG_TCP_POSTURE = "1";
        public const string AG_TCP_HIGH_SPEED_SMOOTH_TCP = "2";
        public const string AG_TCP_SMOOTH_TCP = "3";
        public const string G43_5 = "G43.5";
        public const string G43_8 = "G43.8";
        public const string G43_9 = "G43.9";
        public const string G44 = "G44";
        public const string G49 = "G49";
        public const string G49_1 = "G49.1";
        public const string G52 = "G52";
        public const string G53 = "G53";
        public const string G53_1 = "G53.1";
        public const string G53_2 = "G53.2";
        public const string G53_6 = "G53.6";
        public const string G54 = "G54";
        public const string G54_1 = "G54.1";
        public const string G54_4 = "G54.4";
        public const string G55 = "G55";
        public const string G56 = "G56";
        public const string G57 = "G57";
        public const string G58 = "G58";
        public const string G59 = "G59";
        public const string G61 = "G61";
        public const string G63 = "G63";
        public const string G64 = "G64";
        public const string G65 = "G65";
        public const string G66 = "G66";
        public const string G66_1 = "G66.1";
        public const string G67 = "G67";
        public const string G68_2 = "G68.2";
        public const string G68_3 = "G68.3";
        public const string G68_4 = "G68.4";
        public const string G69 = "G69";
        public const string G70 = "G70";
        public const string G71 = "G71";
        public const string G73 = "G73";
        public const string G74 = "G74";
        public const string AG_TAPPING = "0";
        public const string AG_RIGID_TAPPING_M29 = "1";
        public const string AG_RIGID_TAPPING = "2";
        public const string AG_HIGH_SPPED_PECK_RIGID_TAPPING_M29 = "3";
        public const string AG_PECK_RIGID_TAPPING_M29 = "4";
        public const string AG_HIGH_SPPED_PECK_RIGID_TAPPING = "5";
        public const string AG_PECK_RIGID_TAPPING = "6";
        public const string G76 = "G76";
        public const string G80 = "G80";
        public const string G81 = "G81";
        public const string G82 = "G82";
        public const string G83 = "G83";
        public const string AG_PECK_DRILLING = "0";
        public const string AG_SMALL_HOLE_PECK_DRILLING = "1";
        public const string G84 = "G84";
        public const string G84_2 = "G84.2";
        public const string AG_HIGH_SPPED_PECK_RIGID_TAPPING_F15 = "0";
        public const string AG_PECK_RIGID_TAPPING_FS15 = "1";
        public const string G84_3 = "G84.3";
        public const string G85 = "G85";
        public const string G86 = "G86";
        public const string G87 = "G87";
        public const string G88 = "G88";
        public const string G89 = "G89";
        public const string G90 = "G90";
        public const string G91 = "G91";
        public const string G91_1 = "G91.1";
        public const string G92 = "G92";
        public const string G92_1 = "G92.1";
        public const string G94 = "G94";
        public const string G98 = "G98";
        public const string G99 = "G99";

        /// <summary>
        /// A cstmg_flg entry equal to "1" marks a custom G code row, which
        /// DataGrid_GCode_LoadingRow paints light yellow.
        /// </summary>
        public const string CSTMG_FLGON = "1";
        #endregion

        #region カテゴリ情報
        /// <summary>
        /// These names are both DataTable column names and DataGrid binding paths; a column bound
        /// to "Axis2", for example, shows the DataTable column named "Axis2", so a change to one
        /// side must be made on the other as well.
        /// </summary>
        private const string CATEGORIES = "Categories";
        private const string AXIS = "Axis";
        private const string GCODE = "GCode";
        private const string COMMENT = "Mean";

        /// <summary>
        /// Property names of the items behind the three spec grids; the AutoGeneratingColumn
        /// handlers recognise them to set fixed column widths.
        /// </summary>
        private const string HEADER1 = "Header1";
        private const string HEADER2 = "Header2";

        //表示categoryテーブル作成用
        private const int AXIS_NAME = 0;
        /// <summary>
        /// Row positions in the axis table, from 0 (axis name) through 9. The same numbers index
        /// Category_table for the row labels, pick the source array in the row-building switches,
        /// and are compared with the selected row index to find the rollover and absolute-rotation
        /// rows.
        /// </summary>
        private const int BASIC_AX = 1;
        private const int AXIS_TYPE = 2;
        private const int MIN_UNIT = 3;
        private const int LIMIT_POSI = 4;
        private const int LIMIT_NEGA = 5;
        private const int MAX_FDRATE = 6;
        private const int MAX_RAPID = 7;
        private const int ROLLOVER = 8;
        private const int ABS_ROT_DIR = 9;

        //テーブル名
        private const string DATAGRIDAXIS = "DataGridAxisInfo";      //軸情報用
        /// <summary>
        /// Names given to the DataTables; they are not used for lookups in this class.
        /// </summary>
        private const string DATAGRIDGCODE = "DataGridGCode";       //Gコード量情報

        /// <summary>
        /// The unit text that TabConJiku_SelectionChanged compares against unit_type and
        /// unit_mcn_type to choose inch labels; the comparison is exact, so "Inch" or "INCH" takes
        /// the metric labels.
        /// </summary>
        private const string INCH = "inch";
        private const string MM = "mm";
        #endregion

        //サンプルプログラムディレクトリ
        public const string SAMPLE_NC_PROGRAM = @"\SampleCNCProgram";

        /// <summary>
        /// Static, process-wide store of the loaded specification, all as strings. One-dimensional
        /// arrays are indexed by path (the tab index), and two-dimensional arrays by [path, axis]
        /// or [path, G code index]. Every array has 100 slots per dimension, so a path, axis or G
        /// code index of 100 or more throws IndexOutOfRangeException. Counts are kept as text and
        /// turned into numbers with int.Parse where they are used.
        /// </summary>
        public class Display_Data
        {
            public static string model_name;
            public static string model_symbol;
            public static string series_name;
            public static string edition;
            public static string path_num;              // 本スペックを持つ加工経路数      
            /// <summary>
            /// Per-path values; index 0 is the first path tab. axis_num and total_g_num set how
            /// many columns and rows the grids build for that path, so a null or non-numeric entry
            /// makes int.Parse throw when its tab is shown.
            /// </summary>
            public static string[] axis_num = new string[100];             // 本スペックを持つ加工経路の軸数
            public static string[] unit_mcn_type = new string[100];        // 本スペックを持つ加工経路の機械加工部単位系
            public static string[] mchn_type = new string[100];            // 本スペックを持つ加工経路の機械タイプ
            public static string[] mchn_axis_num = new string[100];        // 本スペックを持つ加工経路の制御軸数
            public static string[] sp_num = new string[100];               // 本スペックを持つ加工経路のスピンドル数
            public static string[] basic_plain = new string[100];          // 本スペックを持つ加工経路の加工経路座標の基本平面
            public static string[] unit_type = new string[100];            // 本スペックを持つ加工経路の加工制御部単位系
            public static string[] mchn_5ax_type = new string[100];        // 本スペックを持つ加工経路の5軸加工制御タイプ
            public static string[] prg_coordinate = new string[100];       // 本スペックを持つ加工経路のプログラミング座標系
            public static string[] sp_direction = new string[100];         // 本スペックを持つ加工経路のスピンドル方向

            // 軸仕様情報
            public static string[,] axis_type = new string[100, 100];   // 本スペックを持つ加工経路の軸種別
            /// <summary>
            /// Like axis_type above, these axis arrays are indexed [path, axis], where the axis
            /// index is the DataTable column "Axis" + index; an axis grid column index minus one
            /// gives this axis index.
            /// </summary>
            public static string[,] abs_rot_dir = new string[100, 100];  // 本スペックを持つ加工経路の回転軸絶対値認識向き
            public static string[,] rollover = new string[100, 100];     // 本スペックを持つ加工経路の回転軸最大値
            public static string[,] min_unit = new string[100, 100];     // 本スペックを持つ加工経路の各軸の指令分解能
            public static string[,] limit_posi = new string[100, 100];   // 本スペックを持つ加工経路の各軸のマシンリミット
            public static string[,] limit_nega = new string[100, 100];
            public static string[,] max_rapid = new string[100, 100];    // 本スペックを持つ加工経路の各軸の早送り最大速度
            public static string[,] max_fdrate = new string[100, 100];
            public static string[,] axis_name = new string[100, 100];        // 本スペックを持つ加工経路の軸の名称
            public static string[,] basic_ax = new string[100, 100];         // 本スペックを持つ加工経路の軸の割り当て情報

            // Gコード情報
            public static string[] total_g_num = new string[100];      // 本スペックを持つ加工経路のGコード数
            /// <summary>
            /// G code arrays indexed [path, row in load order]. Grid rows are mapped back to this
            /// order, mirrored when the G code grid is sorted descending, before these are read.
            /// </summary>
            public static string[,] g_number = new string[100, 100];      // 本スペックを持つ加工経路のGコード
            public static string[,] motion_type = new string[100, 100];   // 本スペックを持つ加工経路のGコードの送り方式
            /// <summary>
            /// A value equal to CSTMG_FLGON marks a custom G code; DataGrid_GCode_LoadingRow calls
            /// Equals on the entry, so each loaded row of the selected path needs a non-null flag.
            /// </summary>
            public static string[,] cstmg_flg = new string[100, 100];     // 本スペックを持つ加工経路のカスタムGコードフラグ
            /// <summary>
            /// Row labels of the axis table in AXIS_NAME..ABS_ROT_DIR order, read from resources in
            /// the culture active when the statics are initialised. TabConJiku_SelectionChanged
            /// rewrites entries with the current culture and with inch or metric variants, and
            /// these shared values are what InitTables_AxisInfo later shows.
            /// </summary>
            public static string[] Category_table = new string[] {
                Properties.Resources.String198, 
                Properties.Resources.String199, 
                Properties.Resources.String200, 
                Properties.Resources.String201, 
                Properties.Resources.String203, 
                Properties.Resources.String205, 
                Properties.Resources.String209, 
                Properties.Resources.String207,
                Properties.Resources.String211, 
                Properties.Resources.String212
            };
        }

        /// <summary>
        /// A second store with the same layout as Display_Data, minus the category labels. In this
        /// class it is seeded alongside Display_Data at startup, and its motion_type is what the G
        /// code selection handler compares with the AG_ variant codes.
        /// </summary>
        public class Display_Data_Copy
        {
            public static string model_name;
            public static string model_symbol;
            public static string series_name;
            public static string edition;
            public static string path_num;              // 本スペックを持つ加工経路数      
            public static string[] axis_num = new string[100];             // 本スペックを持つ加工経路の軸数
            public static string[] unit_mcn_type = new string[100];        // 本スペックを持つ加工経路の機械加工部単位系
            public static string[] mchn_type = new string[100];            // 本スペックを持つ加工経路の機械タイプ
            public static string[] mchn_axis_num = new string[100];        // 本スペックを持つ加工経路の制御軸数
            public static string[] sp_num = new string[100];               // 本スペックを持つ加工経路のスピンドル数
            public static string[] basic_plain = new string[100];          // 本スペックを持つ加工経路の加工経路座標の基本平面
            public static string[] unit_type = new string[100];            // 本スペックを持つ加工経路の加工制御部単位系
            public static string[] mchn_5ax_type = new string[100];        // 本スペックを持つ加工経路の5軸加工制御タイプ
            public static string[] prg_coordinate = new string[100];       // 本スペックを持つ加工経路のプログラミング座標系
            public static string[] sp_direction = new string[100];         // 本スペックを持つ加工経路のスピンドル方向

            // 軸仕様情報
            public static string[,] axis_type = new string[100, 100];   // 本スペックを持つ加工経路の軸種別
            public static string[,] abs_rot_dir = new string[100, 100];  // 本スペックを持つ加工経路の回転軸絶対値認識向き
            public static string[,] rollover = new string[100, 100];     // 本スペックを持つ加工経路の回転軸最大値
            public static string[,] min_unit = new string[100, 100];     // 本スペックを持つ加工経路の各軸の指令分解能
            public static string[,] limit_posi = new string[100, 100];   // 本スペックを持つ加工経路の各軸のマシンリミット
            public static string[,] limit_nega = new string[100, 100];
            public static string[,] max_rapid = new string[100, 100];    // 本スペックを持つ加工経路の各軸の早送り最大速度
            public static string[,] max_fdrate = new string[100, 100];
            public static string[,] axis_name = new string[100, 100];        // 本スペックを持つ加工経路の軸の名称
            public static string[,] basic_ax = new string[100, 100];         // 本スペックを持つ加工経路の軸の割り当て情報

            // Gコード情報
            public static string[] total_g_num = new string[100];      // 本スペックを持つ加工経路のGコード数
            public static string[,] g_number = new string[100, 100];      // 本スペックを持つ加工経路のGコード
            public static string[,] motion_type = new string[100, 100];   // 本スペックを持つ加工経路のGコードの送り方式
            public static string[,] cstmg_flg = new string[100, 100];     // 本スペックを持つ加工経路のカスタムGコードフラグ
        }



        /// <summary>
        /// Application-wide flags shared through statics, so other windows and static helpers can
        /// read the language without a reference to this window.
        /// </summary>
        public class DataStore
        {
            /// <summary>
            /// 選択された言語を示す変数
            /// </summary>
            public static int Select_Language;
            /// <summary>
            /// Gates the Output menu item and the output shortcut; Open_File_Window and the Read
            /// shortcut only ever set Output.IsEnabled to true from it.
            /// </summary>
            public static Boolean DataExist = false;    // ファイルを読み込んだらTrueに変更 
            /// <summary>
            /// true means the G code grid is currently sorted descending; false covers both
            /// unsorted and ascending, which are both treated as load order when mapping rows back
            /// to array indices.
            /// </summary>
            public static Boolean sortDir = false;     // true: 降順 false: 昇順                                                                       
        }

        /// <summary>
        /// A minimal holder with one string property.
        /// </summary>
        public class FormatData
        {
            public string formatdata { get; set; }
        }

        #region コンストラクタ
        /// <summary>
        /// The order of calls matters. Check_Existence must create Setting.ini before
        /// Initialize_Setting opens it, and the language must be known before Set_Culture.
        /// InitializeComponent must run before any method that touches named controls, because it
        /// assigns those fields. Display data must be seeded before tabs and tables are built from
        /// it.
        /// </summary>
        public MainWindow()
        {
            // Shows the agreement dialog on first run and ensures Setting.ini exists; without the
            // file, the StreamReader in Initialize_Setting would throw FileNotFoundException.
            Check_Existence();

            // Fills DataStore.Select_Language from the settings file or, when the file is empty,
            // from the OS UI culture.
            Initialize_Setting();
            // Switches Properties.Resources to the chosen culture so that resource strings read
            // from here on are in that language.
            Set_Culture();
            // Builds the XAML tree and assigns the named element fields used by every following
            // call.
            InitializeComponent();
            // Seeds path 0 with one axis and one G code so the table builders have numbers to
            // parse before any file is loaded.
            InitalizeDisplayData();
            // Creates one tab per path in each of the three tab controls; with the seeded path
            // count of "1" this adds a single tab each.
            Add_TabItem();
            ControllerDataGrid.DataContext = new ControlList();
            BasicSpecDataGrid.DataContext = new BasicSpecList();
            ProgCoordSysDataGrid.DataContext = new FiveAxisList();
            // Builds the initial axis and G code tables for path 0. The G code grid starts with no
            // columns here, which InitTables_GCode relies on, because it adds columns without
            // clearing them first.
            InitTables_AxisInfo();
            InitTables_GCode();
            FormatData date = new FormatData();
            date.formatdata = Properties.Resources.String622;
            Supplemental_dsp.DataContext = "";
            // Brings the check marks on the language menu items in line with the language read at
            // startup.
            Language_Setting(); 
        }
        #endregion

        /// <summary>
        /// 表示データを初期化
        /// </summary>
        private void InitalizeDisplayData()
        {
            // Only index 0 of each array, or [0,0] for the two-dimensional ones, is set: counts of
            // 1 for paths, axes and G codes, and empty strings for the texts, so the first path
            // has one displayable empty axis column and one empty G code row. Without the custom
            // flag entry, DataGrid_GCode_LoadingRow would call Equals on null for that row.
            Display_Data.path_num = PATH_NUM_INIT.ToString();
            Display_Data.axis_num[0] = AXIS_NUM_INIT.ToString();
            Display_Data.total_g_num[0] = GCODE_NUM_INIT.ToString();
            Display_Data.cstmg_flg[0, 0] = CUSTM_FLG_INIT.ToString();

            // The copy gets the same starting counts and flag; its text fields are not blanked
            // here.
            Display_Data_Copy.path_num = PATH_NUM_INIT.ToString();
            Display_Data_Copy.axis_num[0] = AXIS_NUM_INIT.ToString();
            Display_Data_Copy.total_g_num[0] = GCODE_NUM_INIT.ToString();
            Display_Data_Copy.cstmg_flg[0, 0] = CUSTM_FLG_INIT.ToString();

            // Empty strings rather than nulls, so the null guards in the selection handlers pass
            // and comparisons fall to their "no match" branches, which clear the supplemental
            // text.
            Display_Data.model_name = "";
            Display_Data.model_symbol = "";
            Display_Data.series_name = "";
            Display_Data.edition = "";
            Display_Data.unit_mcn_type[0] = "";
            Display_Data.mchn_type[0] = "";
            Display_Data.mchn_axis_num[0] = "";
            Display_Data.sp_num[0] = "";
            Display_Data.basic_plain[0] = "";
            Display_Data.unit_type[0] = "";
            Display_Data.mchn_5ax_type[0] = "";
            Display_Data.prg_coordinate[0] = "";
            Display_Data.sp_direction[0] = "";

            Display_Data.axis_type[0, 0] = "";
            Display_Data.abs_rot_dir[0, 0] = "";
            Display_Data.rollover[0, 0] = "";
            Display_Data.min_unit[0, 0] = "";
            Display_Data.limit_posi[0, 0] = "";
            Display_Data.limit_nega[0, 0] = "";
            Display_Data.max_rapid[0, 0] = "";
            Display_Data.max_fdrate[0, 0] = "";
            Display_Data.axis_name[0, 0] = "";
            Display_Data.basic_ax[0, 0] = "";

            Display_Data.g_number[0, 0] = "";
            Display_Data.motion_type[0, 0] = "";
        }

        /// <summary>
        /// DataGridAxisInfoを初期化します
        /// </summary>
        private void InitTables_AxisInfo()
        {
            // Columns are defined by hand, one label column plus one per axis, and the existing
            // ones are removed first because each call adds a full set. The horizontal scroll bar
            // stays visible because the axis count sets the table width.
            DataGrid_AxisInfo.Columns.Clear();
            DataGrid_AxisInfo.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
            DataGrid_AxisInfo.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            // Widths depend on language: English uses 304 for the label column and 100 per axis,
            // Japanese uses 230 and 80, presumably to fit the longer or shorter resource texts.
            if (DataStore.Select_Language == LANG_ENG)
            {
                DataGrid_AxisInfo.Columns.Add(//1行目
                new System.Windows.Controls.DataGridTextColumn()
                {
                    Header = CATEGORIES,
                    IsReadOnly = false,
                    FontSize = 12,
                    Width = 304,
                    Binding = new System.Windows.Data.Binding(CATEGORIES)
                });

            }
            else
            {
                DataGrid_AxisInfo.Columns.Add(//1行目
                new System.Windows.Controls.DataGridTextColumn()
                {
                    Header = CATEGORIES,
                    IsReadOnly = false,
                    FontSize = 12,
                    Width = 230,
                    Binding = new System.Windows.Data.Binding(CATEGORIES)
                });
            }


            // nullならば抜ける
            if (Display_Data.axis_num[0] == null)
            {
                // With no axis count for path 0, only the label column is added, and the grid
                // keeps whatever DataContext it already had.
                return;
            }

            // 表示用軸数でカラムを作る
            int num_axis = int.Parse(Display_Data.axis_num[0]);
            // Axis count comes from path 0 only; for "3" this adds columns Axis0, Axis1 and Axis2
            // bound to the DataTable columns of the same names.
            for (int j = 0; j < num_axis; j++)
            {
                if (DataStore.Select_Language == LANG_ENG)
                {
                    DataGrid_AxisInfo.Columns.Add(
                    new System.Windows.Controls.DataGridTextColumn()
                    {
                        Header = AXIS + j.ToString(),
                        IsReadOnly = false,
                        FontSize = 12,
                        Width = 100,
                        Binding = new System.Windows.Data.Binding(AXIS + j.ToString())
                    });
                }
                else
                {
                    DataGrid_AxisInfo.Columns.Add(
                    new System.Windows.Controls.DataGridTextColumn()
                    {
                        Header = AXIS + j.ToString(),
                        IsReadOnly = false,
                        FontSize = 12,
                        Width = 80,
                        Binding = new System.Windows.Data.Binding(AXIS + j.ToString())
                    });
                }
            }

            // The DataTable mirrors the grid columns exactly: a Categories column followed by
            // Axis0..AxisN-1, all strings, so the bindings set above resolve.
            m_dt = new System.Data.DataTable(DATAGRIDAXIS);
            // 行名称
            m_dt.Columns.Add(new System.Data.DataColumn(CATEGORIES, typeof(string)));

            // 軸数生成              
            for (int j = 0; j < num_axis; j++)
            {
                m_dt.Columns.Add(new System.Data.DataColumn(AXIS + j.ToString(), typeof(string)));
            }

            //表示するカテゴリー数
            for (int i = 0; i < 10; i++)
            {
                // Ten rows, one per category index 0..9. Each takes its label from Category_table
                // and fills the axis cells from the array chosen by the switch; for example, row 4
                // (LIMIT_POSI) with three axes reads limit_posi[0,0], [0,1] and [0,2].
                System.Data.DataRow dr = m_dt.NewRow();
                dr[CATEGORIES] = Display_Data.Category_table[i];

                //要素を追加する（軸数）
                for (int j = 0; j < num_axis; j++)
                {
                    // The row index alone picks the source array; every case reads path 0 and the
                    // current axis j, and the default case leaves the cells null.
                    switch (i)
                    {
                        //軸の名称
                        case AXIS_NAME:
                            dr[AXIS + j.ToString()] = Display_Data.axis_name[0, j];
                            break;
                        //基本座標割当
                        case BASIC_AX:
                            dr[AXIS + j.ToString()] = Display_Data.basic_ax[0, j];
                            break;
                        //軸種別
                        case AXIS_TYPE:
                            dr[AXIS + j.ToString()] = Display_Data.axis_type[0, j];
                            break;
                        //指令単位
                        case MIN_UNIT:
                            dr[AXIS + j.ToString()] = Display_Data.min_unit[0, j];
                            break;
                        //X+側マシンリミット
                        case LIMIT_POSI:
                            dr[AXIS + j.ToString()] = Display_Data.limit_posi[0, j];
                            break;
                        //X-側マシンリミット
                        case LIMIT_NEGA:
                            dr[AXIS + j.ToString()] = Display_Data.limit_nega[0, j];
                            break;
                        //最高送り速度
                        case MAX_FDRATE:
                            dr[AXIS + j.ToString()] = Display_Data.max_fdrate[0, j];
                            break;
                        //最高早送り速度
                        case MAX_RAPID:
                            dr[AXIS + j.ToString()] = Display_Data.max_rapid[0, j];
                            break;
                        //ロールオーバー
                        case ROLLOVER:
                            dr[AXIS + j.ToString()] = Display_Data.rollover[0, j];
                            break;
                        //回転軸の絶対値認識向き
                        case ABS_ROT_DIR:
                            dr[AXIS + j.ToString()] = Display_Data.abs_rot_dir[0, j];
                            break;
                        default:
                            break;
                    }
                }

                m_dt.Rows.Add(dr);
            }

            // Handing over the finished table replaces the grid's data in one step.
            DataGrid_AxisInfo.DataContext = m_dt;
        }

        /// <summary>
        /// DataGridAxisInfoを指定軸数で初期化します
        /// </summary>
        private void InitTables_AxisInfo2(int loop_counter_axis_num)
        {
            // Same construction as InitTables_AxisInfo, but the axis count comes from the argument
            // instead of path 0; the null guard still checks path 0's count. The table built here
            // always holds path 0 data, and TabConJiku_SelectionChanged rebinds the grid to its
            // own path-specific table right after calling this.
            DataGrid_AxisInfo.Columns.Clear();
            DataGrid_AxisInfo.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
            DataGrid_AxisInfo.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            if (DataStore.Select_Language == LANG_ENG)
            {
                DataGrid_AxisInfo.Columns.Add(//1行目
                new System.Windows.Controls.DataGridTextColumn()
                {
                    Header = CATEGORIES,
                    IsReadOnly = false,
                    FontSize = 12,
                    Width = 304,
                    Binding = new System.Windows.Data.Binding(CATEGORIES)
                });

            }
            else
            {
                DataGrid_AxisInfo.Columns.Add(//1行目
                new System.Windows.Controls.DataGridTextColumn()
                {
                    Header = CATEGORIES,
                    IsReadOnly = false,
                    FontSize = 12,
                    Width = 230,
                    Binding = new System.Windows.Data.Binding(CATEGORIES)
                });
            }


            // nullならば抜ける
            if (Display_Data.axis_num[0] == null)
            {
                // Returns after adding only the label column when path 0 has no axis count, even
                // if the argument is positive.
                return;
            }

            // 表示用軸数でカラムを作る
            for (int j = 0; j < loop_counter_axis_num; j++)
            {
                if (DataStore.Select_Language == LANG_ENG)
                {
                    DataGrid_AxisInfo.Columns.Add(
                    new System.Windows.Controls.DataGridTextColumn()
                    {
                        Header = AXIS + j.ToString(),
                        IsReadOnly = false,
                        FontSize = 12,
                        Width = 100,
                        Binding = new System.Windows.Data.Binding(AXIS + j.ToString())
                    });
                }
                else
                {
                    DataGrid_AxisInfo.Columns.Add(
                    new System.Windows.Controls.DataGridTextColumn()
                    {
                        Header = AXIS + j.ToString(),
                        IsReadOnly = false,
                        FontSize = 12,
                        Width = 80,
                        Binding = new System.Windows.Data.Binding(AXIS + j.ToString())
                    });
                }
            }

            // Columns Axis0..Axis(n-1) for n equal to the argument keep the DataTable in step with
            // the grid columns just added.
            m_dt = new System.Data.DataTable(DATAGRIDAXIS);
            // 行名称
            m_dt.Columns.Add(new System.Data.DataColumn(CATEGORIES, typeof(string)));

            // 軸数生成              
            for (int j = 0; j < loop_counter_axis_num; j++)
            {
                m_dt.Columns.Add(new System.Data.DataColumn(AXIS + j.ToString(), typeof(string)));
            }

            //表示するカテゴリー数
            for (int i = 0; i < 10; i++)
            {
                System.Data.DataRow dr = m_dt.NewRow();
                dr[CATEGORIES] = Display_Data.Category_table[i];

                //要素を追加する（軸数）
                for (int j = 0; j < loop_counter_axis_num; j++)
                {
                    switch (i)
                    {
                        //軸の名称
                        case AXIS_NAME:
                            dr[AXIS + j.ToString()] = Display_Data.axis_name[0, j];
                            break;
                        //基本座標割当
                        case BASIC_AX:
                            dr[AXIS + j.ToString()] = Display_Data.basic_ax[0, j];
                            break;
                        //軸種別
                        case AXIS_TYPE:
                            dr[AXIS + j.ToString()] = Display_Data.axis_type[0, j];
                            break;
                        //指令単位
                        case MIN_UNIT:
                            dr[AXIS + j.ToString()] = Display_Data.min_unit[0, j];
                            break;
                        //X+側マシンリミット
                        case LIMIT_POSI:
                            dr[AXIS + j.ToString()] = Display_Data.limit_posi[0, j];
                            break;
                        //X-側マシンリミット
                        case LIMIT_NEGA:
                            dr[AXIS + j.ToString()] = Display_Data.limit_nega[0, j];
                            break;
                        //最高送り速度
                        case MAX_FDRATE:
                            dr[AXIS + j.ToString()] = Display_Data.max_fdrate[0, j];
                            break;
                        //最高早送り速度
                        case MAX_RAPID:
                            dr[AXIS + j.ToString()] = Display_Data.max_rapid[0, j];
                            break;
                        //ロールオーバー
                        case ROLLOVER:
                            dr[AXIS + j.ToString()] = Display_Data.rollover[0, j];
                            break;
                        //回転軸の絶対値認識向き
                        case ABS_ROT_DIR:
                            dr[AXIS + j.ToString()] = Display_Data.abs_rot_dir[0, j];
                            break;
                        default:
                            break;
                    }
                }

                m_dt.Rows.Add(dr);
            }
            // Binds the path-0 table; a caller that wants another path must rebind afterwards.
            DataGrid_AxisInfo.DataContext = m_dt;
        }



        /// <summary>
        /// DataGridGcodeを初期化します
        /// </summary>
        private void InitTables_GCode()
        {
            // Two fixed columns: the G code, and its text bound to the "Mean" column. Vertical
            // scrolling only, since the row count follows the number of G codes while the width is
            // fixed at 68 + 682.
            DataGrid_GCode.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            DataGrid_GCode.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;

            //本体用
            DataGrid_GCode.Columns.Add(
            new System.Windows.Controls.DataGridTextColumn()
            {
                Header = Properties.Resources.String218,
                IsReadOnly = false,
                FontSize = 12,
                Width = 68,
                Binding = new System.Windows.Data.Binding(GCODE)
            });
            // Sorting is disabled on the text column, so only the G code column can trigger
            // DataGrid_GCode_Sorting and change DataStore.sortDir.
            DataGrid_GCode.Columns.Add(
            new System.Windows.Controls.DataGridTextColumn()
            {
                Header = Properties.Resources.String219,
                IsReadOnly = false,
                FontSize = 12,
                Width = 682,
                Binding = new System.Windows.Data.Binding(COMMENT),
                CanUserSort = false
            });
            // The table is created before the null check, so m_dt is replaced even when the method
            // returns early, while the grid keeps its previous DataContext.
            m_dt = new System.Data.DataTable(DATAGRIDGCODE);
            m_dt.Columns.Add(new System.Data.DataColumn(GCODE, typeof(string)));
            m_dt.Columns.Add(new System.Data.DataColumn(COMMENT, typeof(string)));

            // nullならば抜ける
            if (Display_Data.total_g_num[0] == null)
            {
                // Without a G code count for path 0 no rows are built and nothing is bound.
                return;
            }

            // Gコード数
            int totalGnum = int.Parse(Display_Data.total_g_num[0]);
            // One row per G code of path 0, in load order; this order is what the sort mapping and
            // the custom-flag colouring assume for an unsorted grid.
            for (int j = 0; j < totalGnum; j++)
            {
                System.Data.DataRow dr = m_dt.NewRow();
                dr[GCODE] = Display_Data.g_number[0, j];
                dr[COMMENT] = Display_Data.motion_type[0, j];
                m_dt.Rows.Add(dr);
            }

            // Rebinding reloads the rows, which raises LoadingRow for each visible row and
            // recolours it.
            DataGrid_GCode.DataContext = m_dt;
        }

        /// <summary>
        /// 言語設定に従ってリソースのカルチャを設定する
        /// </summary>
        private void Set_Culture()
        {
            // Maps the stored language number to a resource culture; any value other than 0 or 1,
            // for example from an edited settings file, falls back to English.
            if (DataStore.Select_Language == LANG_ENG)
            {
                Properties.Resources.Culture = CultureInfo.GetCultureInfo(CULT_ENG);
            }
            else if (LANG_JPN == DataStore.Select_Language)
            {
                Properties.Resources.Culture = CultureInfo.GetCultureInfo(CULT_JPN);
            }
            else
            {
                Properties.Resources.Culture = CultureInfo.GetCultureInfo(CULT_ENG);
            }
        }

        /// <summary>
        /// アグリーメントダイアログモジュール起動
        /// </summary>
        private void Check_Existence()
        {
            // The agreement dialog is modal and blocks construction until it closes; the settings
            // file is created afterwards, so the dialog appears only while Setting.ini is absent.
            if (System.IO.File.Exists(SETTING_FILE) == false)
            {
                AgreementWindow agreementWindow = new AgreementWindow();
                agreementWindow.ShowDialog();
                // Creates or truncates an empty file. Empty content is what makes
                // Initialize_Setting choose the language from the OS and write the first real
                // setting.
                StreamWriter file_w = new StreamWriter(SETTING_FILE);
                file_w.Close();
            }
        }

        /// <summary>
        /// 設定ファイルから言語設定を読み込む
        /// </summary>
        private void Initialize_Setting()
        {
            // Reads the whole settings file as one string; the file is expected to exist, which
            // Check_Existence ensures.
            StreamReader file = new StreamReader(SETTING_FILE);
            String tmp = file.ReadToEnd();
            file.Close();

            // Only an exactly empty file takes this branch; a file holding just a line break goes
            // to the Substring branch.
            if ("" == tmp)
            {
                // "ja-JP" selects Japanese; every other UI culture, including "en-US", ends as
                // English.
                switch (CultureInfo.CurrentUICulture.Name)
                {
                    case CULT_JPN:
                        DataStore.Select_Language = LANG_JPN;
                        break;
                    case CULT_ENG:
                        DataStore.Select_Language = LANG_ENG;
                        break;
                    default:
                        DataStore.Select_Language = LANG_ENG;
                        break;
                }
                // Overwrites the file, with append false, with one line such as
                // "Select_Language=1", so the next start takes the parse branch.
                StreamWriter file_w = new StreamWriter(SETTING_FILE, false);
                file_w.WriteLine("Select_Language=" + MainWindow.DataStore.Select_Language);
                file_w.Close();
            }
            else
            {
                // "Select_Language=" is 16 characters, so the text after it is parsed; for
                // "Select_Language=1\r\n" the remainder "1\r\n" parses to 1 because int.Parse
                // allows trailing white space. Content shorter than 16 characters throws
                // ArgumentOutOfRangeException, and any other non-numeric remainder throws
                // FormatException.
                tmp = tmp.Substring(16);//"Select_Language="を抜かして読み込む
                DataStore.Select_Language = int.Parse(tmp);
            }
        }
        #region メニューバー

        private void Open_File_Window(object sender, RoutedEventArgs e)
        {
            // FileSelectWindow is modal; once it closes, everything is rebuilt from Display_Data
            // whether or not new data was loaded.
            FileSelectWindow FileSelect;
            FileSelect = new FileSelectWindow();
            FileSelect.ShowDialog();

            // Tabs are cleared before Add_TabItem, which only appends; without this, each load
            // would add another set of path tabs after the old ones.
            TabConKikai.Items.Clear();
            TabConJiku.Items.Clear();
            TabConGcode.Items.Clear();
            Add_TabItem();
            ControllerDataGrid.DataContext = new ControlList();
            BasicSpecDataGrid.DataContext = new BasicSpecList();
            ProgCoordSysDataGrid.DataContext = new FiveAxisList();
            // InitTables_GCode adds its two columns without removing existing ones, so they are
            // cleared here to avoid a second pair.
            DataGrid_AxisInfo.Columns.Clear();
            DataGrid_GCode.Columns.Clear();
            InitTables_AxisInfo();
            InitTables_GCode();

            // ファイル読み込みに成功していれば出力メニューを有効にする
            if (DataStore.DataExist == true)
            {
                // The Output item is only ever enabled here, never disabled, so after one
                // successful load it stays available.
                this.Output.IsEnabled = true;
            }
        }

        private void Output_File_Window(object sender, RoutedEventArgs e)
        {
            // The current language is passed so the output dialog can match the UI language.
            FileOutput FileOutputWindow = new FileOutput();
            FileOutputWindow.FileOutputDialog(MainWindow.DataStore.Select_Language);
        }

        /// <Date>2012/07/23</Date>
        /// <summary>
        /// バージョン情報ダイアログ起動
        /// </summary>
        /// <param name="sender">送信</param>
        /// <param name="e">イベントデータ</param>
        private void Open_Version_Window(object sender, RoutedEventArgs e)
        {
            // Shows the version dialog modally.
            VersionWindow ver = new VersionWindow();
            ver.ShowDialog();
        }

        private void Select_HelpMenu_SampleNcProgram(object sender, RoutedEventArgs e)
        {
            // Shares one implementation with the sample link and its shortcut.
            Open_SampleProgramDirectory();
        }
        #endregion

        #region タブ＆ツールバー
        /// <summary>
        /// タブ＆ツールバー
        /// </summary>
        private void TabControl_SelectChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores selection changes raised before TabItem_Gcode is assigned, such as those
            // fired while the XAML is still loading. Each branch sets the full visibility of every
            // pane, so the result does not depend on which tab was shown before.
            if (null != TabItem_Gcode)
            {
                // The machine spec tab shows the three spec grids and their captions; the axis and
                // G code grids and their path tab controls are hidden. The supplemental text is
                // cleared on every tab switch.
                if (TabItem_MechSpec.IsSelected)
                {
                    Note.Visibility = Visibility.Hidden;
                    Format.Visibility = Visibility.Visible;
                    Format.Text = Properties.Resources.String196;
                    Supplemental_dsp.Visibility = Visibility.Visible;
                    Supplemental_dsp.Text = "";
                    Controller.Visibility = Visibility.Visible;
                    BasicSpec.Visibility = Visibility.Visible;
                    ProgCoordSys.Visibility = Visibility.Visible;
                    ControllerDataGrid.Visibility = Visibility.Visible;
                    BasicSpecDataGrid.Visibility = Visibility.Visible;
                    ProgCoordSysDataGrid.Visibility = Visibility.Visible;
                    DataGrid_AxisInfo.Visibility = Visibility.Hidden;
                    DataGrid_GCode.Visibility = Visibility.Hidden;
                    TabConKikai.Visibility = Visibility.Visible;
                    TabConJiku.Visibility = Visibility.Hidden;
                    TabConGcode.Visibility = Visibility.Hidden;
                    Link_SampleNcProgram.Visibility = Visibility.Hidden;
                }
                else if (TabItem_AxisConf.IsSelected)
                {
                    // The axis tab shows only the axis grid and its path tabs, with the same
                    // format text as the spec tab.
                    Note.Visibility = Visibility.Hidden;
                    Format.Visibility = Visibility.Visible;
                    Format.Text = Properties.Resources.String196;
                    Supplemental_dsp.Visibility = Visibility.Visible;
                    Supplemental_dsp.Text = "";
                    Controller.Visibility = Visibility.Hidden;
                    BasicSpec.Visibility = Visibility.Hidden;
                    ProgCoordSys.Visibility = Visibility.Hidden;
                    ControllerDataGrid.Visibility = Visibility.Hidden;
                    BasicSpecDataGrid.Visibility = Visibility.Hidden;
                    ProgCoordSysDataGrid.Visibility = Visibility.Hidden;
                    DataGrid_AxisInfo.Visibility = Visibility.Visible;
                    DataGrid_GCode.Visibility = Visibility.Hidden;
                    TabConKikai.Visibility = Visibility.Hidden;
                    TabConJiku.Visibility = Visibility.Visible;
                    TabConGcode.Visibility = Visibility.Hidden;
                    Link_SampleNcProgram.Visibility = Visibility.Hidden;
                }
                else if (TabItem_Gcode.IsSelected)
                {
                    // Only the G code tab shows the Note text and the sample program link, and it
                    // uses its own format text.
                    Note.Visibility = Visibility.Visible;
                    Format.Visibility = Visibility.Visible;
                    Format.Text = Properties.Resources.String215;
                    Supplemental_dsp.Visibility = Visibility.Visible;
                    Supplemental_dsp.Text = "";
                    Controller.Visibility = Visibility.Hidden;
                    BasicSpec.Visibility = Visibility.Hidden;
                    ProgCoordSys.Visibility = Visibility.Hidden;
                    ControllerDataGrid.Visibility = Visibility.Hidden;
                    BasicSpecDataGrid.Visibility = Visibility.Hidden;
                    ProgCoordSysDataGrid.Visibility = Visibility.Hidden;
                    DataGrid_AxisInfo.Visibility = Visibility.Hidden;
                    DataGrid_GCode.Visibility = Visibility.Visible;
                    TabConKikai.Visibility = Visibility.Hidden;
                    TabConJiku.Visibility = Visibility.Hidden;
                    TabConGcode.Visibility = Visibility.Visible;
                    Link_SampleNcProgram.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Gコード情報表示欄からGコードの選択
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void DataGridGCode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Nothing is selected while the grid is reloading or after a selection is cleared, so
            // the handler returns and leaves the text as it was.
            if (DataGrid_GCode.SelectedItem == null)
            {
                return;
            }

            // This index is the visible row position, which differs from the array index when the
            // grid is sorted descending.
            int row = DataGrid_GCode.Items.IndexOf(DataGrid_GCode.SelectedItem);
            int select_tab = TabConGcode.SelectedIndex;
            // The G code count of the selected path is needed to mirror the row index; a
            // non-numeric or null count throws here.
            int num_gcode = int.Parse(Display_Data.total_g_num[select_tab]);

            // This null check uses the visible index before mirroring, so it guards the slot at
            // the on-screen position, not necessarily the one read below.
            if (Display_Data.g_number[select_tab, row] == null)
            {
                return;
            }

            // ソートしてたら
            if (DataStore.sortDir == true)
            {
                // A descending sort is treated as the exact reverse of load order: with 12 G
                // codes, visible row 0 maps to index 11 and visible row 11 maps to index 0.
                row = num_gcode - row - 1;
            }

            // Fixed codes show one resource text each. Codes with AG_ variants compare
            // Display_Data_Copy.motion_type at the same [path, row] with the variant constants,
            // and an unmatched variant clears the text.
            switch (Display_Data.g_number[select_tab, row])
            {
                case G00:
                    // G00 has two variants, "0" and "1", each with its own explanation.
                    if (AG_NON_LINER == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String493;
                    }
                    else if (AG_LINER == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String494;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G01:
                    Supplemental_dsp.Text = Properties.Resources.String495;
                    break;
                case G02:
                    Supplemental_dsp.Text = Properties.Resources.String496;
                    break;
                case G03:
                    Supplemental_dsp.Text = Properties.Resources.String497;
                    break;
                case G04:
                    Supplemental_dsp.Text = Properties.Resources.String498;
                    break;
                case G04_1:
                    Supplemental_dsp.Text = Properties.Resources.String499;
                    break;
                case G05:
                    if (AG_AICC_HIGH_PRECISION == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String500;
                    }
                    else if (AG_AICC_HIGH_PRECISION_MCS == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String501;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G05_1:
                    // G05.1 has seven variants, "0" through "6", and each maps to its own resource
                    // string.
                    if (AG_AICC == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String502;
                    }
                    else if (AG_AICC_MACHIN_CONDITION_SLCT == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String503;
                    }
                    else if (AG_SMOOTH_INTERPOLATION == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String504;
                    }
                    else if (AG_NANO_SMOOTHING_3AX == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String505;
                    }
                    else if (AG_NANO_SMOOTHING_5AX == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String506;
                    }
                    else if (AG_SMOOTH_TOLERANCE_P_3AX == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String507;
                    }
                    else if (AG_SMOOTH_TOLERANCE_P_5AX == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String508;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G05_4:
                    Supplemental_dsp.Text = Properties.Resources.String509;
                    break;
                case G08:
                    if (AG_ADVANCED_PREVIEW == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String510;
                    }
                    else if (AG_AP_MACHIN_CONDITION_SLCT == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String511;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G08_1:
                    Supplemental_dsp.Text = Properties.Resources.String512;
                    break;
                case G09:
                    Supplemental_dsp.Text = Properties.Resources.String513;
                    break;
                case G10:
                    Supplemental_dsp.Text = Properties.Resources.String514;
                    break;
                case G10_8:
                    // G10.8 has four variants; the fourth, "3", uses a string outside the
                    // consecutive range used by the first three.
                    if (AG_SMOOTH_TCP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String515;
                    }
                    else if (AG_HIGH_SPEED_SMOOTH_TCP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String516;
                    }
                    else if (AG_SMOOTH_TOLERANCE == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String517;
                    }
                    else if (AG_MACHINE_TYPE_SELECT == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String663;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G11:
                    Supplemental_dsp.Text = Properties.Resources.String518;
                    break;
                case G17:
                    Supplemental_dsp.Text = Properties.Resources.String519;
                    break;
                case G18:
                    Supplemental_dsp.Text = Properties.Resources.String520;
                    break;
                case G19:
                    Supplemental_dsp.Text = Properties.Resources.String521;
                    break;
                case G20:
                    Supplemental_dsp.Text = Properties.Resources.String522;
                    break;
                case G21:
                    Supplemental_dsp.Text = Properties.Resources.String523;
                    break;
                case G27:
                    Supplemental_dsp.Text = Properties.Resources.String524;
                    break;
                case G28:
                    Supplemental_dsp.Text = Properties.Resources.String525;
                    break;
                case G28_2:
                    Supplemental_dsp.Text = Properties.Resources.String526;
                    break;
                case G29:
                    Supplemental_dsp.Text = Properties.Resources.String527;
                    break;
                case G30:
                    Supplemental_dsp.Text = Properties.Resources.String528;
                    break;
                case G30_2:
                    Supplemental_dsp.Text = Properties.Resources.String529;
                    break;
                case G31:
                    Supplemental_dsp.Text = Properties.Resources.String530;
                    break;
                case G38:
                    Supplemental_dsp.Text = Properties.Resources.String531;
                    break;
                case G39:
                    Supplemental_dsp.Text = Properties.Resources.String532;
                    break;
                case G40:
                    Supplemental_dsp.Text = Properties.Resources.String533;
                    break;
                case G41:
                    Supplemental_dsp.Text = Properties.Resources.String534;
                    break;
                case G41_2:
                    Supplemental_dsp.Text = Properties.Resources.String535;
                    break;
                case G41_3:
                    Supplemental_dsp.Text = Properties.Resources.String536;
                    break;
                case G41_6:
                    Supplemental_dsp.Text = Properties.Resources.String537;
                    break;
                case G42:
                    Supplemental_dsp.Text = Properties.Resources.String538;
                    break;
                case G42_2:
                    Supplemental_dsp.Text = Properties.Resources.String539;
                    break;
                case G42_6:
                    Supplemental_dsp.Text = Properties.Resources.String540;
                    break;
                case G43:
                    // G43 and G44 use the same three variant constants but read different resource
                    // strings.
                    if (AG_Z_AXIS_COMP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String541;
                    }
                    else if (AG_XYZ_AXES_COMP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String542;
                    }
                    else if (AG_MULTI_AXES_COMP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String543;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G43_4:
                    // G43.4 and G43.5 use the same four TCP variant constants; each code maps them
                    // to its own strings.
                    if (AG_TCP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String544;
                    }
                    else if (AG_TCP_POSTURE == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String545;
                    }
                    else if (AG_TCP_HIGH_SPEED_SMOOTH_TCP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String546;
                    }
                    else if (AG_TCP_SMOOTH_TCP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String668;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G43_5:
                    if (AG_TCP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String547;
                    }
                    else if (AG_TCP_POSTURE == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String548;
                    }
                    else if (AG_TCP_HIGH_SPEED_SMOOTH_TCP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String549;
                    }
                    else if (AG_TCP_SMOOTH_TCP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String669;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G43_8:
                    Supplemental_dsp.Text = Properties.Resources.String550;
                    break;
                case G43_9:
                    Supplemental_dsp.Text = Properties.Resources.String551;
                    break;
                case G44:
                    if (AG_Z_AXIS_COMP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String552;
                    }
                    else if (AG_XYZ_AXES_COMP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String553;
                    }
                    else if (AG_MULTI_AXES_COMP == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String554;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G49:
                    Supplemental_dsp.Text = Properties.Resources.String555;
                    break;
                case G49_1:
                    Supplemental_dsp.Text = Properties.Resources.String556;
                    break;
                case G52:
                    Supplemental_dsp.Text = Properties.Resources.String557;
                    break;
                case G53:
                    Supplemental_dsp.Text = Properties.Resources.String558;
                    break;
                case G53_1:
                    Supplemental_dsp.Text = Properties.Resources.String559;
                    break;
                case G53_2:
                    Supplemental_dsp.Text = Properties.Resources.String560;
                    break;
                case G53_6:
                    Supplemental_dsp.Text = Properties.Resources.String561;
                    break;
                case G54:
                    Supplemental_dsp.Text = Properties.Resources.String562;
                    break;
                case G54_1:
                    Supplemental_dsp.Text = Properties.Resources.String563;
                    break;
                case G54_4:
                    Supplemental_dsp.Text = Properties.Resources.String564;
                    break;
                case G55:
                    Supplemental_dsp.Text = Properties.Resources.String565;
                    break;
                case G56:
                    Supplemental_dsp.Text = Properties.Resources.String566;
                    break;
                case G57:
                    Supplemental_dsp.Text = Properties.Resources.String567;
                    break;
                case G58:
                    Supplemental_dsp.Text = Properties.Resources.String568;
                    break;
                case G59:
                    Supplemental_dsp.Text = Properties.Resources.String569;
                    break;
                case G61:
                    Supplemental_dsp.Text = Properties.Resources.String570;
                    break;
                case G63:
                    Supplemental_dsp.Text = Properties.Resources.String571;
                    break;
                case G64:
                    Supplemental_dsp.Text = Properties.Resources.String572;
                    break;
                case G65:
                    Supplemental_dsp.Text = Properties.Resources.String573;
                    break;
                case G66:
                    Supplemental_dsp.Text = Properties.Resources.String574;
                    break;
                case G66_1:
                    Supplemental_dsp.Text = Properties.Resources.String575;
                    break;
                case G67:
                    Supplemental_dsp.Text = Properties.Resources.String576;
                    break;
                case G68_2:
                    Supplemental_dsp.Text = Properties.Resources.String577;
                    break;
                case G68_3:
                    Supplemental_dsp.Text = Properties.Resources.String578;
                    break;
                case G68_4:
                    Supplemental_dsp.Text = Properties.Resources.String579;
                    break;
                case G69:
                    Supplemental_dsp.Text = Properties.Resources.String580;
                    break;
                case G70:
                    Supplemental_dsp.Text = Properties.Resources.String581;
                    break;
                case G71:
                    Supplemental_dsp.Text = Properties.Resources.String582;
                    break;
                case G73:
                    Supplemental_dsp.Text = Properties.Resources.String583;
                    break;
                case G74:
                    // For G74 (and likewise G84), variants "1" and "2" set an empty text, as does
                    // an unrecognised variant; only the other five produce an explanation.
                    if (AG_TAPPING == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String584;
                    }
                    else if (AG_RIGID_TAPPING_M29 == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = "";
                    }
                    else if (AG_RIGID_TAPPING == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = "";
                    }
                    else if (AG_HIGH_SPPED_PECK_RIGID_TAPPING_M29 == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String585;
                    }
                    else if (AG_PECK_RIGID_TAPPING_M29 == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String586;
                    }
                    else if (AG_HIGH_SPPED_PECK_RIGID_TAPPING == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String587;
                    }
                    else if (AG_PECK_RIGID_TAPPING == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String588;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G76:
                    Supplemental_dsp.Text = Properties.Resources.String589;
                    break;
                case G80:
                    Supplemental_dsp.Text = Properties.Resources.String590;
                    break;
                case G81:
                    Supplemental_dsp.Text = Properties.Resources.String591;
                    break;
                case G82:
                    Supplemental_dsp.Text = Properties.Resources.String592;
                    break;
                case G83:
                    // G83 has two variants, "0" and "1".
                    if (AG_PECK_DRILLING == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String593;
                    }
                    else if (AG_SMALL_HOLE_PECK_DRILLING == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String594;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G84:
                    if (AG_TAPPING == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String595;
                    }
                    else if (AG_RIGID_TAPPING_M29 == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = "";
                    }
                    else if (AG_RIGID_TAPPING == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = "";
                    }
                    else if (AG_HIGH_SPPED_PECK_RIGID_TAPPING_M29 == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String596;
                    }
                    else if (AG_PECK_RIGID_TAPPING_M29 == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String597;
                    }
                    else if (AG_HIGH_SPPED_PECK_RIGID_TAPPING == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String598;
                    }
                    else if (AG_PECK_RIGID_TAPPING == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String599;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G84_2:
                    // G84.2 and G84.3 use the same two variant constants, "0" and "1".
                    if (AG_HIGH_SPPED_PECK_RIGID_TAPPING_F15 == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String600;
                    }
                    else if (AG_PECK_RIGID_TAPPING_FS15 == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String601;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G84_3:
                    if (AG_HIGH_SPPED_PECK_RIGID_TAPPING_F15 == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String602;
                    }
                    else if (AG_PECK_RIGID_TAPPING_FS15 == Display_Data_Copy.motion_type[select_tab, row])
                    {
                        Supplemental_dsp.Text = Properties.Resources.String603;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                    break;
                case G85:
                    Supplemental_dsp.Text = Properties.Resources.String604;
                    break;
                case G86:
                    Supplemental_dsp.Text = Properties.Resources.String605;
                    break;
                case G87:
                    Supplemental_dsp.Text = Properties.Resources.String606;
                    break;
                case G88:
                    Supplemental_dsp.Text = Properties.Resources.String607;
                    break;
                case G89:
                    Supplemental_dsp.Text = Properties.Resources.String608;
                    break;
                case G90:
                    Supplemental_dsp.Text = Properties.Resources.String609;
                    break;
                case G91:
                    Supplemental_dsp.Text = Properties.Resources.String610;
                    break;
                case G91_1:
                    Supplemental_dsp.Text = Properties.Resources.String611;
                    break;
                case G92:
                    Supplemental_dsp.Text = Properties.Resources.String612;
                    break;
                case G92_1:
                    Supplemental_dsp.Text = Properties.Resources.String613;
                    break;
                case G94:
                    Supplemental_dsp.Text = Properties.Resources.String614;
                    break;
                case G98:
                    Supplemental_dsp.Text = Properties.Resources.String615;
                    break;
                case G99:
                    Supplemental_dsp.Text = Properties.Resources.String616;
                    break;
                // Any code not listed, including custom codes, clears the supplemental text.
                default:
                    Supplemental_dsp.Text = "";
                    break;
            }
        }

        /// <summary>
        /// 制御装置タブのデータグリッド選択変更時に補足情報表示欄をクリアする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControllerDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The controller grid has no supplemental texts, so any selection there clears the
            // pane.
            Supplemental_dsp.Text = "";
        }

        /// <summary>
        /// 基本仕様タブのデータグリッド選択変更時に補足情報表示欄をクリアする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BasicSpecDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Like the controller grid, the basic spec grid clears the pane on selection.
            Supplemental_dsp.Text = "";
        }

        /// <summary>
        /// 加工プログラム座標系タブのデータグリッド選択変更時に補足情報表示欄を更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgCoordSysDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The path whose data the grid shows is the selected machine spec path tab.
            var tabNum = TabConKikai.SelectedIndex;

            if (ProgCoordSysDataGrid.SelectedItem == null)
            {
                return;
            }

            

            int row = ProgCoordSysDataGrid.Items.IndexOf(ProgCoordSysDataGrid.SelectedItem);

            // Only the third row (index 2) of this grid has supplemental text; any other row
            // clears the pane.
            if (row != 2)
            {
                Supplemental_dsp.Text = "";
                return;
            }

            // No stored coordinate system for this path leaves the text unchanged.
            if (Display_Data.prg_coordinate[tabNum] == null)
            {
                return;
            }

            // The stored value is compared with culture-dependent resource strings, so a match
            // requires the stored text to be in the current resource language; each of the three
            // known values maps to its own explanation, and anything else clears the pane.
            if (Display_Data.prg_coordinate[tabNum].Equals(Properties.Resources.String116))
            {
                Supplemental_dsp.Text = Properties.Resources.String632;
            }
            else if (Display_Data.prg_coordinate[tabNum].Equals(Properties.Resources.String117))
            {
                Supplemental_dsp.Text = Properties.Resources.String633;
            }
            else if (Display_Data.prg_coordinate[tabNum].Equals(Properties.Resources.String118))
            {
                Supplemental_dsp.Text = Properties.Resources.String634;
            }
            else
            {
                Supplemental_dsp.Text = "";
            }
        }

        /// <summary>
        /// 制御装置タブ用の自動生成列のヘッダーと幅を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControllerDataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Only the Header1 and Header2 properties get fixed widths of 230 and 501, which
            // together fill the grid; any other generated column keeps its default header and
            // width.
            string propertyName = e.PropertyName;

            if (propertyName == HEADER1)
            {
                e.Column.Header = HEADER1;
                e.Column.Width = 230;
            }
            else if (propertyName == HEADER2)
            {
                e.Column.Header = HEADER2;
                e.Column.Width = 501;
            }
            
        }

        /// <summary>
        /// 基本仕様タブ用の自動生成列のヘッダーと幅を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BasicSpecDataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Same sizing rule as the controller grid, so all three spec grids line up.
            string propertyName = e.PropertyName;

            if (propertyName == HEADER1)
            {
                e.Column.Header = HEADER1;
                e.Column.Width = 230;
            }
            else if (propertyName == HEADER2)
            {
                e.Column.Header = HEADER2;
                e.Column.Width = 501;
            }

            
        }

        /// <summary>
        /// 加工プログラム座標系タブ用の自動生成列のヘッダーと幅を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void ProgCoordSysDataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Same sizing rule as the other two spec grids.
            string propertyName = e.PropertyName;

            if (propertyName == HEADER1)
            {
                e.Column.Header = HEADER1;
                e.Column.Width = 230;
            }
            else if (propertyName == HEADER2)
            {
                e.Column.Header = HEADER2;
                e.Column.Width = 501;
            }
            
        }

        //言語設定ドロップダウン
        private void Language_Click(object sender, RoutedEventArgs e)
        {
            // The clicked item's header text decides the language, so the constants must match the
            // resource texts used for the menu headers exactly.
            string header = ((MenuItem)sender).Header.ToString();

            // Each language has two possible labels, one for each UI language; any header that
            // matches none of them falls back to English.
            switch (header)
            {
                case SET_ENG_JAP:
                    //英語の時に日本語を判断
                    Japanese.IsChecked = true;
                    English.IsChecked = false;
                    DataStore.Select_Language = LANG_JPN;
                    Properties.Resources.Culture = CultureInfo.GetCultureInfo(CULT_JPN);
                    break;
                case SET_ENG_ENG:
                    //英語の時に英語を判断
                    Japanese.IsChecked = false;
                    English.IsChecked = true;
                    DataStore.Select_Language = LANG_ENG;
                    Properties.Resources.Culture = CultureInfo.GetCultureInfo(CULT_ENG);
                    break;
                case SET_JAP_JAP:
                    //日本語の時に日本語を判断
                    Japanese.IsChecked = true;
                    English.IsChecked = false;
                    DataStore.Select_Language = LANG_JPN;
                    Properties.Resources.Culture = CultureInfo.GetCultureInfo(CULT_JPN);
                    break;
                case SET_JAP_ENG:
                    //日本語の時に英語を判断
                    Japanese.IsChecked = false;
                    English.IsChecked = true;
                    DataStore.Select_Language = LANG_ENG;
                    Properties.Resources.Culture = CultureInfo.GetCultureInfo(CULT_ENG);
                    break;
                default:
                    Japanese.IsChecked = false;
                    English.IsChecked = true;
                    DataStore.Select_Language = LANG_ENG;
                    Properties.Resources.Culture = CultureInfo.GetCultureInfo(CULT_ENG);
                    break;
            }

            // The resource culture is already switched, so redrawing headers and converting the
            // loaded data both read strings in the new language.
            XAML_Redraw();
            // Re-derives the display data from the data already loaded, in the new culture, before
            // the grids and tabs are rebuilt from it.
            FileSelectWindow.Data_ConversionWithExistedData();
            ControllerDataGrid.DataContext = new ControlList();
            BasicSpecDataGrid.DataContext = new BasicSpecList();
            ProgCoordSysDataGrid.DataContext = new FiveAxisList();
            // Tabs are rebuilt so their headers pick up the new resource text; selecting the first
            // tab of each control reloads path 0 into the grids.
            TabConKikai.Items.Clear();
            TabConJiku.Items.Clear();
            TabConGcode.Items.Clear();
            Add_TabItem();
            // These two columns exist from earlier InitTables_GCode calls; they are retitled here
            // and then cleared and recreated by InitTables_GCode with the same new headers.
            DataGrid_GCode.Columns[0].Header = Properties.Resources.String218;
            DataGrid_GCode.Columns[1].Header = Properties.Resources.String219;
            // Both grids are cleared before the rebuild because InitTables_GCode does not clear
            // its own columns.
            DataGrid_AxisInfo.Columns.Clear();
            DataGrid_GCode.Columns.Clear();
            InitTables_AxisInfo();
            InitTables_GCode();

            // Persists the choice in the same "Select_Language=N" form that Initialize_Setting
            // parses, overwriting the previous line.
            StreamWriter file_w = new StreamWriter(SETTING_FILE, false);
            file_w.WriteLine("Select_Language=" + MainWindow.DataStore.Select_Language);
            file_w.Close();
        }

        private void Language_Setting()
        {
            // Only the menu check marks are updated; the culture and stored setting stay
            // unchanged.
            switch (DataStore.Select_Language)
            {
                case LANG_ENG:
                    Japanese.IsChecked = false;
                    English.IsChecked = true;
                    break;
                case LANG_JPN:
                    Japanese.IsChecked = true;
                    English.IsChecked = false;
                    break;
                default:
                    Japanese.IsChecked = false;
                    English.IsChecked = true;
                    break;
            }
        }

        /// <summary>
        /// 機械仕様タブにて、選択された加工経路により表示するデータを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabConKikai_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 while the tabs are being cleared, and that call is ignored.
            int SelectTab = TabConKikai.SelectedIndex;

            if (SelectTab == -1)
            {
                return;
            }

            // Only the basic spec and coordinate system grids depend on the path; the controller
            // grid keeps its data.
            BasicSpecDataGrid.DataContext = new ListKikai_basic(SelectTab);
            ProgCoordSysDataGrid.DataContext = new ListKikai_fiveaxis(SelectTab);

            // Clears the pane because the previous explanation belonged to the other path's data.
            Supplemental_dsp.Text = "";
            
        }

        private void TabConGcode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns on -1, which occurs while the tabs are cleared before being rebuilt.
            int SelectTab = TabConGcode.SelectedIndex;
            if (SelectTab == -1)
            {
                return;
            }

            // Builds the same two-column table as InitTables_GCode, but for the selected path, in
            // load order.
            m_dt = new System.Data.DataTable(DATAGRIDGCODE);
            m_dt.Columns.Add(new System.Data.DataColumn(GCODE, typeof(string)));
            m_dt.Columns.Add(new System.Data.DataColumn(COMMENT, typeof(string)));
            // Requires total_g_num for the selected path to hold a number; null or non-numeric
            // text throws here.
            int totalGnum = int.Parse(Display_Data.total_g_num[SelectTab]);

            // Gコード数
            for (int j = 0; j < totalGnum; j++)
            {
                System.Data.DataRow dr = m_dt.NewRow();
                dr[GCODE] = Display_Data.g_number[SelectTab, j];
                dr[COMMENT] = Display_Data.motion_type[SelectTab, j];
                m_dt.Rows.Add(dr);
            }

            // A new DataTable replaces the binding, which reloads the rows and re-runs the
            // colouring in DataGrid_GCode_LoadingRow.
            // The new rows are shown in load order, unsorted.
            DataStore.sortDir = false;
            DataGrid_GCode.DataContext = m_dt;
        }


        /// <summary>
        /// 軸仕様情報タブにて、選択された加工経路により表示するデータを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabConJiku_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores the -1 raised while the tabs are cleared.
            int SelectTab = TabConJiku.SelectedIndex;
            if (SelectTab <= -1)
            {
                return;
            }
            // The selected path's axis count sets the column count; for "4" the grid gets
            // Axis0..Axis3.
            int loop_counter_axis_num = int.Parse(Display_Data.axis_num[SelectTab]);

            // Sets up the grid columns for this axis count; the temporary path-0 table it binds is
            // replaced at the end of this method.
            InitTables_AxisInfo2(loop_counter_axis_num);
            //軸仕様情報表示処理
            //テーブル名"DataGridAxisInfo"生成
            m_dt = new System.Data.DataTable(DATAGRIDAXIS);
            // The DataTable column names must equal the binding paths of the grid columns built
            // above, "Categories" and "Axis" + index.
            m_dt.Columns.Add(new System.Data.DataColumn(CATEGORIES, typeof(string)));
            //軸数分テーブルにString型の列を追加
            for (int i = 0; i < loop_counter_axis_num; i++)
            {
                m_dt.Columns.Add(new System.Data.DataColumn(AXIS + i, typeof(string)));
            }

            // 表示するカテゴリー数
            for (int i = 0; i < 10; i++)
            {
                System.Data.DataRow dr = m_dt.NewRow();
                // Labels are refreshed from resources in the current culture and written into the
                // shared Category_table, so later builders that read the table see these values.
                // Assigning them on each of the ten passes gives the same result each time.
                Display_Data.Category_table[0] = Properties.Resources.String198;
                Display_Data.Category_table[1]=Properties.Resources.String199;
                Display_Data.Category_table[2]=Properties.Resources.String200;
                Display_Data.Category_table[3]=Properties.Resources.String201;
                Display_Data.Category_table[8]=Properties.Resources.String211;
                Display_Data.Category_table[9]=Properties.Resources.String212;
                
            
                // An inch unit_type swaps only the minimum unit label, row 3; any other value,
                // including null, uses the metric text.
                if(Display_Data.unit_type[SelectTab]==INCH)
                {          
				    Display_Data.Category_table[3] = Properties.Resources.String202;
                }
                else
                {
				    Display_Data.Category_table[3] = Properties.Resources.String201;
                }

                // An inch machine unit swaps the labels of rows 4 to 7: positive and negative
                // limits, maximum feed rate and maximum rapid rate.
                if(Display_Data.unit_mcn_type[SelectTab]==INCH)
                {
                    Display_Data.Category_table[4] = Properties.Resources.String204;
                    Display_Data.Category_table[5] = Properties.Resources.String206;
                    Display_Data.Category_table[6] = Properties.Resources.String210;
                    Display_Data.Category_table[7] = Properties.Resources.String208;
                }
                else
                {
                    Display_Data.Category_table[4] = Properties.Resources.String203;
                    Display_Data.Category_table[5] = Properties.Resources.String205;
                    Display_Data.Category_table[6] = Properties.Resources.String209;
                    Display_Data.Category_table[7] = Properties.Resources.String207;
                }

                // Reads the label after it is updated, so row i always shows the label chosen for
                // this path's units.
                dr[CATEGORIES] = Display_Data.Category_table[i];

                // 軸数で要素生成
                for (int j = 0; j < loop_counter_axis_num; j++)
                {
                    // Same row-to-array mapping as InitTables_AxisInfo, but reading the selected
                    // path instead of path 0.
                    switch (i)
                    {
                        case AXIS_NAME:
                            dr[AXIS + j.ToString()] = Display_Data.axis_name[SelectTab, j];
                            break;
                        case BASIC_AX:
                            dr[AXIS + j.ToString()] = Display_Data.basic_ax[SelectTab, j];
                            break;
                        case AXIS_TYPE:
                            dr[AXIS + j.ToString()] = Display_Data.axis_type[SelectTab, j];
                            break;
                        case MIN_UNIT:
                            dr[AXIS + j.ToString()] = Display_Data.min_unit[SelectTab, j];
                            break;
                        case LIMIT_POSI:
                            dr[AXIS + j.ToString()] = Display_Data.limit_posi[SelectTab, j];
                            break;
                        case LIMIT_NEGA:
                            dr[AXIS + j.ToString()] = Display_Data.limit_nega[SelectTab, j];
                            break;
                        case MAX_FDRATE:
                            dr[AXIS + j.ToString()] = Display_Data.max_fdrate[SelectTab, j];
                            break;
                        case MAX_RAPID:
                            dr[AXIS + j.ToString()] = Display_Data.max_rapid[SelectTab, j];
                            break;
                        case ROLLOVER:
                            dr[AXIS + j.ToString()] = Display_Data.rollover[SelectTab, j];
                            break;
                        case ABS_ROT_DIR:
                            dr[AXIS + j.ToString()] = Display_Data.abs_rot_dir[SelectTab, j];
                            break;
                        default:
                            break;
                    }
                }

                m_dt.Rows.Add(dr);
            }

            // Rebinding replaces the temporary path-0 table with this path's data.
            DataGrid_AxisInfo.DataContext = m_dt;
        }
        #endregion

        /// <summary>
        /// アプリケーションを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, RoutedEventArgs e)
        {
            // Shutting down the whole application rather than just closing this window also ends
            // any other open windows.
            App.Current.Shutdown();
        }

        /// <summary>
        /// ヘルプ起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Help_Click(object sender, RoutedEventArgs e)
        {
            // Shared with the help shortcut; Help_Display is static so it can be called without a
            // window instance.
            Help_Display();

        }

        public static void Help_Display()
        {
            // The PDF is looked up next to the executable, not in the current directory, so
            // launching from another working directory still finds it.
            string help_path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // An unknown language value opens the English manual.
            switch (DataStore.Select_Language)
            {
                case LANG_ENG:
                    help_path = help_path + HELP_ENG;
                    break;
                case LANG_JPN:
                    help_path = help_path + HELP_JPN;
                    break;
                default:
                    help_path = help_path + HELP_ENG;
                    break;
            }

            // An existing file is passed to Process.Start, which opens it with the program
            // associated with PDF files.
            if (System.IO.File.Exists(help_path))
            {
                System.Diagnostics.Process.Start(help_path);
            }
            else
            {
                // A missing file shows its full path followed by a resource message, under the
                // application title, with a stop icon.
                System.Windows.MessageBox.Show(help_path + Properties.Resources.String655,
                                         Properties.Resources.String197,
                                         MessageBoxButton.OK,
                                         MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// 選択されたアイテムによって、補足情報を切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_AxisInfo_CurrentCellChanged(object sender, EventArgs e)
        {
            // Runs when the current cell moves; nothing is selected during a reload, so the
            // handler returns.
            if (DataGrid_AxisInfo.SelectedItem == null)
            {
                return;
            }

            // The row gives the category and the column the axis; column 0 holds the labels, so an
            // axis column index minus one is the axis index.
            int row = DataGrid_AxisInfo.Items.IndexOf(DataGrid_AxisInfo.SelectedItem);
            DataGridCellInfo currentcell = DataGrid_AxisInfo.CurrentCell;
            int cell = DataGrid_AxisInfo.Columns.IndexOf(currentcell.Column);
            // The label column and the axis-name row return early and leave the previous text in
            // place, unlike DataGrid_AxisInfo_Selected, which clears the text for the label
            // column.
            if ((row < 1) || (cell < 1))
            {
                return;
            }
            // The path is the selected axis tab, which matches the data shown in the grid.
            int select_tab = TabConJiku.SelectedIndex;

            // ロールオーバー
            if (ROLLOVER == row)
            {
                // Only the rollover row (8) has explanations; for example, a click in column 3
                // reads rollover[path, 2]. A null value leaves the text unchanged.
                if (Display_Data.rollover[select_tab, cell - 1] == null)
                {
                    return;
                }

                // The value is compared with culture-dependent resource texts, so it matches only
                // if it was stored in the current language; other values clear the pane.
                if (Display_Data.rollover[select_tab, cell - 1].Equals(Properties.Resources.String636))
                {
                    Supplemental_dsp.Text = Properties.Resources.String637;
                }
                else if (Display_Data.rollover[select_tab, cell - 1].Equals(Properties.Resources.String635))
                {
                    Supplemental_dsp.Text = Properties.Resources.String244;
                }
                else
                {
                    Supplemental_dsp.Text = "";
                }
            }
            // 回転軸の絶対値認識向き
            else if (ABS_ROT_DIR == row)
            {
                // The absolute rotation direction row (9) works the same way, with its own two
                // known values.
                if (Display_Data.abs_rot_dir[select_tab, cell - 1] == null)
                {
                    return;
                }

                if (Display_Data.abs_rot_dir[select_tab, cell - 1].Equals(Properties.Resources.String121))
                {
                    Supplemental_dsp.Text = Properties.Resources.String246;
                }
                else if (Display_Data.abs_rot_dir[select_tab, cell - 1].Equals(Properties.Resources.String122))
                {
                    Supplemental_dsp.Text = Properties.Resources.String245;
                }
                else
                {
                    Supplemental_dsp.Text = "";
                }
            }
            else
            {
                // Every other category row has no explanation and clears the pane.
                Supplemental_dsp.Text = "";
            }
        }

        private void XAML_Redraw()
        {
            // Resets every statically labelled element from resources after a culture change;
            // elements filled from data are refreshed by the grid and tab rebuilds instead.
            this.Title = Properties.Resources.String197;
            this.File.Header = Properties.Resources.String174;
            this.Read.Header = Properties.Resources.String640;
            this.Output.Header = Properties.Resources.StrOutput;
            this.Window_Close.Header = Properties.Resources.String641;
            this.Setting.Header = Properties.Resources.String175;
            this.Set_Language.Header = Properties.Resources.String639;
            this.Japanese.Header = Properties.Resources.String213;
            this.English.Header = Properties.Resources.String214;
            this.Help_Main.Header = Properties.Resources.String176;
            this.Help.Header = Properties.Resources.String642;
            this.Version.Header = Properties.Resources.String643;
            this.Help_SampleNcProgram.Header = Properties.Resources.MenuHelpSamplePrgDirectoryLink;
            this.TabItem_MechSpec.Header = Properties.Resources.String177;
            this.TabItem_AxisConf.Header = Properties.Resources.String178;
            this.TabItem_Gcode.Header = Properties.Resources.String179;
            this.Note.Text = Properties.Resources.String220;
            this.Format.Text = Properties.Resources.String215;
            this.Link_SampleNcProgram.Text = Properties.Resources.GcodeSamplePrgDirectoryLink;
            this.Controller.Text = Properties.Resources.String181;
            this.BasicSpec.Text = Properties.Resources.String185;
            this.ProgCoordSys.Text = Properties.Resources.String191;
        }

        /// <summary>
        /// タブアイテム追加
        /// </summary>
        private void Add_TabItem()
        {
            // Without a path count, no tabs are created. When tabs are created, the first tab of
            // each control is selected at the end, which requires a count of at least 1; that
            // selection raises each control's SelectionChanged handler, which loads path 0.
            if (Display_Data.path_num == null)
            {
                return;
            }

            // A count of "2" gives two tabs whose headers are the resource prefix followed by 1
            // and 2, one-based, while their SelectedIndex values are 0 and 1 and match the array
            // indices.
            int num_kikai = int.Parse(Display_Data.path_num);
            for (int i = 0; i < num_kikai; i++)
            {
                int loopTimes = i + 1;
                TabItem tab_KikaiItem = new TabItem();
                tab_KikaiItem.Header = (Properties.Resources.String184 + loopTimes.ToString());
                TabConKikai.Items.Add(tab_KikaiItem);
            }

            // The axis tabs use the same path count and numbering, so a tab index means the same
            // path in all three tab controls.
            int Num_Jiku = int.Parse(Display_Data.path_num);
            for (int i = 0; i < Num_Jiku; i++)
            {
                int loopTimes = i + 1;
                TabItem tab_JikuItem = new TabItem();
                tab_JikuItem.Header = (Properties.Resources.String184 + loopTimes.ToString());
                this.TabConJiku.Items.Add(tab_JikuItem);
            }

            // The G code tabs follow the same numbering.
            int num_gCode = int.Parse(Display_Data.path_num);
            for (int i = 0; i < num_gCode; i++)
            {
                int loopTimes = i + 1;
                TabItem tab_GcodeItem = new TabItem();
                tab_GcodeItem.Header = (Properties.Resources.String184 + loopTimes.ToString());
                this.TabConGcode.Items.Add(tab_GcodeItem);
            }

            ((TabItem)TabConKikai.Items[0]).IsSelected = true;
            ((TabItem)TabConJiku.Items[0]).IsSelected = true;
            ((TabItem)TabConGcode.Items[0]).IsSelected = true;
        }

        /// <summary>
        /// 軸情報表示欄クリック時、選択されているアイテムによって補足情報を切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_AxisInfo_Selected(object sender, RoutedEventArgs e)
        {
            // Acts only when the event comes from a cell, not from the row or the grid, and puts
            // that cell into edit mode.
            if (e.OriginalSource.GetType() == typeof(DataGridCell))
            {
                ((DataGrid)sender).BeginEdit(e);

                // Nothing is selected while the grid reloads.
                if (DataGrid_AxisInfo.SelectedItem == null)
                {
                    return;
                }

                // Row and column positions are read as in the current-cell handler: column minus
                // one is the axis index.
                int row = DataGrid_AxisInfo.Items.IndexOf(DataGrid_AxisInfo.SelectedItem);
                DataGridCellInfo currentcell = DataGrid_AxisInfo.CurrentCell;
                int cell = DataGrid_AxisInfo.Columns.IndexOf(currentcell.Column);
                // A click on the label column clears the pane, since category names have no
                // explanation.
                if (0 == cell)
                {
                    Supplemental_dsp.Text = "";                 
                    return;
                }
                // Uses the path shown by the selected axis tab.
                int select_tab = TabConJiku.SelectedIndex;

                // ロールオーバー
                if (ROLLOVER == row)
                {
                    // For the rollover row, a null value returns without changing the text; the
                    // two known resource values select their explanations, and anything else
                    // clears it.
                    if (Display_Data.rollover[select_tab, cell - 1] == null)
                    {
                        return;
                    }

                    if (Display_Data.rollover[select_tab, cell - 1].Equals(Properties.Resources.String636))
                    {
                        Supplemental_dsp.Text = Properties.Resources.String637;
                    }
                    else if (Display_Data.rollover[select_tab, cell - 1].Equals(Properties.Resources.String635))
                    {
                        Supplemental_dsp.Text = Properties.Resources.String244;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                }
                // 回転軸の絶対値認識向き
                else if (ABS_ROT_DIR == row)
                {
                    // For the absolute rotation direction row, the two known resource values
                    // select their explanations.
                    if (Display_Data.abs_rot_dir[select_tab, cell - 1] == null)
                    {
                        return;
                    }

                    if (Display_Data.abs_rot_dir[select_tab, cell - 1].Equals(Properties.Resources.String121))
                    {
                        Supplemental_dsp.Text = Properties.Resources.String246;
                    }
                    else if (Display_Data.abs_rot_dir[select_tab, cell - 1].Equals(Properties.Resources.String122))
                    {
                        Supplemental_dsp.Text = Properties.Resources.String245;
                    }
                    else
                    {
                        Supplemental_dsp.Text = "";
                    }
                }
                else
                {
                    // This includes the axis-name row 0, which the current-cell handler skips and
                    // this handler clears.
                    Supplemental_dsp.Text = "";
                }

                
                
                

            }
        }


        /// <transcode_inportance>
        /// 2012/10/10 修正項目：WIN-T2011-122-01
        /// 加工プログラム内のカスタムG-codeの行はカスタムG-codeを色付けするように変更
        /// </transcode_inportance>
        /// <transcode_appendix>
        /// 2012/10/10 規格変更につき修正
        /// 2012/11/14 タブ変更時の再描画をカスタムG-code判定起動箇所を報告
        /// 2012/11/14 ヘッダータップ時のソート方向を取得するモジュール起動を追加
        /// </transcode_appendix>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_GCode_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // 行取得
            System.Data.DataRowView cRowData = e.Row.Item as System.Data.DataRowView;
            // Only rows backed by a DataRowView, which is what the bound DataTable produces, are
            // coloured.
            if (cRowData != null)
            {
                System.Data.DataRow drRow = cRowData.Row;
                // GetIndex gives the row's visible position, which must be mapped to load order
                // when sorted descending.
                int rowIndex = e.Row.GetIndex();            // 先頭行は0 

                // Gコードタブ選択フラグを取得
                int SelectTab = TabConGcode.SelectedIndex;
                // No selected G code tab means no path to read flags from, so the row keeps its
                // current colour.
                if (SelectTab == -1)
                {
                    return;
                }
                // The G code count of the path is needed to mirror the index for a descending
                // sort.
                int totalGnum = int.Parse(Display_Data.total_g_num[SelectTab]);

                // ソート昇順の場合
                if (DataStore.sortDir == false)
                {
                    // With sortDir false the visible position is used as the load-order index.
                    // Both branches set a colour, so each row's background comes only from its own
                    // flag.
                    if (Display_Data.cstmg_flg[SelectTab, rowIndex].Equals(CSTMG_FLGON))
                    {
                        // 行を背景色”黄系統の色”
                        e.Row.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightYellow);
                    }
                    else
                    {
                        // 行を背景色”白”
                        e.Row.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                    }
                }
                // ソート降順の場合
                else
                {
                    // Mirrors the index as the selection handler does: with 5 G codes, visible row
                    // 1 reads the flag at index 3.
                    if (Display_Data.cstmg_flg[SelectTab, totalGnum - rowIndex - 1].Equals(CSTMG_FLGON))
                    {
                        // 行を背景色”黄系統の色”
                        e.Row.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightYellow);
                    }
                    else
                    {
                        // 行を背景色”白”
                        e.Row.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                    }
                }
            }
        }

        /// <transcode_importance>
        /// 加工プログラム内のソート機能を追加
        /// 加工プログラム内のソート方向によってカスタムG-code色付け処理起動箇所を報告
        /// </transcode_importance>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_GCode_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // ソート設定取得（ソート前の方向から、ソート後の方向を判断）
            if (e.Column.SortDirection == System.ComponentModel.ListSortDirection.Ascending)
            {
                // The event fires before the sort is applied, so SortDirection is the previous
                // state: Ascending now means the next sort is descending. A column with no
                // direction yet is sorted ascending by the grid and leaves sortDir false. Repeated
                // clicks thus alternate false, true, false.
                DataStore.sortDir = true;
            }
            else if (e.Column.SortDirection == System.ComponentModel.ListSortDirection.Descending)
            {
                // Descending before the click means the grid now returns to ascending, which is
                // treated like load order.
                DataStore.sortDir = false;
            }
        }

        //リンク　サンプルNCプログラム関連
        private void Select_Link_SampleNcProgram(object sender, MouseButtonEventArgs e)
        {
            // Clicking the sample link opens the same folder as the help menu item.
            Open_SampleProgramDirectory();
        }

        //サンプルNCプログラム起動
        private void Open_SampleProgramDirectory()
        {
            // The folder is resolved next to the executable, like the help PDF.
            string sample_path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            sample_path = sample_path + SAMPLE_NC_PROGRAM;
            // An existing folder is passed to Process.Start, which opens it in the shell.
            if (Directory.Exists(sample_path))
            {
                System.Diagnostics.Process.Start(sample_path);
            }
            else
            {
                // A missing folder shows its path with the same not-found message and title as the
                // help file.
                System.Windows.MessageBox.Show(sample_path + Properties.Resources.String655,
                                         Properties.Resources.String197,
                                         MessageBoxButton.OK,
                                         MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Readのショートカットキー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandBinding_Executed_Read(object sender, ExecutedRoutedEventArgs e)
        {
            // Same dialog as the Read menu item; rebuilding the tabs causes the axis and G code
            // tables to be refilled through the tab SelectionChanged handlers that Add_TabItem
            // triggers.
            FileSelectWindow FileSelect;
            FileSelect = new FileSelectWindow();
            FileSelect.ShowDialog();

            // Clearing first keeps Add_TabItem from adding path tabs after the old ones.
            TabConKikai.Items.Clear();
            TabConJiku.Items.Clear();
            TabConGcode.Items.Clear();
            Add_TabItem();
            // The spec grids get fresh list objects, which rebuild their rows from the current
            // data.
            ControllerDataGrid.DataContext = new ControlList();
            BasicSpecDataGrid.DataContext = new BasicSpecList();
            ProgCoordSysDataGrid.DataContext = new FiveAxisList();

            // ファイル読み込みに成功していれば出力メニューを有効にする
            if (DataStore.DataExist == true)
            {
                // As with the menu item, Output is enabled after a successful load and never
                // disabled here.
                this.Output.IsEnabled = true;
            }

        }

        /// <summary>
        /// Outputのショートカットキー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandBinding_Executed_Output(object sender, ExecutedRoutedEventArgs e)
        {
            // The output menu item stays disabled until data is loaded, and this guard gives the
            // shortcut the same rule.
            if (DataStore.DataExist == true)
            {
                FileOutput FileOutputWindow = new FileOutput();
                FileOutputWindow.FileOutputDialog(MainWindow.DataStore.Select_Language);
            }
        }

        /// <summary>
        /// Exitのショートカットキー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandBinding_Executed_Exit(object sender, ExecutedRoutedEventArgs e)
        {
            // Same effect as closing the window through Window_Closing.
            App.Current.Shutdown();
        }

        /// <summary>
        /// 日本語のショートカットキー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandBinding_Executed_Japanese(object sender, ExecutedRoutedEventArgs e)
        {
            //日本語を選択
            Japanese.IsChecked = true;
            // Same sequence as Language_Click for Japanese: switch culture, redraw, convert the
            // loaded data, rebuild tabs and grids, then save the setting.
            English.IsChecked = false;
            DataStore.Select_Language = LANG_JPN;
            Properties.Resources.Culture = CultureInfo.GetCultureInfo(CULT_JPN);

            // The culture is set before the redraw and conversion so both read Japanese resources.
            XAML_Redraw();
            // Regenerates the display data in the new language before the grids are rebound to it.
            FileSelectWindow.Data_ConversionWithExistedData();


            ControllerDataGrid.DataContext = new ControlList();
            BasicSpecDataGrid.DataContext = new BasicSpecList();
            ProgCoordSysDataGrid.DataContext = new FiveAxisList();
            TabConKikai.Items.Clear();
            TabConJiku.Items.Clear();
            TabConGcode.Items.Clear();
            Add_TabItem();
            // Retitles the two G code columns, which are then cleared and rebuilt with the same
            // headers.
            DataGrid_GCode.Columns[0].Header = Properties.Resources.String218;
            DataGrid_GCode.Columns[1].Header = Properties.Resources.String219;
            DataGrid_AxisInfo.Columns.Clear();
            DataGrid_GCode.Columns.Clear();
            InitTables_AxisInfo();
            InitTables_GCode();

            // Saves the choice so the next start uses it without checking the OS culture.
            System.IO.StreamWriter file_w = new System.IO.StreamWriter(SETTING_FILE, false);
            file_w.WriteLine("Select_Language=" + MainWindow.DataStore.Select_Language);
            file_w.Close();
        }

        /// <summary>
        /// 英語のショートカットキー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandBinding_Executed_English(object sender, ExecutedRoutedEventArgs e)
        {
            //英語を選択
            Japanese.IsChecked = false;
            // Mirror of the Japanese shortcut, fixed to English.
            English.IsChecked = true;
            DataStore.Select_Language = LANG_ENG;
            Properties.Resources.Culture = CultureInfo.GetCultureInfo(CULT_ENG);

            // The culture was switched just above, so the redrawn headers and converted data are
            // in English.
            XAML_Redraw();
            FileSelectWindow.Data_ConversionWithExistedData();


            ControllerDataGrid.DataContext = new ControlList();
            BasicSpecDataGrid.DataContext = new BasicSpecList();
            ProgCoordSysDataGrid.DataContext = new FiveAxisList();
            TabConKikai.Items.Clear();
            TabConJiku.Items.Clear();
            TabConGcode.Items.Clear();
            Add_TabItem();
            DataGrid_GCode.Columns[0].Header = Properties.Resources.String218;
            DataGrid_GCode.Columns[1].Header = Properties.Resources.String219;
            DataGrid_AxisInfo.Columns.Clear();
            DataGrid_GCode.Columns.Clear();
            InitTables_AxisInfo();
            InitTables_GCode();

            // Overwrites Setting.ini with the English choice in the form that Initialize_Setting
            // parses.
            System.IO.StreamWriter file_w = new System.IO.StreamWriter(SETTING_FILE, false);
            file_w.WriteLine("Select_Language=" + MainWindow.DataStore.Select_Language);
            file_w.Close();
        }

        /// <summary>
        /// Ｈｅｌｐのショートカットキー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandBinding_Executed_Help(object sender, ExecutedRoutedEventArgs e)
        {
            // Uses the same lookup and missing-file message as the Help menu.
            Help_Display();
        }

        /// <summary>
        /// バージョン情報のショートカットキー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandBinding_Executed_Version(object sender, ExecutedRoutedEventArgs e)
        {
            // Same modal dialog as the Version menu item.
            VersionWindow ver = new VersionWindow();
            ver.ShowDialog();
        }

        /// <summary>
        /// サンプルNCプログラム起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortcutKey_SampleNcProgram(object sender, ExecutedRoutedEventArgs e)
        {
            // Same folder and behaviour as the menu item and the link.
            Open_SampleProgramDirectory();
        }

        /// <summary>
        /// メニューから言語設定をした際のキー操作利便性改善のための処理
        /// L入力時に日本語・英語の設定を行うメニューをフォーカスする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Set_Language_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing L on the language menu opens its submenu and moves focus to the first
            // entry, so the arrow keys can choose a language at once.
            if (Key.L == e.Key)
            {
                // The sender and its first child are cast to MenuItem, so the first item under the
                // language menu must be a MenuItem.
                var menuItem = (MenuItem)sender;
                menuItem.IsSubmenuOpen = true;
                ((MenuItem)menuItem.Items[0]).Focus();
            }
        } 
    }
}

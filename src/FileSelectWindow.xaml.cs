/*
 * Lets the user pick three configuration files and passes their paths to
 * PDATLib.get_cnc_information. On success it reads machine, axis and G-code settings from pdat.dat
 * in the application base directory into both MainWindow.Display_Data and
 * MainWindow.Display_Data_Copy. Data_Conversion then overwrites coded values in Display_Data with
 * resource text, while Display_Data_Copy keeps the codes that every later conversion compares
 * against. G05.1, G10.8, G43.4 and G43.5 entries with a value of ten or more are split into two
 * rows, which raises the per-path G-code count in both stores. Library errors and an invalid path
 * count are shown in message boxes and leave the window open; success sets
 * MainWindow.DataStore.DataExist and closes the window.
 */
using System;
using System.Windows;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Text;
using System.Reflection;


namespace ActiveGcodeChecker
{
    /// <summary>
    /// FileSelectWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class FileSelectWindow : Window
    {
        // ウインドウズシステムフラグ取得用定数
        private const int WS_SYSMENU = 0x80000;
        /// <summary>
        /// GWL_STYLE selects the window style word for GetWindowLong and SetWindowLong. WS_SYSMENU
        /// is the style bit that gives the title bar its system menu, and OnSourceInitialized
        /// clears it.
        /// </summary>
        private const int GWL_STYLE = -16;

        /// <summary>
        /// Separator placed between resource texts when several lines are joined into one message
        /// box, as in the Error_File branches of Ok_Click.
        /// </summary>
        private const string LINE_BREAK = "\n";
        /// <summary>
        /// Fallback text for a library return code or Error_File value that no branch in Ok_Click
        /// recognizes. It is a literal rather than a resource entry, so it reads the same in every
        /// language.
        /// </summary>
        private const string UNEXPECTED_ERROR = "unexpected error";

        //G-Code参照
        private const string PDAT_FILENAME = "pdat.dat";
        /// <summary>
        /// Capacity of the single StringBuilder reused for every pdat.dat read. The same number is
        /// passed as nSize, so a value longer than 1023 characters comes back cut to fit the
        /// buffer.
        /// </summary>
        private const int GET_PDATLINE = 1024;

        /// <summary>
        /// Raw G-code numbers exactly as they are stored in the g_number keys of pdat.dat, used as
        /// case labels in Data_Conversion. Matching is plain string equality, so "4.1" matches
        /// GNUM_G041 but "04.1", "4.10" or " 4.1" fall to the default case and are shown as
        /// GNUM_UNKNOWN.
        /// </summary>
        private const string GNUM_G00 = "0";//"G00"
        private const string GNUM_G01 = "1";//"G01"
        private const string GNUM_G02 = "2";//"G02"
        private const string GNUM_G03 = "3";//"G03"
        private const string GNUM_G04 = "4";//"G04"
        private const string GNUM_G041 = "4.1";//"G04.1"
        private const string GNUM_G05 = "5";//"G05"
        private const string GNUM_G051 = "5.1";//"G05.1"
        private const string GNUM_G054 = "5.4";//"G05.4"
        private const string GNUM_G08 = "8";//"G08"
        private const string GNUM_G081 = "8.1";//"G08.1"
        private const string GNUM_G09 = "9";//"G09"
        private const string GNUM_G10 = "10";//"G10"
        private const string GNUM_G108 = "10.8";//"G10.8"
        private const string GNUM_G11 = "11";//"G11"
        private const string GNUM_G17 = "17";//"G17"
        private const string GNUM_G18 = "18";//"G18"
        private const string GNUM_G19 = "19";//"G19"
        private const string GNUM_G20 = "20";//"G20"
        private const string GNUM_G21 = "21";//"G21"
        private const string GNUM_G27 = "27";//"G27"
        private const string GNUM_G28 = "28";//"G28"
        private const string GNUM_G282 = "28.2";//"G28.2"
        private const string GNUM_G29 = "29";//"G29"
        private const string GNUM_G30 = "30";//"G30"
        private const string GNUM_G302 = "30.2";//"G30.2"
        private const string GNUM_G31 = "31";//"G31"
        private const string GNUM_G38 = "38";//"G38"
        private const string GNUM_G39 = "39";//"G39"
        private const string GNUM_G40 = "40";//"G40"
        private const string GNUM_G41 = "41";//"G41"
        private const string GNUM_G412 = "41.2";//"G41.2"
        private const string GNUM_G413 = "41.3";//"G41.3"
        private const string GNUM_G416 = "41.6";//"G41.6"
        private const string GNUM_G42 = "42";//"G42"
        private const string GNUM_G422 = "42.2";//"G42.2"
        private const string GNUM_G426 = "42.6";//"G42.6"
        private const string GNUM_G43 = "43";//"G43"
        private const string GNUM_G434 = "43.4";//"G43.4"
        private const string GNUM_G435 = "43.5";//"G43.5"
        private const string GNUM_G438 = "43.8";//"G43.8"
        private const string GNUM_G439 = "43.9";//"G43.9"
        private const string GNUM_G44 = "44";//"G44"
        private const string GNUM_G48 = "48";//"G48"
        private const string GNUM_G49 = "49";//"G49"
        private const string GNUM_G491 = "49.1";//"G49.1"
        private const string GNUM_G52 = "52";//"G52"
        private const string GNUM_G53 = "53";//"G53"
        private const string GNUM_G531 = "53.1";//"G53.1"
        private const string GNUM_G532 = "53.2";//"G53.2"
        private const string GNUM_G536 = "53.6";//"G53.6"
        private const string GNUM_G54 = "54";//"G54"
        private const string GNUM_G541 = "54.1";//"G54.1"
        private const string GNUM_G544 = "54.4";//"G54.4"
        private const string GNUM_G55 = "55";//"G55"
        private const string GNUM_G56 = "56";//"G56"
        private const string GNUM_G57 = "57";//"G57"
        private const string GNUM_G58 = "58";//"G58"
        private const string GNUM_G59 = "59";//"G59"
        private const string GNUM_G61 = "61";//"G61"
        private const string GNUM_G63 = "63";//"G63"
        private const string GNUM_G64 = "64";//"G64"
        private const string GNUM_G65 = "65";//"G65"
        private const string GNUM_G66 = "66";//"G66"
        private const string GNUM_G661 = "66.1";//"G66.1"
        private const string GNUM_G67 = "67";//"G67"
        private const string GNUM_G682 = "68.2";//"G68.2"
        private const string GNUM_G683 = "68.3";//"G68.3"
        private const string GNUM_G684 = "68.4";//"G68.4"
        private const string GNUM_G69 = "69";//"G69"
        private const string GNUM_G70 = "70";//"G70"
        private const string GNUM_G71 = "71";//"G71"
        private const string GNUM_G73 = "73";//"G73"
        private const string GNUM_G74 = "74";//"G74"
        private const string GNUM_G76 = "76";//"G76"
        private const string GNUM_G80 = "80";//"G80"
        private const string GNUM_G81 = "81";//"G81"
        private const string GNUM_G82 = "82";//"G82"
        private const string GNUM_G83 = "83";//"G83"
        private const string GNUM_G84 = "84";//"G84"
        private const string GNUM_G842 = "84.2";//"G84.2"
        private const string GNUM_G843 = "84.3";//"G84.3"
        private const string GNUM_G85 = "85";//"G85"
        private const string GNUM_G86 = "86";//"G86"
        private const string GNUM_G87 = "87";//"G87"
        private const string GNUM_G88 = "88";//"G88"
        private const string GNUM_G89 = "89";//"G89"
        private const string GNUM_G90 = "90";//"G90"
        private const string GNUM_G91 = "91";//"G91"
        private const string GNUM_G911 = "91.1";//"G91.1"
        private const string GNUM_G92 = "92";//"G92"
        private const string GNUM_G921 = "92.1";//"G92.1"
        private const string GNUM_G94 = "94";//"G94"
        private const string GNUM_G98 = "98";//"G98"
        private const string GNUM_G99 = "99";//"G99"
        /// <summary>
        /// Placeholder written into Display_Data for any G-code, 5-axis type, coordinate code or
        /// motion type that no branch recognizes.
        /// </summary>
        private const string GNUM_UNKNOWN = "-";//"-"
        /// <summary>
        /// Codes compared against mchn_type, mchn_5ax_type, prg_coordinate, axis_type, abs_rot_dir
        /// and rollover. Several share the same string ("0" is used by five of them), so each
        /// constant only has meaning against the one field Data_Conversion compares it with.
        /// </summary>
        private const string NC_LATHE = "0";//"NC旋盤"
        private const string TOOL_ROTATION = "2";//"工具回転"
        private const string TABLE_ROTATION = "12";//"テーブル回転"
        private const string MIX_ROTATION = "21";//"ミックス回転"
        private const string TABLE_COORD_INIT = "0";//"テーブル座標(初期化)"
        private const string WORKPIECE_COORD = "1";//"ワーク座標"
        private const string TABLE_COORD_NOINIT = "2";//"テーブル座標(初期化しない)"
        private const string LINEAR_AXIS = "0";//"直動軸"
        private const string CLOSER_DIRECTION = "0";//"0:最短(Normal)"
        private const string SIGNED_DIRECTION = "1";//"1:符号(Positive/Negative)"
        private const string ROLLOVER_DISABLE = "0";//"無効"
        private const string ROLLOVER_ENABLE = "1";//"有効"
        /// <summary>
        /// Lowest path_num that Ok_Click accepts; a count of zero or less sets error -3 and stops
        /// the load before any per-path array is touched.
        /// </summary>
        private const int MINIMUM_PATH = 1;//パスが1以下の場合エラー

        //ヘルプマニュアル
        public const string CNC_OPE_MANUAL_ENG = @"\doc\OpeManualForCNC_E.pdf";
        /// <summary>
        /// Manual locations relative to the executable's folder. The leading backslash lets
        /// Cnc_OpeManual_Open append them directly onto the Path.GetDirectoryName result, which
        /// carries no trailing separator.
        /// </summary>
        public const string CNC_OPE_MANUAL_JPN = @"\doc\OpeManualForCNC_J.pdf";

        // ウインドウズシステムフラグ取得用関数
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// The user32 pair reads and writes the style word addressed by GWL_STYLE; the style is
        /// handled as a 32-bit int on both sides so the value read can be masked and written back
        /// unchanged apart from the cleared bit.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        // Ini読取用関数インポート
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileString(
            string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName
        );

        /// <summary>
        /// Runs once the window's Win32 handle exists; WindowInteropHelper.Handle is zero before
        /// that point, so the style cannot be changed from the constructor. Clearing WS_SYSMENU
        /// removes the title-bar system menu together with its close box.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // Winodwsシステムメニューの削除
            base.OnSourceInitialized(e);
            
            // base.OnSourceInitialized runs first so that the HWND has been created before its
            // handle is taken here.
            System.IntPtr handle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            // Read-modify-write of the style: only the system-menu bit is cleared, and every other
            // style bit read here is written back as it was.
            int topmostwindow = GetWindowLong(handle, GWL_STYLE);
            topmostwindow &= ~WS_SYSMENU;
            SetWindowLong(handle, GWL_STYLE, topmostwindow);
        }
        //ウィンドウのイベントハンドラー
        //ウィンドウが生成されるときに発生
        public FileSelectWindow()
        {
            // Builds the controls declared in the window's markup, so sysconf_name, cncpara_name,
            // cncidnum_name and reader exist before any handler in this class can run.
            InitializeComponent();
        }

        //「参照」ボタン(sysconf.cfg)
        private void Sysconf_Click(object sender, RoutedEventArgs e)
        {
            // Browse handler for the sysconf box. The dialog is preset with the shared filter
            // String658 and a default name from resources; the chosen name replaces the box text
            // only when ShowDialog returns true, so cancelling (false) leaves the earlier text as
            // it was.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = Properties.Resources.String658;
            dlg.FileName = Properties.Resources.StrSysconfDefaultFileName;

            Nullable<bool> result = dlg.ShowDialog();

            if (result == true) {
                // Open document
                sysconf_name.Text = dlg.FileName;
                // The caret is placed after the last character and focus moved to the box, so the
                // end of a long path, where the file name sits, is the part left in view.
                sysconf_name.Select(sysconf_name.Text.Length, 0);
                sysconf_name.Focus();
            }
        }

        //「参照」ボタン(cncpara.cfg)
        private void Cncpara_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as Sysconf_Click, differing only in the default file name and in writing
            // to the cncpara box.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = Properties.Resources.String658;
            dlg.FileName = Properties.Resources.StrParamDefaultFileName;

            Nullable<bool> result = dlg.ShowDialog();

            if (result == true) {
                // Open document
                cncpara_name.Text = dlg.FileName;
                cncpara_name.Select(cncpara_name.Text.Length, 0);
                cncpara_name.Focus();
            }
        }

        //「参照」ボタン(cncidnum.cfg)
        private void Cncidnum_Click(object sender, RoutedEventArgs e)
        {
            // Same flow for the cncidnum box. The paths are only held as text in the boxes here;
            // Ok_Click reads all three boxes again when it runs.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = Properties.Resources.String658;
            dlg.FileName = Properties.Resources.StrCncIdDefaultFileName;

            Nullable<bool> result = dlg.ShowDialog();

            if (result == true)
            {
                // Open document
                cncidnum_name.Text = dlg.FileName;
                cncidnum_name.Select(cncidnum_name.Text.Length, 0);
                cncidnum_name.Focus();
            }
        }

        //「OK」ボタン
        private void Ok_Click(object sender, EventArgs e)
        {
            // Runs in three stages that must stay in order: the library check of the three chosen
            // files, the read of pdat.dat into both shared stores, then Data_Conversion. The
            // pdat.dat loops size themselves from counts read earlier in this same handler
            // (path_num, then axis_num and total_g_num), and Data_Conversion visits only slots
            // filled here.
            PDATLib.FILE_PATHS file_path;
            file_path.sys_file = sysconf_name.Text;
            file_path.cncid_file = cncidnum_name.Text;
            file_path.para_file = cncpara_name.Text;
            PDATLib.ERR_DETAIL err_detail;
            // Both fields of the error detail start at zero before the call, so the Error_File
            // value read afterwards is the one left by get_cnc_information.
            err_detail.Error_File = 0;
            err_detail.Reserve = 0;
            // A return of 0 means the files were accepted. -1 and -2 are explained through
            // Error_File, and any other non-zero value shows UNEXPECTED_ERROR. Every failure
            // returns before pdat.dat is read, so shared data from an earlier successful load
            // stays untouched.
            int iErrType = PDATLib.get_cnc_information(ref file_path, ref err_detail);
            
            if (0 != iErrType)//iErrTypeがエラー番号
            {
                // Error_File is read as a sum of three flags: 1 adds the sysconf line (String649),
                // 2 the cncid line (String650) and 4 the cncpara line (String651). For example 5 =
                // 1 + 4 shows the String647 heading, then String649, then String651. Values
                // outside 1 to 7, including 0, show UNEXPECTED_ERROR.
                if (-1 == iErrType)
                {
                    if (err_detail.Error_File == 1)//sysconf.cfg
                    {
                        MessageBox.Show(Properties.Resources.String647 + LINE_BREAK + Properties.Resources.String649);
                    }
                    else if (err_detail.Error_File == 2)//cncid.cfg
                    {
                        MessageBox.Show(Properties.Resources.String647 + LINE_BREAK + Properties.Resources.String650);
                    }
                    else if (err_detail.Error_File == 3)//sysconf.cfg&cncid.cfg
                    {
                        MessageBox.Show(
                            Properties.Resources.String647 + LINE_BREAK 
                            + Properties.Resources.String649 + LINE_BREAK 
                            + Properties.Resources.String650
                        );
                    }
                    else if (err_detail.Error_File == 4)//cncpara.cfg
                    {
                        MessageBox.Show(Properties.Resources.String647 + LINE_BREAK + Properties.Resources.String651);
                    }
                    else if (err_detail.Error_File == 5)//sysconf.cfg&cncpara.cfg
                    {
                        MessageBox.Show(
                            Properties.Resources.String647 + LINE_BREAK 
                            + Properties.Resources.String649 + LINE_BREAK 
                            + Properties.Resources.String651
                        );
                    }
                    else if (err_detail.Error_File == 6)//cncid.cfg&cncpara.cfg
                    {
                        MessageBox.Show(
                            Properties.Resources.String647 + LINE_BREAK 
                            + Properties.Resources.String650 + LINE_BREAK 
                            + Properties.Resources.String651
                        );
                    }
                    else if (err_detail.Error_File == 7)//sysconf.cfg&cncid.cfg&cncpara.cfg
                    {
                        MessageBox.Show(
                            Properties.Resources.String647 + LINE_BREAK 
                            + Properties.Resources.String649 + LINE_BREAK 
                            + Properties.Resources.String650 + LINE_BREAK 
                            + Properties.Resources.String651
                        );
                    }
                    else
                    {
                        MessageBox.Show(UNEXPECTED_ERROR);
                    }
                }
                //読込先がパソコンの場合、エラー
                else if (-2 == iErrType)
                {
                    // Same decoding of Error_File as the -1 branch, with String648 as the heading
                    // line instead of String647.
                    if (err_detail.Error_File == 1)//sysconf.cfg
                    {
                        MessageBox.Show(Properties.Resources.String648 + LINE_BREAK + Properties.Resources.String649);
                    }
                    else if (err_detail.Error_File == 2)//cncid.cfg
                    {
                        MessageBox.Show(Properties.Resources.String648 + LINE_BREAK + Properties.Resources.String650);
                    }
                    else if (err_detail.Error_File == 3)//sysconf.cfg&cncid.cfg
                    {
                        MessageBox.Show(
                            Properties.Resources.String648 + LINE_BREAK 
                            + Properties.Resources.String649 + LINE_BREAK 
                            + Properties.Resources.String650
                        );
                    }
                    else if (err_detail.Error_File == 4)//cncpara.cfg
                    {
                        MessageBox.Show(Properties.Resources.String648 + LINE_BREAK + Properties.Resources.String651);
                    }
                    else if (err_detail.Error_File == 5)//sysconf.cfg&cncpara.cfg
                    {
                        MessageBox.Show(
                            Properties.Resources.String648 + LINE_BREAK 
                            + Properties.Resources.String649 + LINE_BREAK 
                            + Properties.Resources.String651
                        );
                    }
                    else if (err_detail.Error_File == 6)//cncid.cfg&cncpara.cfg
                    {
                        MessageBox.Show(
                            Properties.Resources.String648 + LINE_BREAK 
                            + Properties.Resources.String650 + LINE_BREAK 
                            + Properties.Resources.String651
                        );
                    }
                    else if (err_detail.Error_File == 7)//sysconf.cfg&cncid.cfg&cncpara.cfg
                    {
                        MessageBox.Show(
                            Properties.Resources.String648 + LINE_BREAK 
                            + Properties.Resources.String649 + LINE_BREAK 
                            + Properties.Resources.String650 + LINE_BREAK 
                            + Properties.Resources.String651
                        );
                    }
                    else
                    {
                        MessageBox.Show(UNEXPECTED_ERROR);
                    }
                }
                else
                {
                    // Any return other than 0, -1 or -2 lands here, and Error_File is not
                    // examined.
                    MessageBox.Show(UNEXPECTED_ERROR);
                }

                // Leaves the window open with the paths still filled in, so the user can change
                // them and press OK again.
                return;
            }



            // pdat.dat is looked up in the application base directory, not the current directory.
            // GetPrivateProfileString reads INI-style sections and keys from it; a missing file,
            // section or key puts the default "Error" into the buffer instead of failing the call.
            string FilePath_PDATLine = AppDomain.CurrentDomain.BaseDirectory + PDAT_FILENAME;
            // One buffer serves every read below. Each call overwrites it and s.ToString() is
            // taken right after, so each read must stay paired with the stores that follow it
            // before the next call reuses the buffer.
            StringBuilder s = new StringBuilder(GET_PDATLINE);

            //pdat.datから入力
            GetPrivateProfileString("System_inf", "model_name", "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
            // model_name, model_symbol, series_name and edition are stored as text with no check,
            // so a missing key leaves the literal "Error" in both stores; Data_Conversion never
            // rewrites these four fields.
            MainWindow.Display_Data.model_name = s.ToString();
            MainWindow.Display_Data_Copy.model_name = s.ToString();
            GetPrivateProfileString("System_inf", "model_symbol", "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
            MainWindow.Display_Data.model_symbol = s.ToString();
            MainWindow.Display_Data_Copy.model_symbol = s.ToString();
            GetPrivateProfileString("System_inf", "series_name", "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
            MainWindow.Display_Data.series_name = s.ToString();
            MainWindow.Display_Data_Copy.series_name = s.ToString();
            GetPrivateProfileString("System_inf", "edition", "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
            MainWindow.Display_Data.edition = s.ToString();
            MainWindow.Display_Data_Copy.edition = s.ToString();
            GetPrivateProfileString("Path_Axis_inf", "path_num", "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
            // path_num bounds every per-path loop in this handler and in Data_Conversion, which
            // parses it again from Display_Data.
            MainWindow.Display_Data.path_num = s.ToString();
            MainWindow.Display_Data_Copy.path_num = s.ToString();
            // Int32.Parse needs a plain integer, so an "Error" default or any non-numeric value
            // throws FormatException here, before the path-count check is reached.
            int iPathNum = Int32.Parse(MainWindow.Display_Data.path_num);
            
            // Zero or negative counts set error -3. The four header fields and path_num above have
            // already been overwritten in both stores, so a rejected file still replaces them,
            // while every per-path array keeps its earlier content.
            if(iPathNum < MINIMUM_PATH)//パスが1以下の場合エラー
            {
                iErrType = -3;
            }

            if(iErrType == 0)
            {
                // 正常時処理
                //軸数の読込
                for (int i = 0; i < iPathNum; i++)
                {
                    // Keys number paths from 1 with at least two digits: path index 0 reads
                    // "axis_num_01" and "unit_mcn_type_01", and index 9 reads the keys ending in
                    // "_10".
                    int ino_1 = (i + 1);
                    string ino_str1 = ino_1.ToString("D2");
                    GetPrivateProfileString("Path_Axis_inf", "axis_num_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    // axis_num[i] is parsed later to size the axis loop, so it must hold an
                    // integer. Every array written here must have at least iPathNum slots, or the
                    // assignment throws IndexOutOfRangeException.
                    MainWindow.Display_Data.axis_num[i] = s.ToString();
                    MainWindow.Display_Data_Copy.axis_num[i] = s.ToString();
                    GetPrivateProfileString("Path_Axis_inf", "unit_mcn_type_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    MainWindow.Display_Data.unit_mcn_type[i] = s.ToString();
                    MainWindow.Display_Data_Copy.unit_mcn_type[i] = s.ToString();
                }

                //機械構成の読込
                for (int i = 0; i < iPathNum; i++)
                {
                    int ino_1 = (i + 1);
                    string ino_str1 = ino_1.ToString("D2");
                    // Mchn_conf has its own axis_num_NN key; it goes into mchn_axis_num, so the
                    // Path_Axis_inf value that sizes the axis loop below is not replaced.
                    GetPrivateProfileString("Mchn_conf", "mchn_type_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    MainWindow.Display_Data.mchn_type[i] = s.ToString();
                    MainWindow.Display_Data_Copy.mchn_type[i] = s.ToString();
                    GetPrivateProfileString("Mchn_conf", "axis_num_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    MainWindow.Display_Data.mchn_axis_num[i] = s.ToString();
                    MainWindow.Display_Data_Copy.mchn_axis_num[i] = s.ToString();
                    GetPrivateProfileString("Mchn_conf", "sp_num_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    MainWindow.Display_Data.sp_num[i] = s.ToString();
                    MainWindow.Display_Data_Copy.sp_num[i] = s.ToString();
                    GetPrivateProfileString("Mchn_conf", "basic_plain_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    MainWindow.Display_Data.basic_plain[i] = s.ToString();
                    MainWindow.Display_Data_Copy.basic_plain[i] = s.ToString();
                    // sp_num, basic_plain and unit_type are stored raw in both stores and are
                    // never turned into text by Data_Conversion; mchn_type from this section is.
                    GetPrivateProfileString("Mchn_conf", "unit_type_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    MainWindow.Display_Data.unit_type[i] = s.ToString();
                    MainWindow.Display_Data_Copy.unit_type[i] = s.ToString();
                }

                //機械タイプの読込
                for (int i = 0; i < iPathNum; i++)
                {
                    int ino_1 = (i + 1);
                    string ino_str1 = ino_1.ToString("D2");
                    // mchn_5ax_type and prg_coordinate are later mapped to resource text;
                    // sp_direction is stored raw and left as it is.
                    GetPrivateProfileString("Mchn_5ax_conf", "mchn_5ax_type_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    MainWindow.Display_Data.mchn_5ax_type[i] = s.ToString();
                    MainWindow.Display_Data_Copy.mchn_5ax_type[i] = s.ToString();
                    GetPrivateProfileString("Mchn_5ax_conf", "prg_coordinate_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    MainWindow.Display_Data.prg_coordinate[i] = s.ToString();
                    MainWindow.Display_Data_Copy.prg_coordinate[i] = s.ToString();
                    GetPrivateProfileString("Mchn_5ax_conf", "sp_direction_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    MainWindow.Display_Data.sp_direction[i] = s.ToString();
                    MainWindow.Display_Data_Copy.sp_direction[i] = s.ToString();
                }

                //軸情報の読込
                for (int i = 0; i < iPathNum; i++)
                {
                    // The axis count comes from the Path_Axis_inf axis_num read for this path. A
                    // path with 0 axes reads nothing in this loop and leaves its axis rows holding
                    // whatever they held before.
                    int iAxisTotal = Int32.Parse(MainWindow.Display_Data.axis_num[i]);
                    for (int j = 0; j < iAxisTotal; j++)
                    {
                        int ino_1 = (i + 1);
                        string ino_str1 = ino_1.ToString("D2");
                        int ino_2 = (j + 1);
                        string ino_str2 = ino_2.ToString("D2");
                        // Axis keys join path and axis numbers, each padded to two digits: path
                        // index 1 with axis index 2 reads "axis_name_02_03".
                        GetPrivateProfileString("Axis_conf", "axis_name_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.axis_name[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.axis_name[i, j] = s.ToString();
                        GetPrivateProfileString("Axis_conf", "basic_ax_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.basic_ax[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.basic_ax[i, j] = s.ToString();
                        GetPrivateProfileString("Axis_conf", "axis_type_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.axis_type[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.axis_type[i, j] = s.ToString();
                        GetPrivateProfileString("Axis_conf", "min_unit_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.min_unit[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.min_unit[i, j] = s.ToString();
                        // limit_posi, limit_nega, max_fdrate, max_rapid, min_unit and basic_ax are
                        // kept as raw text; only axis_type, rollover and abs_rot_dir are rewritten
                        // by Data_Conversion.
                        GetPrivateProfileString("Axis_conf", "limit_posi_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.limit_posi[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.limit_posi[i, j] = s.ToString();
                        GetPrivateProfileString("Axis_conf", "limit_nega_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.limit_nega[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.limit_nega[i, j] = s.ToString();
                        GetPrivateProfileString("Axis_conf", "max_fdrate_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.max_fdrate[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.max_fdrate[i, j] = s.ToString();
                        GetPrivateProfileString("Axis_conf", "max_rapid_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.max_rapid[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.max_rapid[i, j] = s.ToString();
                        GetPrivateProfileString("Axis_conf", "rollover_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.rollover[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.rollover[i, j] = s.ToString();
                        GetPrivateProfileString("Axis_conf", "abs_rot_dir_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.abs_rot_dir[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.abs_rot_dir[i, j] = s.ToString();
                    }
                }

                //G指令情報の読込
                for (int i = 0; i < iPathNum; i++)
                {
                    int ino_1 = (i + 1);
                    string ino_str1 = ino_1.ToString("D2");
                    // total_g_num is read before its entries because it bounds the inner loop for
                    // this path.
                    GetPrivateProfileString("Available_Gcode", "total_g_num_" + ino_str1, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                    MainWindow.Display_Data.total_g_num[i] = s.ToString();
                    MainWindow.Display_Data_Copy.total_g_num[i] = s.ToString();
                    // This count sizes the G-code loop here; Data_Conversion may later raise it in
                    // both stores when it splits a combined entry into two rows.
                    int iPath = Int32.Parse(MainWindow.Display_Data.total_g_num[i]);//ここにはcfg情報を使用
                    for (int j = 0; j < iPath; j++)
                    {
                        int ino_2 = (j + 1);
                        string ino_str2 = ino_2.ToString("D2");
                        // g_number holds the raw code matched against the GNUM_ constants;
                        // motion_type holds the sub-type digit or a combined two-digit value, and
                        // cstmg_flg travels with its row when Data_Conversion shifts rows down.
                        GetPrivateProfileString("Available_Gcode", "g_number_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.g_number[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.g_number[i, j] = s.ToString();
                        GetPrivateProfileString("Available_Gcode", "motion_type_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.motion_type[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.motion_type[i, j] = s.ToString();
                        GetPrivateProfileString("Available_Gcode", "cstmg_flg_" + ino_str1 + "_" + ino_str2, "Error", s, Convert.ToUInt32(s.Capacity), FilePath_PDATLine);
                        MainWindow.Display_Data.cstmg_flg[i, j] = s.ToString();
                        MainWindow.Display_Data_Copy.cstmg_flg[i, j] = s.ToString();
                    }
                }

                // Conversion runs only after every array is filled, because it reads codes from
                // Display_Data_Copy and overwrites the matching Display_Data slots in place.
                Data_Conversion();

                // DataExist is only set here, after a load and its conversion have both finished;
                // Data_ConversionWithExistedData checks it before converting again.
                if (!MainWindow.DataStore.DataExist)
                {
                    MainWindow.DataStore.DataExist = true;
                }

                // Closing is the success signal; every error path leaves the window open.
                Close();//自身を閉じる
            }
            else
            {
                //エラー説明
                ErrorMessageDisplay(iErrType);
            }
        }

        /// <summary>
        /// Re-runs Data_Conversion over data already loaded and reports whether it did. With
        /// DataExist false, nothing is touched and false is returned. A second run reads the same
        /// codes from Display_Data_Copy; entries split on the first run already hold their single
        /// digits and the raised count there, so for two-digit values they are not split again.
        /// </summary>
        public static Boolean Data_ConversionWithExistedData()
        {
            if (MainWindow.DataStore.DataExist)
            {
                Data_Conversion();

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Turns the raw codes kept in Display_Data_Copy into display text in Display_Data for
        /// every path: machine type, 5-axis type, program coordinate, then per-axis type, rotation
        /// direction and rollover, then each G-code with its motion type. Counts are parsed from
        /// the stores, so a non-numeric path_num, axis_num or total_g_num throws FormatException.
        /// </summary>
        private static void Data_Conversion()
        {
            //データ変換処理
            int iPathNum = Int32.Parse(MainWindow.Display_Data.path_num);
            for (int i = 0; i < iPathNum; i++)
            {
                // Only "0" maps to String111; any other value, including the "Error" default, maps
                // to String112.
                if (MainWindow.Display_Data_Copy.mchn_type[i].Equals(NC_LATHE))
                {
                    MainWindow.Display_Data.mchn_type[i] = Properties.Resources.String111;
                }
                else
                {
                    MainWindow.Display_Data.mchn_type[i] = Properties.Resources.String112;
                }
            }

            for (int i = 0; i < iPathNum; i++)
            {
                int iAxis = Int32.Parse(MainWindow.Display_Data_Copy.axis_num[i]);
                for (int j = 0; j < iPathNum; j++)
                {
                    // Three 5-axis codes map to resource text: "2" to String113, "12" to String114
                    // and "21" to String115; anything else becomes "-".
                    if (MainWindow.Display_Data_Copy.mchn_5ax_type[i].Equals(TOOL_ROTATION))
                    {
                        MainWindow.Display_Data.mchn_5ax_type[i] = Properties.Resources.String113;
                    }
                    else if (MainWindow.Display_Data_Copy.mchn_5ax_type[i].Equals(TABLE_ROTATION))
                    {
                        MainWindow.Display_Data.mchn_5ax_type[i] = Properties.Resources.String114;
                    }
                    else if (MainWindow.Display_Data_Copy.mchn_5ax_type[i].Equals(MIX_ROTATION))
                    {
                        MainWindow.Display_Data.mchn_5ax_type[i] = Properties.Resources.String115;
                    }
                    else
                    {
                        MainWindow.Display_Data.mchn_5ax_type[i] = GNUM_UNKNOWN;
                    }

                    // Coordinate codes "0", "1" and "2" each map to their own text, and any other
                    // value becomes "-".
                    if (MainWindow.Display_Data_Copy.prg_coordinate[i].Equals(TABLE_COORD_INIT))
                    {
                        MainWindow.Display_Data.prg_coordinate[i] = Properties.Resources.String116;
                    }
                    else if (MainWindow.Display_Data_Copy.prg_coordinate[i].Equals(WORKPIECE_COORD))
                    {
                        MainWindow.Display_Data.prg_coordinate[i] = Properties.Resources.String117;
                    }
                    else if (MainWindow.Display_Data_Copy.prg_coordinate[i].Equals(TABLE_COORD_NOINIT))
                    {
                        MainWindow.Display_Data.prg_coordinate[i] = Properties.Resources.String118;
                    }
                    else
                    {
                        MainWindow.Display_Data.prg_coordinate[i] = GNUM_UNKNOWN;
                    }
                }
            }

            //軸情報
            for (int i = 0; i < iPathNum; i++)
            {
                // The axis count is taken from Display_Data; no step in this method rewrites
                // axis_num, so it still holds the raw number read by Ok_Click.
                int iAxis = Int32.Parse(MainWindow.Display_Data.axis_num[i]);
                //axis_typeが余っているパス数よりパス数が多かったら処理を中断
                if (MainWindow.Display_Data_Copy.axis_type[i, 0] == null)
                {
                    break;
                }

                for (int j = 0; j < iAxis; j++)
                {
                    // Only "0" gives String119; every other code, including "Error", gives
                    // String120.
                    if (MainWindow.Display_Data_Copy.axis_type[i, j].Equals(LINEAR_AXIS))
                    {
                        MainWindow.Display_Data.axis_type[i, j] = Properties.Resources.String119;
                    }
                    else
                    {
                        MainWindow.Display_Data.axis_type[i, j] = Properties.Resources.String120;
                    }

                    // An unrecognized direction code becomes an empty string rather than "-", and
                    // rollover below does the same.
                    if (MainWindow.Display_Data_Copy.abs_rot_dir[i, j].Equals(CLOSER_DIRECTION))
                    {
                        MainWindow.Display_Data.abs_rot_dir[i, j] = Properties.Resources.String121;
                    }
                    else if (MainWindow.Display_Data_Copy.abs_rot_dir[i, j].Equals(SIGNED_DIRECTION))
                    {
                        MainWindow.Display_Data.abs_rot_dir[i, j] = Properties.Resources.String122;
                    }
                    else
                    {
                        MainWindow.Display_Data.abs_rot_dir[i, j] = "";
                    }

                    // Rollover "0" shows String636 and "1" shows String635; the mapping is stored
                    // in that reversed resource order.
                    if (MainWindow.Display_Data_Copy.rollover[i, j].Equals(ROLLOVER_DISABLE))
                    {
                        MainWindow.Display_Data.rollover[i, j] = Properties.Resources.String636;
                    }
                    else if (MainWindow.Display_Data_Copy.rollover[i, j].Equals(ROLLOVER_ENABLE))
                    {

                        MainWindow.Display_Data.rollover[i, j] = Properties.Resources.String635;
                    }
                    else
                    {
                        MainWindow.Display_Data.rollover[i, j] = "";
                    }
                }
            }


            // Each path's G-code count is read from the copy. Inside a split, iPath is raised so
            // the row inserted after the current one is visited in the same loop.
            for (int k = 0; k < iPathNum; k++)
            {
                int iPath = Int32.Parse(MainWindow.Display_Data_Copy.total_g_num[k]);//ここにはcfg情報を使用

                for (int l = 0; l < iPath; l++)
                {
                    //G指令を日本語に変換
                    string gnum_str = MainWindow.Display_Data_Copy.g_number[k, l];//G指令の文字列を一時変数に

                    // Every case writes g_number and motion_type together. Codes with a single
                    // meaning ignore motion_type; the others pick their text by its value, and any
                    // value without a branch shows "-".
                    switch (gnum_str)
                    {
                        case GNUM_G00:
                            MainWindow.Display_Data.g_number[k, l] = "G00";
                            // "0" and "1" choose separate texts for G00; any other value,
                            // including "Error", shows "-".
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")//非送り位置決め
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String251;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")//送り位置決め
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String252;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        case GNUM_G01:
                            MainWindow.Display_Data.g_number[k, l] = "G01";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String253;
                            break;
                        case GNUM_G02:
                            MainWindow.Display_Data.g_number[k, l] = "G02";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String254;
                            break;
                        case GNUM_G03:
                            MainWindow.Display_Data.g_number[k, l] = "G03";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String255;
                            break;
                        case GNUM_G04:
                            MainWindow.Display_Data.g_number[k, l] = "G04";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String256;
                            break;
                        case GNUM_G041:
                            MainWindow.Display_Data.g_number[k, l] = "G04.1";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String257;
                            break;
                        // G05 takes only "0" or "1"; there is no split for this code, unlike G05.1
                        // below.
                        case GNUM_G05:
                            MainWindow.Display_Data.g_number[k, l] = "G05";
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String258;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String259;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        // Variables declared directly in a switch section share one scope across
                        // the whole switch, so each splitting case uses its own numbered name for
                        // the parsed value, while iMax_motion_type and the others live inside the
                        // if block and can repeat.
                        case GNUM_G051:
                            //HRとHSを分離
                            int iHRHS_data_Display_Data = 0;//一時格納変数
                            // The value is parsed as an integer, so a non-numeric motion_type for
                            // this code throws FormatException; values below 10 skip the split and
                            // are labeled directly.
                            iHRHS_data_Display_Data = Int32.Parse(MainWindow.Display_Data_Copy.motion_type[k, l]);
                            // A value of ten or more holds two parts: the tens part moves into a
                            // new row inserted after this one and the ones part stays here.
                            // Example: total 5, this entry at l = 2 with "12": the total becomes
                            // 6, rows 2 to 4 shift to 3 to 5, row 2 keeps "2" and row 3 gets "1",
                            // so the next pass labels row 3 as G05.1 type 1.
                            if (iHRHS_data_Display_Data >= Int32.Parse(10.ToString()))
                            {
                                //HRとHSを分離
                                int iMax_motion_type = 0;//最大値をiMax_motion_typeとして格納
                                //最大の総数にする
                                iMax_motion_type = Int32.Parse(MainWindow.Display_Data_Copy.total_g_num[k]);
                                // The count grows in both stores, so later reads of total_g_num,
                                // including a second conversion, include the inserted row. The
                                // arrays need room for one more entry than the count read from
                                // pdat.dat, or the shift throws IndexOutOfRangeException.
                                iMax_motion_type = iMax_motion_type + 1;//最大値のデータを1つ追加する

                                //Display_Dataの更新
                                MainWindow.Display_Data_Copy.total_g_num[k] = iMax_motion_type.ToString();
                                MainWindow.Display_Data.total_g_num[k] = iMax_motion_type.ToString();

                                // Raising the loop bound makes row l + 1, now a copy of this row
                                // carrying the tens value, get converted in the next iteration
                                // under this same case.
                                iPath = iPath + 1;//読み込む件数を1つ増やす

                                //最後尾のデータを最大値を示すiMax_motion_typeから1を減算したものにする
                                int iHRHSseparationOfNumber = iMax_motion_type - 1;//最後尾の番号を入れる

                                //1行下へデータを下げる処理
                                //一時代入用変数
                                while (iHRHSseparationOfNumber >= (l + 1))//iHRHSseparationOfNumberが(数値を分離したところ＋１)に達するまで動作
                                {
                                    //G指定の追加
                                    MainWindow.Display_Data.g_number[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.g_number[k, iHRHSseparationOfNumber - 1];
                                    // The shift runs from the last slot downward so each row is
                                    // copied before it is overwritten; both stores and all three
                                    // columns move together to keep their rows aligned.
                                    MainWindow.Display_Data_Copy.g_number[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.g_number[k, iHRHSseparationOfNumber - 1];
                                    //数値の追加
                                    MainWindow.Display_Data.motion_type[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.motion_type[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.motion_type[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.motion_type[k, iHRHSseparationOfNumber - 1];
                                    //カスタムサイクルの追加
                                    MainWindow.Display_Data.cstmg_flg[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.cstmg_flg[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.cstmg_flg[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.cstmg_flg[k, iHRHSseparationOfNumber - 1];

                                    iHRHSseparationOfNumber = iHRHSseparationOfNumber - 1;//次の行に移る
                                }

                                int separateHRandHS = Int32.Parse(MainWindow.Display_Data_Copy.motion_type[k, l]);//一時格納変数
                                // Integer division separates the parts: 12 / 10 gives 1 for the
                                // new row and 12 - 1 * 10 gives 2 for this row. A value such as
                                // 123 leaves 12 in the new row, which is split again when that row
                                // is reached.
                                int iHR_data = separateHRandHS / 10;//下1桁がG数値種類、上2桁以上がHRとHS
                                int iHS_data = separateHRandHS - iHR_data * 10;//HR値が入ったので、HS値を分離

                                // Only the copy is rewritten; the label for this row is picked
                                // from the ones digit just stored.
                                MainWindow.Display_Data_Copy.motion_type[k, l] = iHS_data.ToString();
                                MainWindow.Display_Data_Copy.motion_type[k, (l + 1)] = iHR_data.ToString();
                            }

                            // The label is set after the split, so the shifted row starts with the
                            // older Display_Data text and receives its own "G05.1" when its turn
                            // comes.
                            MainWindow.Display_Data.g_number[k, l] = "G05.1";
                            // Digits 0 to 6 each have their own text, with 4 and 6 using String664
                            // and String665; 7 to 9 show "-".
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String260;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String261;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "2")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String262;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "3")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String263;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "4")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String664;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "5")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String264;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "6")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String665;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        case GNUM_G054:
                            MainWindow.Display_Data.g_number[k, l] = "G05.4";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String265;
                            break;
                        // G08 accepts "0" and "1"; G08.1 below always shows one text whatever its
                        // motion_type.
                        case GNUM_G08:
                            MainWindow.Display_Data.g_number[k, l] = "G08";
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String266;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String267;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        case GNUM_G081:
                            MainWindow.Display_Data.g_number[k, l] = "G08.1";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String268;
                            break;
                        case GNUM_G09:
                            MainWindow.Display_Data.g_number[k, l] = "G09";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String269;
                            break;
                        case GNUM_G10:
                            MainWindow.Display_Data.g_number[k, l] = "G10";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String270;
                            break;
                        case GNUM_G108:
                            // Here the label is set before the split, so the inserted row starts
                            // with "G10.8" copied in; the next iteration assigns it again anyway.
                            MainWindow.Display_Data.g_number[k, l] = "G10.8";
                            //HRとHSを分離
                            int iHRHS_data_Display_Data2 = 0;//一時格納変数
                            iHRHS_data_Display_Data2 = Int32.Parse(MainWindow.Display_Data_Copy.motion_type[k, l]);
                            // Same split rule as G05.1: a value of ten or more puts its tens part
                            // into a new row after this one and keeps the ones part here, raising
                            // the count in both stores.
                            if (iHRHS_data_Display_Data2 >= Int32.Parse(10.ToString()))
                            {
                                //HRとHSを分離
                                int iMax_motion_type = 0;//最大値をiMax_motion_typeとして格納
                                //最大の総数にする
                                iMax_motion_type = Int32.Parse(MainWindow.Display_Data_Copy.total_g_num[k]);
                                iMax_motion_type = iMax_motion_type + 1;//最大値のデータを1つ追加する

                                //Display_Dataの更新
                                MainWindow.Display_Data_Copy.total_g_num[k] = iMax_motion_type.ToString();
                                MainWindow.Display_Data.total_g_num[k] = iMax_motion_type.ToString();

                                iPath = iPath + 1;//読み込む件数を1つ増やす

                                //最後尾のデータを最大値を示すiMax_motion_typeから1を減算したものにする
                                int iHRHSseparationOfNumber = iMax_motion_type - 1;//最後尾の番号を入れる

                                //1行下へデータを下げる処理
                                //一時代入用変数
                                while (iHRHSseparationOfNumber >= (l + 1))//iHRHSseparationOfNumberが(数値を分離したところ＋１)に達するまで動作
                                {
                                    //G指定の追加
                                    MainWindow.Display_Data.g_number[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.g_number[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.g_number[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.g_number[k, iHRHSseparationOfNumber - 1];
                                    //数値の追加
                                    MainWindow.Display_Data.motion_type[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.motion_type[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.motion_type[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.motion_type[k, iHRHSseparationOfNumber - 1];
                                    //カスタムサイクルの追加
                                    MainWindow.Display_Data.cstmg_flg[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.cstmg_flg[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.cstmg_flg[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.cstmg_flg[k, iHRHSseparationOfNumber - 1];

                                    iHRHSseparationOfNumber = iHRHSseparationOfNumber - 1;//次の行に移る
                                }

                                int separateHRandHS = Int32.Parse(MainWindow.Display_Data_Copy.motion_type[k, l]);//一時格納変数
                                int iHR_data = separateHRandHS / 10;//下1桁がG数値種類、上2桁以上がHRとHS
                                int iHS_data = separateHRandHS - iHR_data * 10;//HR値が入ったので、HS値を分離

                                MainWindow.Display_Data_Copy.motion_type[k, l] = iHS_data.ToString();
                                MainWindow.Display_Data_Copy.motion_type[k, (l + 1)] = iHR_data.ToString();
                            }

                            // Digits 0 to 3 have texts, with 3 using String662; 4 to 9 show "-".
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String271;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String272;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "2")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String273;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "3")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String662;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        case GNUM_G11:
                            MainWindow.Display_Data.g_number[k, l] = "G11";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String274;
                            break;
                        case GNUM_G17:
                            MainWindow.Display_Data.g_number[k, l] = "G17";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String275;
                            break;
                        case GNUM_G18:
                            MainWindow.Display_Data.g_number[k, l] = "G18";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String276;
                            break;
                        case GNUM_G19:
                            MainWindow.Display_Data.g_number[k, l] = "G19";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String277;
                            break;
                        case GNUM_G20:
                            MainWindow.Display_Data.g_number[k, l] = "G20";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String278;
                            break;
                        case GNUM_G21:
                            MainWindow.Display_Data.g_number[k, l] = "G21";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String279;
                            break;
                        case GNUM_G27:
                            MainWindow.Display_Data.g_number[k, l] = "G27";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String280;
                            break;
                        case GNUM_G28:
                            MainWindow.Display_Data.g_number[k, l] = "G28";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String281;
                            break;
                        case GNUM_G282:
                            MainWindow.Display_Data.g_number[k, l] = "G28.2";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String282;
                            break;
                        case GNUM_G29:
                            MainWindow.Display_Data.g_number[k, l] = "G29";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String283;
                            break;
                        case GNUM_G30:
                            MainWindow.Display_Data.g_number[k, l] = "G30";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String284;
                            break;
                        case GNUM_G302:
                            MainWindow.Display_Data.g_number[k, l] = "G30.2";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String285;
                            break;
                        case GNUM_G31:
                            MainWindow.Display_Data.g_number[k, l] = "G31";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String286;
                            break;
                        case GNUM_G38:
                            MainWindow.Display_Data.g_number[k, l] = "G38";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String287;
                            break;
                        case GNUM_G39:
                            MainWindow.Display_Data.g_number[k, l] = "G39";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String288;
                            break;
                        case GNUM_G40:
                            MainWindow.Display_Data.g_number[k, l] = "G40";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String289;
                            break;
                        case GNUM_G41:
                            MainWindow.Display_Data.g_number[k, l] = "G41";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String290;
                            break;
                        case GNUM_G412:
                            MainWindow.Display_Data.g_number[k, l] = "G41.2";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String291;
                            break;
                        case GNUM_G413:
                            MainWindow.Display_Data.g_number[k, l] = "G41.3";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String292;
                            break;
                        case GNUM_G416:
                            MainWindow.Display_Data.g_number[k, l] = "G41.6";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String293;
                            break;
                        case GNUM_G42:
                            MainWindow.Display_Data.g_number[k, l] = "G42";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String294;
                            break;
                        case GNUM_G422:
                            MainWindow.Display_Data.g_number[k, l] = "G42.2";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String295;
                            break;
                        case GNUM_G426:
                            MainWindow.Display_Data.g_number[k, l] = "G42.6";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String296;
                            break;
                        // G43 and G44 accept "0" to "2" without any split; values 10 and above are
                        // just unknown and show "-".
                        case GNUM_G43:
                            MainWindow.Display_Data.g_number[k, l] = "G43";
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String297;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String298;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "2")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String299;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        // Same split as G05.1 and G10.8; together with G43.5 below these are the
                        // only codes whose rows can be split and counted again.
                        case GNUM_G434:
                            //HRとHSを分離
                            int iHRHS_data_Display_Data3 = 0;//一時格納変数
                            iHRHS_data_Display_Data3 = Int32.Parse(MainWindow.Display_Data_Copy.motion_type[k, l]);
                            if (iHRHS_data_Display_Data3 >= Int32.Parse(10.ToString()))
                            {
                                //HRとHSを分離
                                int iMax_motion_type = 0;//最大値をiMax_motion_typeとして格納
                                //最大の総数にする
                                iMax_motion_type = Int32.Parse(MainWindow.Display_Data_Copy.total_g_num[k]);
                                iMax_motion_type = iMax_motion_type + 1;//最大値のデータを1つ追加する

                                //Display_Dataの更新
                                MainWindow.Display_Data_Copy.total_g_num[k] = iMax_motion_type.ToString();
                                MainWindow.Display_Data.total_g_num[k] = iMax_motion_type.ToString();

                                iPath = iPath + 1;//読み込む件数を1つ増やす

                                //最後尾のデータを最大値を示すiMax_motion_typeから1を減算したものにする
                                int iHRHSseparationOfNumber = iMax_motion_type - 1;//最後尾の番号を入れる

                                //1行下へデータを下げる処理
                                //一時代入用変数
                                while (iHRHSseparationOfNumber >= (l + 1))//iHRHSseparationOfNumberが(数値を分離したところ＋１)に達するまで動作
                                {
                                    //G指定の追加
                                    MainWindow.Display_Data.g_number[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.g_number[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.g_number[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.g_number[k, iHRHSseparationOfNumber - 1];
                                    //数値の追加
                                    MainWindow.Display_Data.motion_type[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.motion_type[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.motion_type[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.motion_type[k, iHRHSseparationOfNumber - 1];
                                    //カスタムサイクルの追加
                                    MainWindow.Display_Data.cstmg_flg[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.cstmg_flg[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.cstmg_flg[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.cstmg_flg[k, iHRHSseparationOfNumber - 1];

                                    iHRHSseparationOfNumber = iHRHSseparationOfNumber - 1;//次の行に移る
                                }

                                int separateHRandHS = Int32.Parse(MainWindow.Display_Data_Copy.motion_type[k, l]);//一時格納変数
                                int iHR_data = separateHRandHS / 10;//下1桁がG数値種類、上2桁以上がHRとHS
                                int iHS_data = separateHRandHS - iHR_data * 10;//HR値が入ったので、HS値を分離

                                MainWindow.Display_Data_Copy.motion_type[k, l] = iHS_data.ToString();
                                MainWindow.Display_Data_Copy.motion_type[k, (l + 1)] = iHR_data.ToString();
                            }

                            // Set after the split, as in G05.1, so the inserted row receives its
                            // "G43.4" label on the next iteration.
                            MainWindow.Display_Data.g_number[k, l] = "G43.4";
                            // Digits 0 to 3 map to text, with 3 using String666; a row created by
                            // the split is labeled through this same table using its tens value.
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {                        
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String300;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String301;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "2")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String302;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "3")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String666;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        // Same split for G43.5; with a count of 5 and value "23" at l = 4, the
                        // count becomes 6, row 4 keeps "3" and the new row 5 gets "2".
                        case GNUM_G435:
                            //HRとHSを分離
                            int iHRHS_data_Display_Data4 = 0;//一時格納変数
                            iHRHS_data_Display_Data4 = Int32.Parse(MainWindow.Display_Data_Copy.motion_type[k, l]);
                            if (iHRHS_data_Display_Data4 >= Int32.Parse(10.ToString()))
                            {
                                //HRとHSを分離
                                int iMax_motion_type = 0;//最大値をiMax_motion_typeとして格納
                                //最大の総数にする
                                iMax_motion_type = Int32.Parse(MainWindow.Display_Data_Copy.total_g_num[k]);
                                iMax_motion_type = iMax_motion_type + 1;//最大値のデータを1つ追加する

                                //Display_Dataの更新
                                MainWindow.Display_Data_Copy.total_g_num[k] = iMax_motion_type.ToString();
                                MainWindow.Display_Data.total_g_num[k] = iMax_motion_type.ToString();

                                iPath = iPath + 1;//読み込む件数を1つ増やす

                                //最後尾のデータを最大値を示すiMax_motion_typeから1を減算したものにする
                                int iHRHSseparationOfNumber = iMax_motion_type - 1;//最後尾の番号を入れる

                                //1行下へデータを下げる処理
                                //一時代入用変数
                                while (iHRHSseparationOfNumber >= (l + 1))//iHRHSseparationOfNumberが(数値を分離したところ＋１)に達するまで動作
                                {
                                    //G指定の追加
                                    MainWindow.Display_Data.g_number[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.g_number[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.g_number[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.g_number[k, iHRHSseparationOfNumber - 1];
                                    //数値の追加
                                    MainWindow.Display_Data.motion_type[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.motion_type[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.motion_type[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.motion_type[k, iHRHSseparationOfNumber - 1];
                                    //カスタムサイクルの追加
                                    MainWindow.Display_Data.cstmg_flg[k, iHRHSseparationOfNumber] = MainWindow.Display_Data.cstmg_flg[k, iHRHSseparationOfNumber - 1];
                                    MainWindow.Display_Data_Copy.cstmg_flg[k, iHRHSseparationOfNumber] = MainWindow.Display_Data_Copy.cstmg_flg[k, iHRHSseparationOfNumber - 1];

                                    iHRHSseparationOfNumber = iHRHSseparationOfNumber - 1;//次の行に移る
                                }

                                int separateHRandHS = Int32.Parse(MainWindow.Display_Data_Copy.motion_type[k, l]);//一時格納変数
                                int iHR_data = separateHRandHS / 10;//下1桁がG数値種類、上2桁以上がHRとHS
                                int iHS_data = separateHRandHS - iHR_data * 10;//HR値が入ったので、HS値を分離

                                MainWindow.Display_Data_Copy.motion_type[k, l] = iHS_data.ToString();
                                MainWindow.Display_Data_Copy.motion_type[k, (l + 1)] = iHR_data.ToString();
                            }

                            MainWindow.Display_Data.g_number[k, l] = "G43.5";
                            // Digits 0 to 3 map to text, with 3 using String667; anything else
                            // shows "-".
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String303;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String304;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "2")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String305;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "3")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String667;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        // From here until G74 every case shows one fixed text and ignores
                        // motion_type entirely.
                        case GNUM_G438:
                            MainWindow.Display_Data.g_number[k, l] = "G43.8";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String306;
                            break;
                        case GNUM_G439:
                            MainWindow.Display_Data.g_number[k, l] = "G43.9";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String307;
                            break;
                        case GNUM_G44:
                            MainWindow.Display_Data.g_number[k, l] = "G44";
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String308;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String309;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "2")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String310;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        case GNUM_G49:
                            MainWindow.Display_Data.g_number[k, l] = "G49";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String311;
                            break;
                        case GNUM_G491:
                            MainWindow.Display_Data.g_number[k, l] = "G49.1";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String312;
                            break;
                        case GNUM_G52:
                            MainWindow.Display_Data.g_number[k, l] = "G52";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String313;
                            break;
                        case GNUM_G53:
                            MainWindow.Display_Data.g_number[k, l] = "G53";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String314;
                            break;
                        case GNUM_G531:
                            MainWindow.Display_Data.g_number[k, l] = "G53.1";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String315;
                            break;
                        case GNUM_G532:
                            MainWindow.Display_Data.g_number[k, l] = "G53.2";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String316;
                            break;
                        case GNUM_G536:
                            MainWindow.Display_Data.g_number[k, l] = "G53.6";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String317;
                            break;
                        case GNUM_G54:
                            MainWindow.Display_Data.g_number[k, l] = "G54";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String318;
                            break;
                        case GNUM_G541:
                            MainWindow.Display_Data.g_number[k, l] = "G54.1";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String319;
                            break;
                        case GNUM_G544:
                            MainWindow.Display_Data.g_number[k, l] = "G54.4";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String320;
                            break;
                        case GNUM_G55:
                            MainWindow.Display_Data.g_number[k, l] = "G55";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String321;
                            break;
                        case GNUM_G56:
                            MainWindow.Display_Data.g_number[k, l] = "G56";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String322;
                            break;
                        case GNUM_G57:
                            MainWindow.Display_Data.g_number[k, l] = "G57";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String323;
                            break;
                        case GNUM_G58:
                            MainWindow.Display_Data.g_number[k, l] = "G58";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String324;
                            break;
                        case GNUM_G59:
                            MainWindow.Display_Data.g_number[k, l] = "G59";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String325;
                            break;
                        case GNUM_G61:
                            MainWindow.Display_Data.g_number[k, l] = "G61";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String326;
                            break;
                        case GNUM_G63:
                            MainWindow.Display_Data.g_number[k, l] = "G63";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String327;
                            break;
                        case GNUM_G64:
                            MainWindow.Display_Data.g_number[k, l] = "G64";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String328;
                            break;
                        case GNUM_G65:
                            MainWindow.Display_Data.g_number[k, l] = "G65";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String329;
                            break;
                        case GNUM_G66:
                            MainWindow.Display_Data.g_number[k, l] = "G66";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String330;
                            break;
                        case GNUM_G661:
                            MainWindow.Display_Data.g_number[k, l] = "G66.1";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String331;
                            break;
                        case GNUM_G67:
                            MainWindow.Display_Data.g_number[k, l] = "G67";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String332;
                            break;
                        case GNUM_G682:
                            MainWindow.Display_Data.g_number[k, l] = "G68.2";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String333;
                            break;
                        case GNUM_G683:
                            MainWindow.Display_Data.g_number[k, l] = "G68.3";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String334;
                            break;
                        case GNUM_G684:
                            MainWindow.Display_Data.g_number[k, l] = "G68.4";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String335;
                            break;
                        case GNUM_G69:
                            MainWindow.Display_Data.g_number[k, l] = "G69";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String336;
                            break;
                        case GNUM_G70:
                            MainWindow.Display_Data.g_number[k, l] = "G70";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String337;
                            break;
                        case GNUM_G71:
                            MainWindow.Display_Data.g_number[k, l] = "G71";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String338;
                            break;
                        case GNUM_G73:
                            MainWindow.Display_Data.g_number[k, l] = "G73";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String339;
                            break;
                        case GNUM_G74:
                            MainWindow.Display_Data.g_number[k, l] = "G74";
                            // Values "0", "1" and "2" all share String340; "3" to "6" each have
                            // their own text.
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String340;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String340;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "2")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String340;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "3")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String341;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "4")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String342;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "5")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String343;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "6")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String344;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        case GNUM_G76:
                            MainWindow.Display_Data.g_number[k, l] = "G76";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String345;
                            break;
                        case GNUM_G80:
                            MainWindow.Display_Data.g_number[k, l] = "G80";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String346;
                            break;
                        case GNUM_G81:
                            MainWindow.Display_Data.g_number[k, l] = "G81";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String347;
                            break;
                        case GNUM_G82:
                            MainWindow.Display_Data.g_number[k, l] = "G82";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String348;
                            break;
                        // G83 accepts "0" and "1" only.
                        case GNUM_G83:
                            MainWindow.Display_Data.g_number[k, l] = "G83";
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String349;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String350;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        case GNUM_G84:
                            MainWindow.Display_Data.g_number[k, l] = "G84";
                            // "0" to "2" share String351, while "3" and "4" use String352 and
                            // String353, the same texts G84.2 and G84.3 show for "0" and "1".
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String351;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String351;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "2")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String351;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "3")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String352;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "4")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String353;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "5")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String354;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "6")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String355;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        // G84.2 and G84.3 map "0" and "1" onto the shared String352 and String353
                        // texts; other values show "-".
                        case GNUM_G842:
                            MainWindow.Display_Data.g_number[k, l] = "G84.2";
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String352;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String353;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        case GNUM_G843:
                            MainWindow.Display_Data.g_number[k, l] = "G84.3";
                            if (MainWindow.Display_Data_Copy.motion_type[k, l] == "0")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String352;
                            }
                            else if (MainWindow.Display_Data_Copy.motion_type[k, l] == "1")
                            {
                                MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String353;
                            }
                            else
                            {
                                MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            }
                            break;
                        case GNUM_G85:
                            MainWindow.Display_Data.g_number[k, l] = "G85";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String356;
                            break;
                        case GNUM_G86:
                            MainWindow.Display_Data.g_number[k, l] = "G86";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String357;
                            break;
                        case GNUM_G87:
                            MainWindow.Display_Data.g_number[k, l] = "G87";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String358;
                            break;
                        case GNUM_G88:
                            MainWindow.Display_Data.g_number[k, l] = "G88";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String359;
                            break;
                        case GNUM_G89:
                            MainWindow.Display_Data.g_number[k, l] = "G89";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String360;
                            break;
                        // The remaining cases up to G99 each show a single fixed text.
                        case GNUM_G90:
                            MainWindow.Display_Data.g_number[k, l] = "G90";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String361;
                            break;
                        case GNUM_G91:
                            MainWindow.Display_Data.g_number[k, l] = "G91";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String362;
                            break;
                        case GNUM_G911:
                            MainWindow.Display_Data.g_number[k, l] = "G91.1";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String363;
                            break;
                        case GNUM_G92:
                            MainWindow.Display_Data.g_number[k, l] = "G92";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String364;
                            break;
                        case GNUM_G921:
                            MainWindow.Display_Data.g_number[k, l] = "G92.1";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String365;
                            break;
                        case GNUM_G94:
                            MainWindow.Display_Data.g_number[k, l] = "G94";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String366;
                            break;
                        case GNUM_G98:
                            MainWindow.Display_Data.g_number[k, l] = "G98";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String367;
                            break;
                        case GNUM_G99:
                            MainWindow.Display_Data.g_number[k, l] = "G99";
                            MainWindow.Display_Data.motion_type[k, l] = Properties.Resources.String368;
                            break;
                        // An unrecognized code sets both cells to "-"; motion_type is not
                        // examined.
                        default:
                            MainWindow.Display_Data.g_number[k, l] = GNUM_UNKNOWN;
                            MainWindow.Display_Data.motion_type[k, l] = GNUM_UNKNOWN;
                            break;
                    }
                }
            }
        }

        //「キャンセル」ボタン
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without touching the shared data, so anything an earlier load put in
            // Display_Data stays in place.
            this.Close();//自身を閉じる
        }

        /// <summary>
        /// Mouse handler that opens the manual for the current language through Cnc_OpeManual_Open.
        /// </summary>
        private void Select_FileAcquisition(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Cnc_OpeManual_Open();
        }

        /// <summary>
        /// CNC操作説明書を開く
        /// </summary>
        public static void Cnc_OpeManual_Open()
        {
            //実行ファイルのパスの取得
            string exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Select_Language 1 chooses the Japanese manual; 0 and every other value fall back to
            // English. The base path is the folder of the executing assembly, not the current
            // working directory.
            switch (MainWindow.DataStore.Select_Language)
            {
                //英語
                case 0:
                    exePath += CNC_OPE_MANUAL_ENG;
                    break;
                //日本語
                case 1:
                    exePath += CNC_OPE_MANUAL_JPN;
                    break;
                //default:は英語に
                default:
                    exePath += CNC_OPE_MANUAL_ENG;
                    break;
            }

            // The file is checked first, so a missing manual produces an error box instead of a
            // call to Process.Start on a path that does not exist.
            if (File.Exists(exePath))
            {
                System.Diagnostics.Process.Start(exePath);
            }
            else
            {
                // The message starts with the full path that was tried, followed by String655,
                // with String197 as the caption.
                MessageBox.Show(exePath + Properties.Resources.String655, 
                    Properties.Resources.String197, 
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }            
        }

        /// <summary>
        /// リーダー状態更新
        /// ３つのファイルが指定されていない限りリーダーボタンは押せない
        /// </summary>
        private void Switch_OKButton(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Only empty strings count as missing, so a box holding just spaces still enables the
            // button; whether the paths exist is left to get_cnc_information in Ok_Click.
            if (sysconf_name.Text != "" && cncpara_name.Text != "" && cncidnum_name.Text != "")
            {
                reader.IsEnabled = true;
            }
            else
            {
                // Any single empty box disables reader, even if the other two are filled.
                reader.IsEnabled = false;
            }
        }

        /// <summary>
        /// 引数に与えられたエラー番号に対応するエラー説明を表示
        /// </summary>
        /// <param name="iErrNum"></param>
        private void ErrorMessageDisplay(int iErrNum)
        {
            // Only -3 produces a message; any other number returns without showing anything.
            if (iErrNum == -3)
            {
                // The invalid path-count text is followed on a second line by
                // MsgboxGetCncIdFromCNC, joined with LINE_BREAK.
                MessageBox.Show(Properties.Resources.MsgboxInvalidPathNum + LINE_BREAK + Properties.Resources.MsgboxGetCncIdFromCNC);
            }

            return;
        }
    }
}

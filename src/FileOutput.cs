/*
 * Turns the machine, axis and G-code data held in MainWindow.Display_Data and Display_Data_Copy
 * into an object tree that XmlSerializer writes as an activeGcodeChecker XML file.
 * FileOutputDialog asks for a path and calls XmlOutput. When the language is not 0, XmlOutput
 * switches the resource culture to en-US and calls
 * FileSelectWindow.Data_ConversionWithExistedData. It then runs the four static builders, each
 * filling one section of the root, and restores the culture and repeats that call before writing.
 * Each builder loops over the path count parsed from path_num, taking display text from
 * Display_Data and numeric ids from Display_Data_Copy.
 */
using System;

using System.Windows;
using System.Globalization;

using System.Collections.Generic;
using System.Xml.Serialization;

using System.IO;
using System.Xml;

using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace ActiveGcodeChecker
{

    public class FileOutput
    {
        /// <summary>
        /// XmlFileInfoGet writes this unchanged into the fileVersion element of every file header.
        /// </summary>
        public const string FileVersion = "1.0";
        /// <summary>
        /// These are machine type ids as parsed from Display_Data_Copy.mchn_type;
        /// ConvertMachineTypeIdToSymbol maps them to the symbols below.
        /// </summary>
        public const int TURNING = 0;
        public const int MACHINING = 1;

        public const string TURNING_SYMBOL = "T";
        public const string MACHINING_SYMBOL = "M";

        private const int IS_ANAVAILABLE = 0;

        /// <summary>
        /// XmlSerializer writes these children in declaration order, so fileInfo comes first in the
        /// file even though XmlOutput fills it last; a section left null is omitted.
        /// </summary>
        [XmlRoot("activeGcodeChecker")]
        public class XmlActiveGcodeChecker
        {
            [XmlElement(ElementName = "fileInfo")]
            public FileHeaderInfo FileHeaderInfo { get; set; }

            [XmlElement(ElementName = "machineSpecification")]
            public TotalMachineSpec TotalMachineSpec { get; set; }

            [XmlElement(ElementName = "axisConfiguration")]
            public AxisConfiguration AxisConf { get; set; }

            [XmlElement(ElementName = "availableGcode")]
            public AvailableGcode AvailableGcodes { get; set; }
        }

        // ファイル用共通ヘッダ部構造体
        public class FileHeaderInfo
        {
            [XmlElement(ElementName = "fileType")]
            public string FileType { get; set; }

            [XmlElement(ElementName = "fileVersion")]
            public string FileVersion { get; set; }

            [XmlElement(ElementName = "outputSource")]
            public string OutputSource { get; set; }

            [XmlElement(ElementName = "outputSourceVersion")]
            public string OutputSourceVersion { get; set; }

            [XmlElement(ElementName = "dateTime")]
            public string DateTime { get; set; }

            [XmlElement(ElementName = "owner")]
            public string Owner { get; set; }

            [XmlElement(ElementName = "outputRoute")]
            public string OutputRoute { get; set; }

        }

        // マシン構成ファイル用構造体
        public class TotalMachineSpec
        {
            [XmlElement(ElementName = "controller", Type = typeof(ControlSpec))]
            public ControlSpec ControlSpec { get; set; }

            /// <summary>
            /// Because XmlElement is placed on a List, each item becomes a repeated path element
            /// directly under machineSpecification, with no wrapping list element.
            /// </summary>
            [XmlElement(ElementName = "path", Type = typeof(PathMachineSpec))]
            public List<PathMachineSpec> PathMachineSpecs { get; set; }
        }

        public class ControlSpec
        {
            [XmlElement(ElementName = "model", Type = typeof(ModelName))]
            public ModelName ModelName { get; set; }

            [XmlElement(ElementName = "series")]
            public string Software { get; set; }

            [XmlElement(ElementName = "edition")]
            public string Edition { get; set; }
        }
        /// <summary>
        /// Serializes as a model element whose text is the displayed model name and whose idStr
        /// attribute carries model_symbol from the copy data.
        /// </summary>
        public class ModelName
        {
            [XmlText]
            public string Model { get; set; }
            [XmlAttribute("idStr")]
            public string ModelIdStr { get; set; }
        }

        /// <summary>
        /// There is one entry per path; Number is the one-based loop index, so paths are numbered 1
        /// to path_num.
        /// </summary>
        public class PathMachineSpec
        {
            [XmlAttribute(AttributeName = "number")]
            public int Number { get; set; }

            [XmlElement(ElementName = "basicSpecification", Type = typeof(BasicSpec))]
            public BasicSpec BasicSpecs { get; set; }

            [XmlElement(ElementName = "fiveAxisSpecification", Type = typeof(FiveAxisSpec))]
            public FiveAxisSpec FiveAxisSpecs { get; set; }

        }



        /// <summary>
        /// commandUnit and standardPlane keep the display text as given, while axisNumber and
        /// spindleNumber are integers parsed from display text.
        /// </summary>
        public class BasicSpec
        {
            [XmlElement(ElementName = "machineType", Type = typeof(MachineTypeInf))]
            public MachineTypeInf MachineTypeInf { get; set; }

            [XmlElement(ElementName = "commandUnit")]
            public string CommandUnit { get; set; }

            [XmlElement(ElementName = "axisNumber")]
            public int AxisNumber { get; set; }

            [XmlElement(ElementName = "spindleNumber")]
            public int SpindleNumber { get; set; }

            [XmlElement(ElementName = "standardPlane")]
            public string StandardPlane { get; set; }
        }

        /// <summary>
        /// The idStr attribute holds a letter symbol, not the numeric id, because XmlMachineSpecSet
        /// passes the parsed id through ConvertMachineTypeIdToSymbol.
        /// </summary>
        public class MachineTypeInf
        {
            [XmlText]
            public string MachineType { get; set; }
            [XmlAttribute("idStr")]
            public string MachineTypeIdStr { get; set; }
        }

        /// <summary>
        /// toolAxisDirection is plain text from sp_direction, while the other two elements each
        /// pair text with an integer id attribute.
        /// </summary>
        public class FiveAxisSpec
        {
            [XmlElement(ElementName = "toolAxisDirection")]
            public string ToolAxisDirection { get; set; }


            [XmlElement(ElementName = "fiveAxisMachineType", Type = typeof(FiveAxisMachineTypeInf))]
            public FiveAxisMachineTypeInf FiveAxisMachineTypeInf { get; set; }

            [XmlElement(ElementName = "programingCoordination", Type = typeof(ProgCoordinationInf))]
            public ProgCoordinationInf ProgCoordinationInf { get; set; }
        }
        /// <summary>
        /// Pairs the displayed five-axis machine type text with its numeric id, which is written as
        /// the id attribute.
        /// </summary>
        public class FiveAxisMachineTypeInf
        {
            [XmlText]
            public string FiveAxisMachineType { get; set; }
            [XmlAttribute("id")]
            public int FiveAxisMachineTypeId { get; set; }
        }

        public class ProgCoordinationInf
        {
            [XmlText]
            public string ProgCoordination { get; set; }
            [XmlAttribute("id")]
            public int ProgCoordinationId { get; set; }
        }

        // 軸構成ファイル用構造体
        public class AxisConfiguration
        {
            [XmlElement(ElementName = "path", Type = typeof(PathForAxisConf))]
            public List<PathForAxisConf> PathForAxisConfs { get; set; }
        }

        public class PathForAxisConf
        {
            [XmlAttribute(AttributeName = "number")]
            public int Number { get; set; }

            /// <summary>
            /// These are repeated axis elements, one per axis of the path, in the order they are
            /// read from the data arrays.
            /// </summary>
            [XmlElement(ElementName = "axis", Type = typeof(AxesForAxisConf))]
            public List<AxesForAxisConf> AxesForAxisConfs { get; set; }
        }
        public class AxesForAxisConf
        {
            /// <summary>
            /// Holds the one-based position of the axis within its path, set from the inner loop
            /// index.
            /// </summary>
            [XmlAttribute(AttributeName = "relativeNumber")]
            public int RelNumber { get; set; }

            [XmlElement(ElementName = "configuration", Type = typeof(SingleAxisConf))]
            public SingleAxisConf SingleAxisConf { get; set; }
        }

        /// <summary>
        /// The numeric fields here come from double.Parse on display strings, which reads them in
        /// the current thread culture, while XmlSerializer writes doubles in invariant form.
        /// </summary>
        public class SingleAxisConf
        {
            [XmlElement(ElementName = "name")]
            public string Name { get; set; }

            [XmlElement(ElementName = "basicAxis")]
            public string BasicAxis { get; set; }

            [XmlElement(ElementName = "axisType", Type = typeof(AxisTypeInf))]
            public AxisTypeInf AxisTypeInf { get; set; }

            [XmlElement(ElementName = "minCommandUnit")]
            public double MinCommandUnit { get; set; }

            [XmlElement(ElementName = "limitPositive")]
            public double MotionAreaPlus { get; set; }

            [XmlElement(ElementName = "limitNegative")]
            public double MotionAreaMinus { get; set; }

            [XmlElement(ElementName = "maxCuttingFeed")]
            public double MaxCuttingFeed { get; set; }

            [XmlElement(ElementName = "rapidFeed")]
            public double RapidFeed { get; set; }

            [XmlElement(ElementName = "rollOver", Type = typeof(RollOverInf))]
            public RollOverInf RollOverInf { get; set; }

            [XmlElement(ElementName = "rotateDirection", Type = typeof(RotateDirectionInf))]
            public RotateDirectionInf RotateDirectionInf { get; set; }

        }

        public class AxisTypeInf
        {
            [XmlText]
            public string AxisType { get; set; }
            [XmlAttribute("id")]
            public int AxisTypeId { get; set; }
        }


        /// <summary>
        /// The id attribute is never negative, because XmlAxisConfSet writes 0 whenever the copy
        /// value is below zero.
        /// </summary>
        public class RollOverInf
        {
            [XmlText]
            public string RollOver { get; set; }
            [XmlAttribute("id")]
            public int RollOverId { get; set; }
        }

        public class RotateDirectionInf
        {
            [XmlText]
            public string RotateDirection { get; set; }
            [XmlAttribute("id")]
            public int RotateDirectionId { get; set; }
        }
        // 使用可能Gコード構造体作成
        public class AvailableGcode
        {
            [XmlElement(ElementName = "path", Type = typeof(PathAvaGcode))]
            public List<PathAvaGcode> PathForAGs { get; set; }
        }

        public class PathAvaGcode
        {
            [XmlAttribute(AttributeName = "number")]
            public int Number { get; set; }

            [XmlElement(ElementName = "gcode", Type = typeof(Gcode))]
            public List<Gcode> Gcodes { get; set; }
        }

        /// <summary>
        /// Number is a double, so a code with a fractional part keeps it; for example, the text
        /// G43.4 becomes 43.4 once its leading character is removed.
        /// </summary>
        public class  Gcode
        {
            [XmlElement(ElementName = "number")]
            public double Number { get; set; }

            [XmlElement(ElementName = "motionType", Type = typeof(MotionTypeInf))]
            public MotionTypeInf MotionTypeInf { get; set; }
        }
        /// <summary>
        /// The element text is the displayed motion type, while the id attribute is parsed from the
        /// untranslated copy data.
        /// </summary>
        public class MotionTypeInf
        {
            [XmlText]
            public string Comment { get; set; }
            [XmlAttribute("id")]
            public int MotionType { get; set; }
        }
        //XML形式ファイル出力用クラス
        /*
        FileSelectWindow管理下で一律同じメッセージボックス選択肢を持っているため、関数ドキュメントにメッセージボックスについての記載は行わない
        メッセージボックスは原則として、エラーメッセージの出力にのみ使用する

        */
        //使用可能Gコード出力
        public static void XmlAvailableGcodeSet(XmlActiveGcodeChecker xmlForm)
        {
            AvailableGcode availableGcode = new AvailableGcode();
            availableGcode.PathForAGs = new List<PathAvaGcode>();
            // path_num must parse as an integer: 0 yields an empty path list, and non-numeric text
            // throws FormatException, which nothing in this class catches.
            int pathNumInt = int.Parse(MainWindow.Display_Data.path_num);
            for (int i = 0; i < pathNumInt; i++)
            {
                PathAvaGcode pathAvaGp = new PathAvaGcode();
                pathAvaGp.Number = i + 1;
                pathAvaGp.Gcodes = new List<Gcode>();

                // total_g_num, g_number and motion_type must have at least path_num rows, and the
                // g_number and motion_type rows need at least this many columns, or the indexing
                // throws.
                int total_g_numInt = int.Parse(MainWindow.Display_Data.total_g_num[i]);
                for (int j = 0; j < total_g_numInt; j++)
                {
                    Gcode gcode = new Gcode();
                    gcode.MotionTypeInf = new MotionTypeInf();
                    // For example, G02 becomes 2.0; an empty string throws on Remove, and a string
                    // that is only one letter throws on double.Parse.
                    gcode.Number = double.Parse(MainWindow.Display_Data.g_number[i, j].Remove(0, 1));//0番目のGを削除
                    // The text goes into the element body; the id attribute set after it uses
                    // int.Parse on the copy entry, which throws if that entry is not an integer.
                    gcode.MotionTypeInf.Comment = MainWindow.Display_Data.motion_type[i, j];
                    // 翻訳後の文字列ではなくほかのデータから変換する
                    gcode.MotionTypeInf.MotionType = int.Parse(MainWindow.Display_Data_Copy.motion_type[i, j]);
                    pathAvaGp.Gcodes.Add(gcode);
                }

                // Wraps the path in a temporary one-path AvailableGcode and adds its single entry
                // below; that entry is a new PathAvaGcode sharing pathAvaGp's Number and Gcodes
                // list.
                AvailableGcode pathAvaGcode = new AvailableGcode() {
                    PathForAGs = new List<PathAvaGcode>()
                    {
                        new PathAvaGcode() {
                            Number = pathAvaGp.Number,
                            Gcodes = pathAvaGp.Gcodes
                        }
                    }
                };

                availableGcode.PathForAGs.Add(pathAvaGcode.PathForAGs[0]);
            }
            xmlForm.AvailableGcodes = availableGcode;
        }

        //マシン構成出力
        public static void XmlMachineSpecSet(XmlActiveGcodeChecker xmlForm)
        {
            // ControlSpec and ModelName are created here because the assignments below write into
            // them and would throw on null.
            TotalMachineSpec totalMachineSpec = new TotalMachineSpec()
            {
                ControlSpec = new ControlSpec() {
                    ModelName = new ModelName()
                },
                PathMachineSpecs = new List<PathMachineSpec>()
            };

            totalMachineSpec.ControlSpec.ModelName.Model = MainWindow.Display_Data.model_name;
            // The model text comes from the display data, but its idStr comes from model_symbol in
            // the copy data.
            totalMachineSpec.ControlSpec.ModelName.ModelIdStr = MainWindow.Display_Data_Copy.model_symbol;
            totalMachineSpec.ControlSpec.Software = MainWindow.Display_Data.series_name;
            totalMachineSpec.ControlSpec.Edition = MainWindow.Display_Data.edition;

            int pathNumInt = int.Parse(MainWindow.Display_Data.path_num);
            for (int i = 0; i < pathNumInt; i++)
            {
                BasicSpec basicSpec = new BasicSpec()
                {
                    MachineTypeInf = new MachineTypeInf()
                };

                basicSpec.MachineTypeInf.MachineType = MainWindow.Display_Data.mchn_type[i];
                // idから文字列を求める
                int machine_type_intInt = int.Parse(MainWindow.Display_Data_Copy.mchn_type[i]);
                // For example, a copy value of 0 gives T, 1 gives M, and any other integer also
                // gives M.
                basicSpec.MachineTypeInf.MachineTypeIdStr = ConvertMachineTypeIdToSymbol(machine_type_intInt);

                basicSpec.CommandUnit = MainWindow.Display_Data.unit_type[i];
                // axis_num[i] is the same string that XmlAxisConfSet uses as its axis loop count,
                // so axisNumber matches the number of axis elements written for this path.
                basicSpec.AxisNumber = int.Parse(MainWindow.Display_Data.axis_num[i]);
                basicSpec.SpindleNumber = int.Parse(MainWindow.Display_Data.sp_num[i]);
                basicSpec.StandardPlane = MainWindow.Display_Data.basic_plain[i];

                FiveAxisSpec fiveAxisSpec = new FiveAxisSpec()
                {
                    FiveAxisMachineTypeInf = new FiveAxisMachineTypeInf(),
                    ProgCoordinationInf = new ProgCoordinationInf()
                };
                fiveAxisSpec.ToolAxisDirection = MainWindow.Display_Data.sp_direction[i];

                fiveAxisSpec.FiveAxisMachineTypeInf.FiveAxisMachineType = MainWindow.Display_Data.mchn_5ax_type[i];
                // Each id here is parsed from the copy arrays; a non-integer entry throws
                // FormatException and stops the whole output.
                fiveAxisSpec.FiveAxisMachineTypeInf.FiveAxisMachineTypeId = int.Parse(MainWindow.Display_Data_Copy.mchn_5ax_type[i]);

                fiveAxisSpec.ProgCoordinationInf.ProgCoordination = MainWindow.Display_Data.prg_coordinate[i];
                fiveAxisSpec.ProgCoordinationInf.ProgCoordinationId = int.Parse(MainWindow.Display_Data_Copy.prg_coordinate[i]);
                
                PathMachineSpec pathMachineSpec = new PathMachineSpec()
                {
                    Number = i + 1,
                    BasicSpecs = basicSpec,
                    FiveAxisSpecs = fiveAxisSpec
                };
                // Paths are appended in index order, so each list position equals Number minus 1.
                totalMachineSpec.PathMachineSpecs.Add(pathMachineSpec);
            }
            xmlForm.TotalMachineSpec = totalMachineSpec;
        }

        //マシンタイプのIndex情報を文字列の情報に変換する
        public static string ConvertMachineTypeIdToSymbol(int machineType)
        {
            // The initial empty string is overwritten on every branch, so the result is always T
            // or M.
            string machineTypeSymbol = "";
            switch (machineType)
            {
                case TURNING:
                    machineTypeSymbol = TURNING_SYMBOL;
                    break;
                case MACHINING:
                    machineTypeSymbol = MACHINING_SYMBOL;
                    break;
                // Unknown ids, such as 2 or -1, fall back to the machining symbol rather than
                // failing.
                default:
                    machineTypeSymbol = MACHINING_SYMBOL;
                    break;
            }
            return machineTypeSymbol;
        }
        
        //軸情報出力
        public static void XmlAxisConfSet(XmlActiveGcodeChecker xmlForm)
        {
            AxisConfiguration axisConf = new AxisConfiguration()
            {
                PathForAxisConfs = new List<PathForAxisConf>()
            };

            // Uses the same path_num as the other builders, so every section holds the same number
            // of path elements.
            int pathNumInt = int.Parse(MainWindow.Display_Data.path_num);
            for (int i = 0; i < pathNumInt; i++)
            {

                PathForAxisConf pathForAxisConf = new PathForAxisConf()
                {
                    AxesForAxisConfs = new List<AxesForAxisConf>()
                };

                // The per-path axis count bounds j, so every 2D array read below needs at least
                // that many columns in row i.
                int axis_numInt = int.Parse(MainWindow.Display_Data.axis_num[i]);
                for (int j = 0; j < axis_numInt; j++)
                {
                    AxesForAxisConf axesForAxisConf = new AxesForAxisConf()
                    {
                        SingleAxisConf = new SingleAxisConf()
                    };
                     
                    SingleAxisConf singleAxisConf =new SingleAxisConf()
                    {
                        AxisTypeInf = new AxisTypeInf(),
                        RollOverInf = new RollOverInf(),
                        RotateDirectionInf = new RotateDirectionInf()
                    };

                    singleAxisConf.Name = MainWindow.Display_Data.axis_name[i, j];
                    singleAxisConf.BasicAxis = MainWindow.Display_Data.basic_ax[i, j];
                    singleAxisConf.AxisTypeInf.AxisType = MainWindow.Display_Data.axis_type[i, j];
                    singleAxisConf.AxisTypeInf.AxisTypeId = int.Parse(MainWindow.Display_Data_Copy.axis_type[i, j]);

                    // These five values must be numeric text in the current culture's format;
                    // empty text throws FormatException.
                    singleAxisConf.MinCommandUnit = double.Parse(MainWindow.Display_Data.min_unit[i, j]);
                    singleAxisConf.MotionAreaPlus = double.Parse(MainWindow.Display_Data.limit_posi[i, j]);
                    singleAxisConf.MotionAreaMinus = double.Parse(MainWindow.Display_Data.limit_nega[i, j]);
                    singleAxisConf.MaxCuttingFeed = double.Parse(MainWindow.Display_Data.max_fdrate[i, j]);
                    singleAxisConf.RapidFeed = double.Parse(MainWindow.Display_Data.max_rapid[i, j]);

                    singleAxisConf.RollOverInf.RollOver = MainWindow.Display_Data.rollover[i, j];
                    // For example, a copy value of -1 is written as id 0, while 3 is written
                    // unchanged as 3.
                    int rolloverAddress = int.Parse(MainWindow.Display_Data_Copy.rollover[i, j]);
                    if (rolloverAddress < 0)//数値が入っていない
                    {
                        singleAxisConf.RollOverInf.RollOverId = 0;
                    }
                    else
                    {
                        singleAxisConf.RollOverInf.RollOverId = rolloverAddress;
                    }

                    singleAxisConf.RotateDirectionInf.RotateDirection = MainWindow.Display_Data.abs_rot_dir[i, j];
                    singleAxisConf.RotateDirectionInf.RotateDirectionId = int.Parse(MainWindow.Display_Data_Copy.abs_rot_dir[i, j]);

                    axesForAxisConf.SingleAxisConf = singleAxisConf;
                    // Axes are numbered from 1 within each path, and the numbering restarts for
                    // every path.
                    axesForAxisConf.RelNumber = j + 1;
                    pathForAxisConf.AxesForAxisConfs.Add(axesForAxisConf);
                }

                pathForAxisConf.Number = i + 1;
                axisConf.PathForAxisConfs.Add(pathForAxisConf);

            }

            xmlForm.AxisConf = axisConf;


        }

        //ファイルヘッダ部分作成
        public static void XmlFileInfoGet(XmlActiveGcodeChecker xmlForm)
        {
            // The resource strings read here follow Properties.Resources.Culture at call time, and
            // XmlOutput calls this while en-US is in force whenever the language is not 0.
            FileHeaderInfo fileHeaderInfo = new FileHeaderInfo();
            fileHeaderInfo.FileType = Properties.Resources.StrFileType;
            fileHeaderInfo.FileVersion = FileOutput.FileVersion;
            fileHeaderInfo.OutputSource = Properties.Resources.StrOutputSource;
            fileHeaderInfo.Owner = Properties.Resources.StrFileOwner;
            fileHeaderInfo.OutputRoute = Properties.Resources.StrOutputRoute;
            
                try
                {//データの変換処理で致命的なエラーが起きた際に以下の例外処理
                    Version exe_version = Assembly.GetExecutingAssembly().GetName().Version;
                    fileHeaderInfo.OutputSourceVersion = exe_version.Major.ToString() + "." + exe_version.Minor.ToString();
                    // zzz appends the local offset from UTC in +hh:mm form, for example +09:00.
                    fileHeaderInfo.DateTime = DateTimeOffset.Now.ToString("yyyy-MM-dd%THH:mm:sszzz");
                }
                catch (OverflowException exception)
                {
                    // A caught exception only shows a message box. The version or time field then
                    // stays null, the header is still stored, and XmlSerializer leaves that
                    // element out.
                    System.Windows.MessageBox.Show(exception.GetType().FullName + Properties.Resources.StrIsOccured
                        + "\n" + exception.Message, Properties.Resources.String197, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch(RankException exception)
                {
                    System.Windows.MessageBox.Show(exception.GetType().FullName + Properties.Resources.StrIsOccured
                        + "\n" + exception.Message, Properties.Resources.String197, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch(FormatException exception)
                {
                    System.Windows.MessageBox.Show(exception.GetType().FullName + Properties.Resources.StrIsOccured
                        + "\n" + exception.Message, Properties.Resources.String197, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (ArgumentOutOfRangeException exception)
                {
                    System.Windows.MessageBox.Show(exception.GetType().FullName + Properties.Resources.StrIsOccured
                        + "\n" + exception.Message, Properties.Resources.String197, MessageBoxButton.OK, MessageBoxImage.Error);
                }

            xmlForm.FileHeaderInfo = fileHeaderInfo;
        }



        //ファイル出力ダイアログ表示
        public void FileOutputDialog(int CurrentLanguage)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            // デフォルトのファイル名を設定
            saveFileDialog.FileName = Properties.Resources.StrOutputDefaultFileName;

            // ファイルの種類を設定
            saveFileDialog.Filter = Properties.Resources.StrOutputFileFormat;

            // タイトルを設定
            saveFileDialog.Title = Properties.Resources.StrOutputTitle;

            // ダイアログを表示する
            try
            {
                // Cancelling or closing the dialog writes nothing; only an OK result passes the
                // chosen path on.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    XmlOutput(saveFileDialog.FileName, CurrentLanguage);

                }
            }
            finally
            {
                // The dialog is disposed even when XmlOutput throws.
                saveFileDialog.Dispose();
            }
        }

        //ファイル出力実行
        public void XmlOutput(string fileName, int CurrentLanguage)
        {
            //元データの保存
            CultureInfo temp_culture = Properties.Resources.Culture;
            // Any language other than 0 switches the resource culture to en-US for the build
            // below, and temp_culture holds the setting to return to.
            if (CurrentLanguage != 0)
            {
                Properties.Resources.Culture = CultureInfo.GetCultureInfo("en-US");
                // The conversion call follows the culture switch, so it runs under en-US before
                // the builders read MainWindow.Display_Data.
                FileSelectWindow.Data_ConversionWithExistedData();
            }

            XmlActiveGcodeChecker xmlForm = new XmlActiveGcodeChecker();

            // The builders each set a different root property, so their order matters only for
            // culture: all four must run before the culture is restored.
            XmlMachineSpecSet(xmlForm);
            XmlAxisConfSet(xmlForm);
            XmlAvailableGcodeSet(xmlForm);
            XmlFileInfoGet(xmlForm);

            if (CurrentLanguage != 0)
            {
                // The culture is restored before writing; if a builder throws first, these lines
                // are skipped and the resource culture stays en-US.
                Properties.Resources.Culture = temp_culture;
                FileSelectWindow.Data_ConversionWithExistedData();
            }

            // UTF8Encoding(false) omits the byte order mark; output is indented with two spaces
            // and keeps attributes on the element's own line.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                Indent = true,
                IndentChars = "  ",
                NewLineOnAttributes = false
            };

            // XmlWriter.Create creates or overwrites the chosen file before serialization starts,
            // and the using block closes it even after a caught error, which can leave a partly
            // written file.
            using (XmlWriter xmlWriter = XmlWriter.Create(fileName, xmlWriterSettings))
            {
                // The serializer is built from the runtime type of the root, which here is always
                // XmlActiveGcodeChecker.
                XmlSerializer xs = new XmlSerializer(xmlForm.GetType());

                try
                {
                    // Only the three exception types below are shown in a message box; any other
                    // propagates to the caller, where FileOutputDialog's finally still disposes
                    // the dialog.
                    xs.Serialize(xmlWriter, xmlForm);
                }
                catch (MissingMethodException exception)
                {
                    System.Windows.MessageBox.Show(exception.GetType().FullName + Properties.Resources.StrIsOccured
                        + "\n" + exception.Message, Properties.Resources.String197, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (InvalidOperationException exception)
                {
                    System.Windows.MessageBox.Show(exception.GetType().FullName + Properties.Resources.StrIsOccured
                        + "\n" + exception.Message, Properties.Resources.String197, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (FormatException exception)
                {
                    System.Windows.MessageBox.Show(exception.GetType().FullName + Properties.Resources.StrIsOccured
                        + "\n" + exception.Message, Properties.Resources.String197, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }//データ出力関数終わり
    }
    
}

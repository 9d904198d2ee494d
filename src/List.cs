/*
 * Provides index-driven forms of the basic-spec and five-axis tables: each constructor reads entry
 * selectIndex from the matching MainWindow.Display_Data sequences, so any one machine's values can
 * be shown by position. Headers and row order match BasicSpecList and FiveAxisList.
 */
using ActiveGcodeChecker.Properties;
using System.Collections.ObjectModel;

namespace ActiveGcodeChecker
{
    public class ListKikai_basic
    {
        public ObservableCollection<BasicSpecTable> Data { get; }

        /// <summary>
        /// selectIndex must be valid for all five sequences, and a negative or too-large index
        /// throws during construction. With selectIndex 0, the rows equal those of BasicSpecList.
        /// </summary>
        public ListKikai_basic(int selectIndex)
        {
            Data = new ObservableCollection<BasicSpecTable>
            {
                new BasicSpecTable { Header1 = Resources.String186, Header2 = MainWindow.Display_Data.mchn_type[selectIndex] },
                new BasicSpecTable { Header1 = Resources.String187 , Header2 = MainWindow.Display_Data.unit_type[selectIndex] },
                new BasicSpecTable { Header1 = Resources.String188 , Header2 = MainWindow.Display_Data.mchn_axis_num[selectIndex] },
                new BasicSpecTable { Header1 = Resources.String189 , Header2 = MainWindow.Display_Data.sp_num[selectIndex] },
                new BasicSpecTable { Header1 = Resources.String190 , Header2 = MainWindow.Display_Data.basic_plain[selectIndex] },
            };
        }
    }

    public class ListKikai_fiveaxis
    {
        public ObservableCollection<FiveAxisTable> Data { get; }

        /// <summary>
        /// The same index rule applies to the three five-axis sequences, and with selectIndex 0 the
        /// rows equal those of FiveAxisList.
        /// </summary>
        public ListKikai_fiveaxis(int selectIndex)
        {
            Data = new ObservableCollection<FiveAxisTable>
            {
                new FiveAxisTable { Header1 = Resources.String192 , Header2 = MainWindow.Display_Data.sp_direction[selectIndex] },
                new FiveAxisTable { Header1 = Resources.String194, Header2 = MainWindow.Display_Data.mchn_5ax_type[selectIndex] },
                new FiveAxisTable { Header1 = Resources.String195, Header2 = MainWindow.Display_Data.prg_coordinate[selectIndex] },
            };
        }
    }
}

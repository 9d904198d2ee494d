/*
 * Builds a three-row label and value table for binding from the first entries of sp_direction,
 * mchn_5ax_type and prg_coordinate in MainWindow.Display_Data.
 */
using ActiveGcodeChecker.Properties;
using System.Collections.ObjectModel;

namespace ActiveGcodeChecker
{
    public class FiveAxisList
    {
        public ObservableCollection<FiveAxisTable> Data { get; }

        public FiveAxisList()
        {
            // Rows keep this insertion order in the collection, and index 0 must exist in each
            // sequence.
            Data = new ObservableCollection<FiveAxisTable>
            {
                new FiveAxisTable { Header1 = Resources.String192 , Header2 = MainWindow.Display_Data.sp_direction[0] },
                new FiveAxisTable { Header1 = Resources.String194, Header2 = MainWindow.Display_Data.mchn_5ax_type[0] },
                new FiveAxisTable { Header1 = Resources.String195, Header2 = MainWindow.Display_Data.prg_coordinate[0] },
            };
        }
    }
}

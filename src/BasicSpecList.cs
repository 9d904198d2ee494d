/*
 * Builds a five-row label and value table for data binding, pairing localized header strings with
 * the first entry of five sequences in the static MainWindow.Display_Data.
 */
using ActiveGcodeChecker.Properties;
using System.Collections.ObjectModel;

namespace ActiveGcodeChecker
{
    public class BasicSpecList
    {
        public ObservableCollection<BasicSpecTable> Data { get; }

        public BasicSpecList()
        {
            // Index 0 must exist in each of these sequences, or construction throws.
            Data = new ObservableCollection<BasicSpecTable>
            {
                new BasicSpecTable { Header1 = Resources.String186, Header2 = MainWindow.Display_Data.mchn_type[0] },
                new BasicSpecTable { Header1 = Resources.String187 , Header2 = MainWindow.Display_Data.unit_type[0] },
                new BasicSpecTable { Header1 = Resources.String188 , Header2 = MainWindow.Display_Data.mchn_axis_num[0] },
                new BasicSpecTable { Header1 = Resources.String189 , Header2 = MainWindow.Display_Data.sp_num[0] },
                new BasicSpecTable { Header1 = Resources.String190 , Header2 = MainWindow.Display_Data.basic_plain[0] },
            };
        }
    }
}

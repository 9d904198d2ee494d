/*
 * Builds a two-row label and value table for binding: the model name, and series_name joined to
 * edition with a single space, both read from MainWindow.Display_Data.
 */
using ActiveGcodeChecker.Properties;
using System.Collections.ObjectModel;

namespace ActiveGcodeChecker
{
    public class ControlList
    {
        public ObservableCollection<ControlTable> Data { get; }

        public ControlList()
        {
            // A null series_name or edition is concatenated as empty, leaving a stray leading or
            // trailing space.
            Data = new ObservableCollection<ControlTable>
            {
                new ControlTable { Header1 = Resources.String182, Header2 = MainWindow.Display_Data.model_name },
                new ControlTable { Header1 = Resources.String183, Header2 = MainWindow.Display_Data.series_name + " " + MainWindow.Display_Data.edition },
            };
        }
    }
}

/*
 * Shows a modal table of up to ten top search keywords from UserCenter.GetTop, with rank, count
 * and a trend marker against last week's rank. Clicking a keyword asks the user to confirm it.
 * Confirming closes the dialog with a true result. Show then passes that keyword to OutKeyword
 * subscribers, so they must subscribe before calling Show.
 */
using quaravel.AppObject;
using quaravel.PublicLib;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quaravel.AppMain.SubWindows
{
    /// <summary>
    /// Interaction logic for TopWindow.xaml
    /// </summary>
    public partial class TopWindow : Window
    {
        /// <summary>
        /// Holds the content of the last clicked keyword label; it is overwritten on every click,
        /// even when the user then answers No.
        /// </summary>
        private string Keyword;

        public TopWindow()
        {
            InitializeComponent();
        }

        public delegate void DOutKeyword(string Keyword);

        public event DOutKeyword OutKeyword;

        /// <summary>
        /// Hides Window.Show with new, so it runs only when called through a TopWindow reference.
        /// It blocks until the dialog closes, and OutKeyword fires only after a confirmed keyword
        /// click has set DialogResult to true.
        /// </summary>
        public new void Show()
        {
            if (ShowDialog().Value)
                if (OutKeyword != null) OutKeyword(Keyword);
        }

        private void Keyword_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Label l = (Label)sender;
            Keyword = (string)l.Content;
            // Placeholder rows show "-" and blank keywords are ignored; without an OutKeyword
            // subscriber the keyword has nowhere to go, so no prompt appears.
            if (OutKeyword != null && !string.IsNullOrWhiteSpace(Keyword) && Keyword != "-")
                if (MessageBox.Show("将“" + Keyword + "”作为关键词进行搜索？",
                                "询问", MessageBoxButton.YesNo, MessageBoxImage.Question)
                        == MessageBoxResult.Yes)
                    this.DialogResult = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            UserCenter.TTop[] tTops;
            tTops = UserCenter.GetTop();

            // Always fills ten rows, relying on labels named Top_0 to Top_9 and likewise for
            // Keyword_, Quantity_ and Trend_. Rows past the end of the returned array get
            // placeholders, and so do all rows when GetTop returns null.
            for (int i = 0; i < 10; i++)
            {
                Label l;
                if (tTops != null && tTops.Length > i)
                {
                    l = (Label)FindName("Top_" + i);
                    l.Content = tTops[i].Top;
                    l = (Label)FindName("Keyword_" + i);
                    l.Content = tTops[i].Key;
                    l = (Label)FindName("Quantity_" + i);
                    l.Content = tTops[i].Quantity;
                    l = (Label)FindName("Trend_" + i);
                    // LastWeek 0 means no rank last week, shown as New. A smaller number is a
                    // higher rank, so LastWeek 5 and Top 2 gives 5 > 2 and an up arrow.
                    if (tTops[i].LastWeek == 0)
                    {
                        l.Content = "New";
                        l.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                    }
                    else if (tTops[i].LastWeek > tTops[i].Top)
                    {
                        l.Content = "↑";
                        l.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                    }
                    else if (tTops[i].LastWeek == tTops[i].Top)
                    {
                        l.Content = "—";
                        l.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Orange);
                    }
                    else if (tTops[i].LastWeek < tTops[i].Top)
                    {
                        l.Content = "↓";
                        l.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Blue);
                    }
                }
                else
                {
                    // Placeholder rows reset every label to black, while filled rows set a colour
                    // only on the trend label.
                    l = (Label)FindName("Top_" + i);
                    l.Content = "-";
                    l.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                    l = (Label)FindName("Keyword_" + i);
                    l.Content = "-";
                    l.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                    l = (Label)FindName("Quantity_" + i);
                    l.Content = "-";
                    l.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                    l = (Label)FindName("Trend_" + i);
                    l.Content = "-";
                    l.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                }
            }
        }
    }
}

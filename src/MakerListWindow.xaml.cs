/*
 * Builds a table of markers inside mStackPanel: a header row first, then one row per MarkerData in
 * list order. Each row is its own four-column Grid with 1:1:1:2 star widths, wrapped in a styled
 * Border. The header uses the same widths, so its columns line up with the rows below. Every cell
 * looks up its style by key in the application resources. The rows are built once in the
 * constructor, so later changes to the list do not appear.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace AlraNex
{
    /// <summary>
    /// MakerListWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MakerListWindow : Window
    {
        //表示するMarker情報
        List<MarkerData> mMarkerList = new List<MarkerData>();


        /// <summary>
        /// The list is kept by reference, not copied. Init must run after InitializeComponent so
        /// that mStackPanel exists.
        /// </summary>
        public MakerListWindow(List<MarkerData> mList)
        {
            InitializeComponent();

            this.mMarkerList = mList;

            this.Init();
        }

        private void Init()
        {
            // The header is added before the loop, so it is the first child of mStackPanel and
            // stays above every marker row.
            this.SetHeader();

            //StackPanelへ格納
            foreach (var data in this.mMarkerList)
            {
                //Grid作成
                var grid = new Grid();

                var column1 = new ColumnDefinition();
                var column2 = new ColumnDefinition();
                var column3 = new ColumnDefinition();
                var column4 = new ColumnDefinition();

                column1.Width = new GridLength(1, GridUnitType.Star);
                column2.Width = new GridLength(1, GridUnitType.Star);
                column3.Width = new GridLength(1, GridUnitType.Star);
                // Star widths are shares of the row: with 1, 1, 1 and 2, the comment column gets
                // 2/5 of the width and each other column gets 1/5.
                column4.Width = new GridLength(2, GridUnitType.Star);

                grid.ColumnDefinitions.Add(column1);
                grid.ColumnDefinitions.Add(column2);
                grid.ColumnDefinitions.Add(column3);
                grid.ColumnDefinitions.Add(column4);

                //1列目のTextBlock
                var tb1 = new TextBlock();
                // Time is treated as milliseconds; the cast to int drops any fraction, so 1500.9
                // shows as "0:01.500".
                tb1.Text = this.getTimeFormat((int)data.Time);
                // FindResource throws if the key is absent, so UlTextStyle, UlTextBoxStyle and
                // UlBorderStyle must all be defined in the application resources.
                tb1.Style = (Style)Application.Current.FindResource("UlTextStyle");
                Grid.SetColumn(tb1, 0);
                grid.Children.Add(tb1);

                //2列目のTextBlock
                var tb2 = new TextBlock();
                tb2.Text = data.LeakRateValue;
                tb2.Style = (Style)Application.Current.FindResource("UlTextStyle");
                Grid.SetColumn(tb2, 1);
                grid.Children.Add(tb2);

                //3列目のTextBlock
                var tb3 = new TextBlock();
                tb3.Text = data.TestPortPress;
                tb3.Style = (Style)Application.Current.FindResource("UlTextStyle");
                Grid.SetColumn(tb3, 2);
                grid.Children.Add(tb3);

                //4列目のTextBox
                var tb4 = new TextBox();
                // The comment TextBox starts empty: it is not filled from data.Comment, and typed
                // text is not written back to the marker.
                tb4.Style = (Style)Application.Current.FindResource("UlTextBoxStyle");
                Grid.SetColumn(tb4, 3);
                grid.Children.Add(tb4);

                //Border作成
                var border = new Border();
                border.Style = (Style)Application.Current.FindResource("UlBorderStyle");
                border.Child = grid;

                //Spへ追加
                this.mStackPanel.Children.Add(border);
            }
        }

        private void SetHeader()
        {
            //Grid作成
            var grid = new Grid();

            //列定義
            var column1 = new ColumnDefinition();
            var column2 = new ColumnDefinition();
            var column3 = new ColumnDefinition();
            var column4 = new ColumnDefinition();

            //幅定義
            column1.Width = new GridLength(1, GridUnitType.Star);
            column2.Width = new GridLength(1, GridUnitType.Star);
            column3.Width = new GridLength(1, GridUnitType.Star);
            column4.Width = new GridLength(2, GridUnitType.Star);

            grid.ColumnDefinitions.Add(column1);
            grid.ColumnDefinitions.Add(column2);
            grid.ColumnDefinitions.Add(column3);
            grid.ColumnDefinitions.Add(column4);

            //1列目のTextBlock
            var tb1 = new TextBlock();
            tb1.Text = "TIME";
            tb1.Style = (Style)Application.Current.FindResource("UlTextStyle");
            Grid.SetColumn(tb1, 0);
            grid.Children.Add(tb1);

            //2列目のTextBlock
            var tb2 = new TextBlock();
            tb2.Text = "LEAKRATE";
            tb2.Style = (Style)Application.Current.FindResource("UlTextStyle");
            Grid.SetColumn(tb2, 1);
            grid.Children.Add(tb2);

            //3列目のTextBlock
            var tb3 = new TextBlock();
            tb3.Text = "TESTPORTPRESS";
            tb3.Style = (Style)Application.Current.FindResource("UlTextStyle");
            Grid.SetColumn(tb3, 2);
            grid.Children.Add(tb3);

            //4列目のTextBlock
            var tb4 = new TextBlock();
            tb4.Text = "COMMENT";
            tb4.Style = (Style)Application.Current.FindResource("UlTextStyle");
            Grid.SetColumn(tb4, 3);
            grid.Children.Add(tb4);

            //Border作成
            var border = new Border();
            border.Style = (Style)Application.Current.FindResource("UlBorderStyle");
            border.Child = grid;

            //Header追加
            this.mStackPanel.Children.Add(border);
        }

        /// <summary>
        /// Formats milliseconds for the TIME column. Under one hour (3,600,000 ms) it shows
        /// unpadded minutes, then seconds and milliseconds, e.g. 83456 gives "1:23.456". From one
        /// hour on it adds hours and pads minutes, e.g. 3723004 gives "1:02:03.004".
        /// </summary>
        private string getTimeFormat(int time)
        {
            var fTime = "";
            var tTime = new TimeSpan(0, 0, 0, 0, time);

            if (time < (1000*3600))
            {
                fTime = String.Format("{0}:{1:00}.{2:000}", tTime.Minutes, tTime.Seconds, tTime.Milliseconds);
            }
            else
            {
                fTime = String.Format("{0}:{1:00}:{2:00}.{3:000}", tTime.Hours, tTime.Minutes, tTime.Seconds, tTime.Milliseconds);
            }

            return fTime;
        }
    }
}

/*
 * Edits tables in the designer work area. Each table is a Grid whose even columns hold cell
 * Borders and whose odd one-pixel columns hold GridSplitters. cw__tableArg builds a table and
 * attaches a six-item context menu. Each menu handler clears objectElement and calls
 * FindInVisualTree with that menu, then works on the Grid left in objectElement at the fields
 * rowNumber or columnNumber. Inserts end with RemoveRedundantBorder. Deletes move children with
 * moveGridCell_DelCol or moveGridCell_DelRow, then shrink crossing merged cells with
 * ModifyCellColumnSpan or ModifyCellRowSpan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;

namespace FormDesigner
{
    public partial class MainPage : UserControl
    {
        #region 主窗体事件

        /// <summary>
        /// Applies the chosen font to the element named in lblElementName.Text. Only a TextBlock,
        /// CheckBox, RadioButton or HyperlinkButton is changed; any other element type is left as
        /// is. Any exception, such as ToString on a null SelectedValue, is swallowed by the empty
        /// catch.
        /// </summary>
        private void comboBoxFont_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // **********  改变字体  *************
            ComboBox comboMySelection = sender as ComboBox;
            try
            {
                // objectElement is cleared first so that, if the lookup finds nothing, the null
                // check below skips the change instead of acting on the result of an earlier
                // lookup.
                objectElement = null;
                FindInVisualTree(0, this.FindName("spWorkzone") as DependencyObject, lblElementName.Text);

                if (objectElement != null)
                {
                    if (objectElement is TextBlock)
                    {
                        TextBlock textBlock = objectElement as TextBlock;
                        textBlock.FontFamily = new FontFamily(comboMySelection.SelectedValue.ToString());
                    }
                    else if (objectElement is CheckBox)
                    {
                        CheckBox textBlock = objectElement as CheckBox;
                        textBlock.FontFamily = new FontFamily(comboMySelection.SelectedValue.ToString());
                    }
                    else if (objectElement is RadioButton)
                    {
                        RadioButton textBlock = objectElement as RadioButton;
                        textBlock.FontFamily = new FontFamily(comboMySelection.SelectedValue.ToString());
                    }
                    else if (objectElement is HyperlinkButton)
                    {
                        HyperlinkButton textBlock = objectElement as HyperlinkButton;
                        textBlock.FontFamily = new FontFamily(comboMySelection.SelectedValue.ToString());
                    }
                }
            }
            catch
            {
            }            
        }
        #endregion
        
        #region 材料库中的表格图片事件

        /// <summary>
        /// Only records a new, empty Grid in objectSample and shows the wait cursor. The Grid has
        /// no rows, columns or handlers.
        /// </summary>
        private void imgTable_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Grid grid = new Grid();
            objectSample = grid;

            this.Cursor = Cursors.Wait;
        }

        #endregion

        #region 绘制基本表格
        /// <summary>
        /// Builds an unmerged table with rowcount rows and columncount cell columns, interleaved
        /// into 2*columncount-1 column definitions. For columncount 3, indices 0, 2 and 4 are
        /// star-width cell columns, and 1 and 3 are one-pixel columns, each holding a GridSplitter
        /// that spans all rows. Every cell column in every row gets a Border from DrawCell. With
        /// columncount 1 there is a single column and no splitter.
        /// </summary>
        private void cw__tableArg(int rowcount, int columncount)
        {
            // 定义Grid属性
            Grid grid = new Grid() { ShowGridLines = false, Margin = new Thickness(10) };
            // A fresh GUID gives every table a distinct Name, so tables in the visual tree can be
            // told apart.
            grid.Name = Guid.NewGuid().ToString();
            grid.MouseLeftButtonDown += new MouseButtonEventHandler(grid_MouseLeftButtonDown);

            // 设置行数
            for (int i = 0; i < rowcount; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition());
            }

            // 设置纵列数
            for (int m = 0; m < columncount * 2 - 1; m++)
            {
                // Even index: a star-sized cell column with the default 1* width.
                if ((m & 1) == 0)
                {
                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                }
                else
                {
                    // Odd index: a fixed one-pixel column that holds only the splitter line.
                    grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1) });
                }
            }

            // 绘制单元格之间的分界线
            for (int m = 0; m < columncount * 2 - 1; m++)
            {
                if ((m & 1) != 0)
                {
                    // Each splitter is anchored at row 0 and spans rowcount rows, so dragging it
                    // resizes the two neighbouring cell columns over the whole table height.
                    GridSplitter FrontLine = DrawColumnSplitter(grid, m, rowcount);
                    grid.Children.Add(FrontLine);
                }
            }

            // 绘制单元格的边框
            for (int i = 0; i < rowcount; i++)
            {
                for (int m = 0; m < columncount * 2 - 1; m++)
                {
                    // Only even columns get a Border. With DrawCell's thickness rules, each
                    // interior line is drawn once.
                    if ((m & 1) == 0)
                    {
                        Border border = DrawCell(grid, i, m, 1);
                        grid.Children.Add(border);
                    }
                }
            }

            // When objectStackpanel holds a StackPanel, the table is nested into that panel's
            // first child. That child is expected to be a WrapPanel, the layout DrawCell gives
            // each cell. Otherwise the table goes on the top-level work zone.
            if (objectStackpanel != null && objectStackpanel is StackPanel)
            {
                StackPanel stackpanel = objectStackpanel as StackPanel;
                WrapPanel wrap = stackpanel.Children[0] as WrapPanel;
                wrap.Children.Add(grid);
            }
            else
            {
                spWorkzone.Children.Add(grid);
            }
            // Cleared after every use, so the next table goes to the work zone unless a target is
            // set again.
            objectStackpanel = null;

            // Right Button Menu
            ContextMenu menu = CreateGridRightButtonMenu();
            // Each table gets its own menu instance. Its handlers pass the menu to
            // FindInVisualTree to locate this table.
            ContextMenuService.SetContextMenu(grid, menu);
        }
        #endregion
        #region 接收右键菜单中的鼠标事件

        /// <summary>
        /// 创建右键菜单（表格）
        /// </summary>
        /// <returns></returns>
        private ContextMenu CreateGridRightButtonMenu()
        {
            // Defaults to "3", the English label set, unless the page query string has a "lang"
            // key. That value must be numeric, since int.Parse throws FormatException otherwise.
            string lang = "3";
            foreach (string tmp in HtmlPage.Document.QueryString.Keys)
            {
                if (tmp == "lang")
                {
                    lang = int.Parse(HtmlPage.Document.QueryString[tmp]).ToString();
                }
            }
            const int maxLangInfo = 6;
            string[] langInfo = new string[maxLangInfo];
            // Values 1 to 5 pick a label set. Any other number matches no case and leaves all six
            // headers null.
            switch (Int32.Parse(lang))
            {
                case 1:
                    langInfo[0] = "插入行（在前面）";
                    langInfo[1] = "插入行（在后面）";
                    langInfo[2] = "删除行";
                    langInfo[3] = "插入列（在前面）";
                    langInfo[4] = "插入列（在后面）";
                    langInfo[5] = "删除列";
                    break;
                case 2:
                    langInfo[0] = "插入行（在前面）";
                    langInfo[1] = "插入行（在後面）";
                    langInfo[2] = "刪除行";
                    langInfo[3] = "插入列（在前面）";
                    langInfo[4] = "插入列（在後面）";
                    langInfo[5] = "刪除列";
                    break;
                case 3:
                    langInfo[0] = "Insert Row (in front)";
                    langInfo[1] = "Insert Row (behind)";
                    langInfo[2] = "Delete Row";
                    langInfo[3] = "Insert Column (in front)";
                    langInfo[4] = "Insert Column (behind)";
                    langInfo[5] = "Delete Column";
                    break;
                case 4:
                    langInfo[0] = "（前に）行の挿入";
                    langInfo[1] = "（後ろに）行の挿入";
                    langInfo[2] = "行を削除する";
                    langInfo[3] = "（前に）列の挿入";
                    langInfo[4] = "（後ろに）列の挿入";
                    langInfo[5] = "列を削除する";
                    break;
                case 5:
                    langInfo[0] = "행 (앞) 삽입";
                    langInfo[1] = "행 (다시) 삽입";
                    langInfo[2] = "행 삭제";
                    langInfo[3] = "(앞) 열 삽입";
                    langInfo[4] = "(다시) 열 삽입";
                    langInfo[5] = "열 삭제";
                    break;
            }

            // Item order is: row insert before, row insert after, row delete, a separator, then
            // column insert before, column insert after and column delete. Each item is wired to
            // the handler for that action.
            ContextMenu menu = new ContextMenu();
            MenuItem mi = new MenuItem();
            mi.Header = langInfo[0];
            mi.Icon = new Image() { Source = new BitmapImage(new Uri("Image/table_row_insert.png", UriKind.Relative)) };
            mi.Click += new RoutedEventHandler(mitem_AddRB_Click);
            menu.Items.Add(mi);

            mi = new MenuItem();
            mi.Header = langInfo[1];
            mi.Icon = new Image() { Source = new BitmapImage(new Uri("Image/table_row_insert.png", UriKind.Relative)) };
            mi.Click += new RoutedEventHandler(mitem_AddRA_Click);
            menu.Items.Add(mi);

            mi = new MenuItem();
            mi.Header = langInfo[2];
            mi.Icon = new Image() { Source = new BitmapImage(new Uri("Image/table_row_delete.png", UriKind.Relative)) };
            mi.Click += new RoutedEventHandler(mitem_DelR_Click);
            menu.Items.Add(mi);

            menu.Items.Add(new Separator());

            mi = new MenuItem();
            mi.Header = langInfo[3];
            mi.Icon = new Image() { Source = new BitmapImage(new Uri("Image/table_add.png", UriKind.Relative)) };
            mi.Click += new RoutedEventHandler(mitem_AddCB_Click);
            menu.Items.Add(mi);

            mi = new MenuItem();
            mi.Header = langInfo[4];
            mi.Icon = new Image() { Source = new BitmapImage(new Uri("Image/table_add.png", UriKind.Relative)) };
            mi.Click += new RoutedEventHandler(mitem_AddCA_Click);
            menu.Items.Add(mi);

            mi = new MenuItem();
            mi.Header = langInfo[5];
            mi.Icon = new Image() { Source = new BitmapImage(new Uri("Image/table_delete.png", UriKind.Relative)) };
            mi.Click += new RoutedEventHandler(mitem_DelC_Click);
            menu.Items.Add(mi);

            return menu;
        }

        #endregion


        #region 根据设置的位置参数，在Grid中绘制外框线和内框线
        /// <summary>
        /// 在Grid中绘制外框线和内框线
        /// </summary>
        /// <param name="grid">要处理的Grid</param>
        /// <param name="RowNum">在Grid中处于第几行</param>
        /// <param name="ColNum">在Grid中处于第几列</param>
        /// <param name="bWidth">外框线宽度</param>
        private Border DrawCell(Grid grid, int RowNum, int ColNum, int bWidth)
        {
            // Each cell draws its right and bottom edges. It draws its top edge only in row 0 and
            // its left edge only in column 0, so neighbouring Borders never double a line. For
            // bWidth 1, cell (0,0) gets Thickness(1,1,1,1), cell (0,2) gets (0,1,1,1) and cell
            // (2,4) gets (0,0,1,1).
            int Top = bWidth;
            int Left = bWidth;
            if (RowNum != 0)
            {
                Top = 0;
            }
            if (ColNum != 0)
            {
                Left = 0;
            }
            Border border = new Border { BorderBrush = new SolidColorBrush(Colors.Black), BorderThickness = new Thickness(Left, Top, bWidth, bWidth) };
            // Row and column are set on the Border itself, because callers add it directly to
            // grid.Children.
            border.SetValue(Grid.RowProperty, RowNum);
            border.SetValue(Grid.ColumnProperty, ColNum);

            // InnerControlPanel
            StackPanel stackpanel = new StackPanel() { Orientation = Orientation.Vertical, Background = borderWorkzoneRoot.Background, HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch, VerticalAlignment = System.Windows.VerticalAlignment.Stretch };
            stackpanel.MouseRightButtonDown += new MouseButtonEventHandler(stackpanel_MouseRightButtonDown);
            stackpanel.MouseLeftButtonUp += new MouseButtonEventHandler(stackpanel_MouseLeftButtonUp);

            WrapPanel wrap = new WrapPanel() { Orientation = Orientation.Horizontal, Background = borderWorkzoneRoot.Background };
            TextBlock textblock = new TextBlock() { Text = " ", TextWrapping = TextWrapping.Wrap, FontSize = 15, HorizontalAlignment = System.Windows.HorizontalAlignment.Left, FontWeight = FontWeights.Normal, FontFamily = new System.Windows.Media.FontFamily("Arial Black") }; 
            wrap.Children.Add(textblock);
            stackpanel.Children.Add(wrap);
            border.Child = stackpanel;

            return border;
        } 
        #endregion

        #region 绘制列线

        /// <summary>
        /// 绘制列线
        /// </summary>
        /// <param name="grid">要绘制的Grid</param>
        /// <param name="ColNum">第几列</param>
        /// <returns></returns>
        private GridSplitter DrawColumnSplitter(Grid grid, int ColNum, int rowSpan)
        {
            // The splitter sits at row 0, spans rowSpan rows and fills column ColNum through its
            // Stretch alignments. ShowsPreview makes a drag show a preview line before the columns
            // are resized.
            GridSplitter FrontLine = new GridSplitter();
            FrontLine.SetValue(Grid.RowProperty, 0);
            FrontLine.SetValue(Grid.ColumnProperty, ColNum);
            FrontLine.SetValue(Grid.RowSpanProperty, rowSpan);
            FrontLine.ShowsPreview = true;
            FrontLine.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            FrontLine.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;

            return FrontLine;
        } 
        #endregion

        #region 清除重复线
        /// <summary>
        /// For each merged Border (RowSpan or ColumnSpan above 1), removes every other Border whose
        /// row and column fall inside the merged area. This stops a cell added by an insert from
        /// sitting on a merged cell. Example: a Border at (0,0) with ColumnSpan 3 covers columns 0
        /// to 2, so a Border at (0,2) is removed while ones at (0,4) and (1,0) are kept. Only the
        /// other Border's start position is tested, not its span.
        /// </summary>
        private void RemoveRedundantBorder(Grid grid)
        {
            for (int i = 0; i < grid.Children.Count; i++)
            {
                FrameworkElement fe = grid.Children[i] as FrameworkElement;
                if (fe is Border)
                {
                    int rowNum = Grid.GetRow(fe);
                    int colNum = Grid.GetColumn(fe);
                    int RowSpan = Grid.GetRowSpan(fe);
                    int ColumnSpan = Grid.GetColumnSpan(fe);

                    if (RowSpan > 1 || ColumnSpan > 1)
                    {
                        // The inner scan runs backwards so removing a child does not shift indices
                        // still to be visited.
                        for (int j = grid.Children.Count - 1; j >= 0; j--)
                        {
                            FrameworkElement fe2 = grid.Children[j] as FrameworkElement;
                            if (fe2 is Border)
                            {
                                int rowNum2 = Grid.GetRow(fe2);
                                int colNum2 = Grid.GetColumn(fe2);
                                if (fe != fe2 && rowNum2 < rowNum + RowSpan && colNum2 < colNum + ColumnSpan && rowNum2 >= rowNum && colNum2 >= colNum)
                                {
                                    grid.Children.Remove(fe2);
                                }
                            }
                        }
                        // Removals before fe shift its index down, so i is reset to fe's current
                        // position. The outer loop then resumes just after fe without skipping or
                        // repeating children.
                        i = grid.Children.IndexOf(fe);
                    }
                }
            }


        } 

        #endregion

        #region 添加列 后 边

        /// <summary>
        /// Adds a cell column right of columnNumber. Both definitions are inserted at
        /// columnNumber+1, the star one first, so the second insert pushes it right. For
        /// columnNumber 2, index 3 becomes the splitter column and index 4 the new cell column.
        /// </summary>
        private void mitem_AddCA_Click(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName("spWorkzone") as DependencyObject, (ContextMenu)(sender as MenuItem).Parent);

            if (objectElement != null && objectElement is Grid)
            {
                Grid grid = objectElement as Grid;
                // The new cell column is sized 10*, weighed against the star widths of the other
                // cell columns.
                ColumnDefinition column = new ColumnDefinition() { Width = new GridLength(10, GridUnitType.Star) };
                grid.ColumnDefinitions.Insert(this.columnNumber + 1, column);
                column = new ColumnDefinition() { Width = new GridLength(1) };
                grid.ColumnDefinitions.Insert(this.columnNumber + 1, column);

                // Runs before the new splitter and Borders are added, so it sees only the children
                // that existed before the insert.
                moveGridCell_AddCol(grid, this.columnNumber + 1, 1);

                GridSplitter FrontLine = DrawColumnSplitter(grid, this.columnNumber + 1, grid.RowDefinitions.Count);
                grid.Children.Add(FrontLine);

                for (int i = 0; i < grid.RowDefinitions.Count; i++)
                {
                    // One Border per row goes in the new cell column. Because columnNumber+2 is
                    // not 0, DrawCell gives these Borders no left edge.
                    Border border = DrawCell(grid, i, this.columnNumber + 2, 1);
                    grid.Children.Add(border);
                }

                // New Borders that land inside a merged cell spanning the insert point are
                // removed.
                RemoveRedundantBorder(grid);

            }
        }

        #endregion

        #region 添加列 前 边

        /// <summary>
        /// Adds a cell column left of columnNumber. Inserting the one-pixel column and then the
        /// star column at the same index leaves the new cell column at columnNumber and its
        /// splitter at columnNumber+1. The old cell column moves to columnNumber+2.
        /// </summary>
        private void mitem_AddCB_Click(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName("spWorkzone") as DependencyObject, (ContextMenu)(sender as MenuItem).Parent);

            if (objectElement != null && objectElement is Grid)
            {
                Grid grid = objectElement as Grid;

                ColumnDefinition column = new ColumnDefinition() { Width = new GridLength(1) };
                grid.ColumnDefinitions.Insert(this.columnNumber, column);

                column = new ColumnDefinition() { Width = new GridLength(10, GridUnitType.Star) };
                grid.ColumnDefinitions.Insert(this.columnNumber, column);

                moveGridCell_AddCol(grid, this.columnNumber, 1);

                for (int i = 0; i < grid.RowDefinitions.Count; i++)
                {
                    // When columnNumber is 0, DrawCell gives these new Borders the table's left
                    // edge.
                    Border border = DrawCell(grid, i, this.columnNumber, 1);
                    grid.Children.Add(border);
                }

                // The splitter goes between the new column and the column it was inserted before.
                GridSplitter FrontLine = DrawColumnSplitter(grid, this.columnNumber + 1, grid.RowDefinitions.Count);
                grid.Children.Add(FrontLine);


                RemoveRedundantBorder(grid);

            }
        }

        #endregion

        #region 删除列

        /// <summary>
        /// Removes the cell column at columnNumber together with one neighbouring splitter column:
        /// the one to its right for column 0, the one to its left otherwise. Each RemoveAt is
        /// followed by moveGridCell_DelCol on the same index, so the children match the definitions
        /// after every single removal.
        /// </summary>
        private void mitem_DelC_Click(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName("spWorkzone") as DependencyObject, (ContextMenu)(sender as MenuItem).Parent);

            if (objectElement != null && objectElement != null)
            {
                Grid grid = objectElement as Grid;

                // A table with one column definition is left unchanged.
                if (grid.ColumnDefinitions.Count == 1)
                {
                    return;
                }
                if (this.columnNumber == 0)
                {
                    // The first pass removes the column-0 Borders and shifts everything else left
                    // by one. The second pass removes the splitters now at index 0 and moves the
                    // next cell column's Borders from 1 to 0, where they get a left edge.
                    grid.ColumnDefinitions.RemoveAt(this.columnNumber);
                    moveGridCell_DelCol(grid, this.columnNumber);
                    grid.ColumnDefinitions.RemoveAt(this.columnNumber);
                    moveGridCell_DelCol(grid, this.columnNumber);
                }
                else
                {
                    // Example for columnNumber 2 in a five-column table: removing index 1 drops
                    // its splitters and moves Borders from 2 and 4 to 1 and 3. Removing index 1
                    // again drops the former column-2 Borders and moves the rest to 2, leaving
                    // three columns.
                    grid.ColumnDefinitions.RemoveAt(this.columnNumber - 1);
                    moveGridCell_DelCol(grid, this.columnNumber - 1);
                    grid.ColumnDefinitions.RemoveAt(this.columnNumber - 1);
                    moveGridCell_DelCol(grid, this.columnNumber - 1);
                }


                // Merged Borders that started left of the deleted column and extended past it lose
                // two columns of span: one for the cell column and one for its splitter.
                ModifyCellColumnSpan(grid, this.columnNumber);
            }
        }

        #endregion

        #region 删除行

        /// <summary>
        /// Removes the row at rowNumber; a one-row table is left unchanged. moveGridCell_DelRow
        /// gets the removed index and a count of 1, then ModifyCellRowSpan shortens merged Borders
        /// that started above that row and crossed it.
        /// </summary>
        private void mitem_DelR_Click(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName("spWorkzone") as DependencyObject, (ContextMenu)(sender as MenuItem).Parent);

            if (objectElement != null)
            {
                Grid grid = objectElement as Grid;

                if (grid.RowDefinitions.Count == 1)
                {
                    return;
                }

                grid.RowDefinitions.RemoveAt(this.rowNumber);
                moveGridCell_DelRow(grid, this.rowNumber, 1);
                ModifyCellRowSpan(grid, this.rowNumber);
            }
        } 

        #endregion

        #region 添加行 前 边

        /// <summary>
        /// The row definition is inserted at rowNumber, and moveGridCell_AddRow is called for that
        /// index before the new Borders exist. The new row then gets one Border per even (cell)
        /// column, skipping the odd splitter columns.
        /// </summary>
        private void mitem_AddRB_Click(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName("spWorkzone") as DependencyObject, (ContextMenu)(sender as MenuItem).Parent);

            if (objectElement != null && objectElement is Grid)
            {
                Grid grid = objectElement as Grid;

                RowDefinition rowDef = new RowDefinition();
                grid.RowDefinitions.Insert(this.rowNumber, rowDef);
                moveGridCell_AddRow(grid, this.rowNumber, 1);

                for (int col =0;col < grid.ColumnDefinitions.Count;col++)
                {
                    if ((col & 1) == 0)
                    {
                        // For rowNumber 0, DrawCell gives the new Borders the table's top edge.
                        Border border = DrawCell(grid, this.rowNumber, col, 1);
                        grid.Children.Add(border);
                    }
                }

                // Drops new Borders whose position falls inside a merged cell.
                RemoveRedundantBorder(grid);

            }
        } 
        #endregion

        #region 添加行 后 边

        /// <summary>
        /// Same steps as the insert-before handler, but at rowNumber+1, so the new row sits below
        /// the clicked one. DrawCell gives its Borders no top edge, because the row above draws
        /// that line.
        /// </summary>
        private void mitem_AddRA_Click(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, this.FindName("spWorkzone") as DependencyObject, (ContextMenu)(sender as MenuItem).Parent);
            if (objectElement != null && objectElement is Grid)
            {
                Grid grid = objectElement as Grid;
                RowDefinition rowDef = new RowDefinition();
                grid.RowDefinitions.Insert(this.rowNumber + 1, rowDef);
                moveGridCell_AddRow(grid, this.rowNumber + 1, 1);

                for (int col = 0; col < grid.ColumnDefinitions.Count; col++)
                {
                    if ((col & 1) == 0)
                    {
                        Border border = DrawCell(grid, this.rowNumber + 1, col, 1);
                        grid.Children.Add(border);
                    }
                }

                RemoveRedundantBorder(grid);
            }
        }

        #endregion

        #region 删除列后  移动单元格 和 列分隔线 位置

        /// <summary>
        /// Brings the children in line with a grid that has just lost the column definition at
        /// colNum. Children are walked backwards because some are removed. Borders and splitters in
        /// colNum are removed, and those to the right shift left by one. A merged Border starting
        /// at colNum is instead moved one column right and shortened by two. Example: deleting
        /// column 0 under a Border at column 0 with ColumnSpan 3 gives column 1 span 1 after the
        /// first pass. After the second pass it is column 0 span 1, covering the former column 2.
        /// </summary>
        private void moveGridCell_DelCol(Grid grid, int colNum)
        {
            UIElementCollection uc = grid.Children;
            int i = uc.Count;
            for (int j = i - 1; j >= 0; j--)
            {
                FrameworkElement fe = uc[j] as FrameworkElement;
                if (fe is Border)
                {
                    int rowNum = Grid.GetRow(fe);
                    int ColNum = Grid.GetColumn(fe);
                    if (ColNum == colNum)
                    {
                        int ColSpan = Grid.GetColumnSpan(fe);
                        if (ColSpan > 1)
                        {
                            Grid.SetColumn(fe, ColNum + 1);
                            Grid.SetColumnSpan(fe, ColSpan - 2);
                        }
                        else
                        {
                            grid.Children.Remove(fe);
                        }
                    }
                    else if (ColNum > colNum)
                    {
                        // A Border moving from column 1 to column 0 becomes the leftmost cell. It
                        // gets the left edge DrawCell gives column 0, plus a top edge in row 0.
                        if (ColNum == 1)
                        {
                            if (rowNum == 0)
                            {
                                (fe as Border).BorderThickness = new Thickness(1, 1, 1, 1);
                            }
                            else
                            {
                                (fe as Border).BorderThickness = new Thickness(1, 0, 1, 1);
                            }
                        }
                        Grid.SetColumn(fe, ColNum - 1);
                    }
                }
                else if (fe is GridSplitter)
                {
                    // Splitters are removed or shifted the same way, and their span is not changed
                    // here.
                    int Column = Grid.GetColumn(fe);
                    if (Column == colNum)
                    {
                        grid.Children.Remove(fe);
                    }
                    else if (Column > colNum)
                    {
                        Grid.SetColumn(fe, Grid.GetColumn(fe) - 1);
                    }
                }
            }

        } 

        #endregion

        #region 修改单元格的Span

        /// <summary>
        /// Shrinks by two the span of every Border that starts left of columnNumber, reaches past
        /// it and spans more than two columns. Example: after deleting column 2, a Border at column
        /// 0 with ColumnSpan 5 becomes span 3. Borders starting at or after columnNumber are not
        /// touched here.
        /// </summary>
        private void ModifyCellColumnSpan(Grid grid, int columnNumber)
        {
            for (int i = 0; i < grid.Children.Count; i++)
            {
                FrameworkElement fe = grid.Children[i] as FrameworkElement;
                if (fe is Border)
                {
                    int ColNum = Grid.GetColumn(fe);
                    int ColSpan = Grid.GetColumnSpan(fe);
                    if (ColNum < columnNumber && ColNum + ColSpan > columnNumber && ColSpan > 2)
                    {
                        Grid.SetColumnSpan(fe, ColSpan - 2);
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way for rows but shrinks by one. A Border at row 0 with RowSpan 3 becomes
        /// RowSpan 2 when row 1 is deleted. A Border with RowSpan 1 cannot cross the deleted row,
        /// so it is untouched.
        /// </summary>
        private void ModifyCellRowSpan(Grid grid, int rowNumber)
        {
            for (int i = 0; i < grid.Children.Count; i++)
            {
                FrameworkElement fe = grid.Children[i] as FrameworkElement;
                if (fe is Border)
                {
                    int rowNum = Grid.GetRow(fe);
                    int RowSpan = Grid.GetRowSpan(fe);
                    if (rowNum < rowNumber && rowNum + RowSpan > rowNumber && RowSpan > 1)
                    {
                        Grid.SetRowSpan(fe, RowSpan - 1);
                    }
                }
            }
        } 

        #endregion
    }
}

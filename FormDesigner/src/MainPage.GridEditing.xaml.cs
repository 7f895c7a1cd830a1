/*
 * Edits the table layouts on the design surface. Each table is a Grid whose cells are Borders
 * holding a StackPanel, and that StackPanel's first child is a WrapPanel; cells sit on even grid
 * columns, so one cell step is two grid columns. The moveGridCell helpers shift and stretch cells
 * and GridSplitters when a row or column is inserted or a row is removed, and keep the border rule
 * that only row 0 draws a top edge and only column 0 draws a left edge. The mouse handlers drop
 * toolbox samples or moved controls into a cell's WrapPanel, record the clicked cell, or select a
 * table and fill the property panel from it. Each property handler finds the selected element by
 * the name in lblElementName with FindInVisualTree, reads the match from objectElement, and then
 * changes spans, border width, border colour or cell background.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace FormDesigner
{
    public partial class MainPage : UserControl
    {

        /// <summary>
        /// Shifts the grid's children for the removal of row rowNum, which may leave a new row 0.
        /// Cells starting on that row lose one row of span, or are removed if they span only that
        /// row. Cells below move up one row. GridSplitters lose one row of span whatever their
        /// position.
        /// </summary>
        private void moveGridCell_DelRow(Grid grid, int rowNum,int bWidth)
        {
            UIElementCollection collection = grid.Children;
            int num = collection.Count;
            // Walks backwards because cells are removed from the same collection, and removing at
            // i shifts only the later indices, which have already been visited.
            for (int i = num - 1; i >= 0; i--)
            {
                FrameworkElement fe = collection[i] as FrameworkElement;
                if (fe is Border)
                {
                    int row = Grid.GetRow(fe);
                    int col = Grid.GetColumn(fe);
                    if (row == rowNum)
                    {
                        int rspan = Grid.GetRowSpan(fe);
                        // A cell that starts on the removed row but spans further keeps its place
                        // and shrinks, so its content survives in the rows that remain.
                        if (rspan > 1)
                        {
                            Grid.SetRowSpan(fe, rspan - 1);
                        }
                        else
                        {
                            grid.Children.Remove(fe);
                        }

                    }
                    else if (row > rowNum)
                    {
                        // A cell on row 1 can only get here when rowNum is 0, so it becomes the
                        // new top row and needs the top edge that only row 0 draws. Column 0 also
                        // keeps its left edge, giving all four sides.
                        if(row==1)
                        {
                            if(col==0)
                            {
                                ((Border)fe).BorderThickness=new Thickness(bWidth,bWidth,bWidth,bWidth);
                            }
                            else
                            {
                                ((Border)fe).BorderThickness=new Thickness(0,bWidth,bWidth,bWidth);
                            }
                        }
                        Grid.SetRow(fe, row - 1);
                    }

                }
                else if (fe is GridSplitter)
                {
                    // Splitters are treated as spanning every row, so each one shrinks by exactly
                    // one row with no check of where it sits.
                    int rspan =Grid.GetRowSpan ( fe);
                    Grid.SetRowSpan(fe, rspan - 1);
                }

            }

        }

        /// <summary>
        /// Shifts the grid's children for inserting a cell column at colNum. The shift is two grid
        /// columns, one for the cell and one beside it, so cells stay on even columns. No new cells
        /// are created here. Iterating forwards is fine because nothing is removed.
        /// </summary>
        private void moveGridCell_AddCol(Grid grid, int colNum,int bWidth)
        {
            UIElementCollection collection = grid.Children;
            int num = collection.Count;
            for (int i = 0; i < num; i++)
            {
                FrameworkElement fe = collection[i] as FrameworkElement;
                if (fe is Border)
                {
                    int row = Grid.GetRow(fe);
                    int col = Grid.GetColumn(fe);
                    if (col >= colNum)
                    {
                        // A cell leaving column 0 is no longer on the left edge, so its left
                        // thickness is cleared. Row 0 keeps its top edge, giving (0,b,b,b); other
                        // rows get (0,0,b,b).
                        if (col == 0)
                        {
                            if (row==0)
                            {
                                ((Border)fe).BorderThickness = new Thickness(0, bWidth, bWidth, bWidth);
                            }
                            else
                            {
                                ((Border)fe).BorderThickness = new Thickness(0, 0, bWidth, bWidth);
                            }
                        }
                        Grid.SetColumn(fe, col + 2);
                    }
                    else
                    {
                        int cspan = Grid.GetColumnSpan(fe);
                        // A cell left of the insertion that reaches past it is stretched instead
                        // of moved. For example, col 0 with span 3 and colNum 2 gives 0+3 > 2, so
                        // the span becomes 5.
                        if (col + cspan > colNum)
                        {
                            Grid.SetColumnSpan(fe, cspan + 2);
                        }
                    }
                }
                else if (fe is GridSplitter)
                {
                    // Splitters at or after the insertion point move by the same two columns as
                    // the cells, so they stay between the same neighbours.
                    int col = Grid.GetColumn(fe);
                    if (col >= colNum)
                    {
                        Grid.SetColumn(fe, col + 2);
                        
                    }
                }

            }

        }


        /// <summary>
        /// Shifts the grid's children for inserting one row at rowNum. Rows are not interleaved
        /// like columns, so everything moves by one. Cells above that span across the insertion
        /// point grow, and every GridSplitter gains one row of span.
        /// </summary>
        private void moveGridCell_AddRow(Grid grid, int rowNum,int bWidth)
        {
            UIElementCollection collection = grid.Children;
            int num = collection.Count;
            for (int i = 0; i < num; i++)
            {
                FrameworkElement fe = collection[i] as FrameworkElement;
                if (fe is Border)
                {
                    int row = Grid.GetRow(fe);
                    int col = Grid.GetColumn(fe);
                    if (row >= rowNum)
                    {
                        // A cell pushed off row 0 must stop drawing a top edge. Column 0 keeps its
                        // left edge (b,0,b,b); other columns keep only right and bottom.
                        if (row == 0)
                        {
                            if(col==0)
                            {
                                ((Border)fe).BorderThickness=new Thickness(bWidth,0,bWidth,bWidth);
                            }
                            else
                            {
                                ((Border)fe).BorderThickness = new Thickness(0, 0, bWidth, bWidth);
                            }
                        }
                        Grid.SetRow(fe, row + 1);
                    }
                    else
                    {
                        int rspan = Grid.GetRowSpan(fe);
                        // For example, a cell at row 1 with span 2 and rowNum 2 gives 1+2 > 2, so
                        // it becomes span 3 and covers the new row.
                        if (row + rspan > rowNum)
                        {
                            Grid.SetRowSpan(fe, rspan + 1);
                        }
                    }
                }
                else if (fe is GridSplitter)
                {
                    int rspan = Grid.GetRowSpan(fe);
                        Grid.SetRowSpan(fe, rspan + 1);
                }

            }

        }


        /// <summary>
        /// Records the grid row and column of the cell Border around the right-clicked StackPanel
        /// in rowNumber and columnNumber. Row and column operations can use them later. If the
        /// parent is not a Border, the previous values stay.
        /// </summary>
        private void stackpanel_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            StackPanel sp = sender as StackPanel;
          

            DependencyObject obj = sp.Parent;
            if (obj != null && obj is Border)
            {
                rowNumber = Grid.GetRow((FrameworkElement)obj);
                columnNumber = Grid.GetColumn((FrameworkElement)obj);
            }
        }
        
        
        /// <summary>
        /// Handles a drop on a cell. If objectSample holds a toolbox sample, a fresh control of the
        /// same type is added to the cell's WrapPanel; a Grid sample instead opens the table
        /// dialog. If objectMoveSource holds an existing control, that control is re-parented into
        /// this cell. Both pending states are then cleared.
        /// </summary>
        private void stackpanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            
            StackPanel sp = sender as StackPanel;
            if (objectSample is TextBlock)
            {
                TextBlock tb = TextBlockInit();
                WrapPanel wpanel = sp.Children[0] as WrapPanel;
                wpanel.Children.Add(tb);
            }
            else
            {
                if (objectSample is Grid)
                {
			                // The language code defaults to 3 and is replaced by the integer value
			                // of a "lang" query-string key when the page URL has one. The same
			                // lookup is repeated before every child window opened in this file.
			                int lan = 3;
                                   foreach (string key in HtmlPage.Document.QueryString.Keys)
                                {
                                        if (key == "lang")
                                        {
                                          lan = int.Parse(HtmlPage.Document.QueryString[key].ToString());
                                        }
                                }
			
			
                    // The target cell's StackPanel is kept in objectStackpanel, because the table
                    // is built later in cw__tableArg after the dialog reports its arguments, and
                    // by then this event is over.
                    objectStackpanel = sender as DependencyObject;
                      ChildWindowTable cwtable = new ChildWindowTable(lan);
                        cwtable._tableArg += new TableArg(cw__tableArg);
                        cwtable.Show();
                
                }
                else if (objectSample is TextBox)
                {
                    TextBox txtbox = TextBoxInit();
                    WrapPanel wpanel = sp.Children[0] as WrapPanel;
                    wpanel.Children.Add(txtbox);

                }
                else if (objectSample is DatePicker)
                {
                    DatePicker dp = DatePickerInit();

                    WrapPanel wpanel = sp.Children[0] as WrapPanel;
                    wpanel.Children.Add(dp);

                }
                else if (objectSample is ComboBox)
                {
                    ComboBox combox = ComboBoxInit();

                    WrapPanel wpanel = sp.Children[0] as WrapPanel;
                    wpanel.Children.Add(combox);
                }
                else if (objectSample is CheckBox)
                {
                    CheckBox checkb=CheckBoxInit();
                    WrapPanel wpanel = sp.Children[0] as WrapPanel;
                    wpanel.Children.Add(checkb);
                }
                else if (objectSample is RadioButton)
                {
                    RadioButton radiob = RadioButtonInit();
                    WrapPanel wpanel = sp.Children[0] as WrapPanel;
                    wpanel.Children.Add(radiob);
                }
                else if (objectSample is HyperlinkButton)
                {
                    HyperlinkButton hpb = HyperlinkButtonInit();
                    WrapPanel wpanel = sp.Children[0] as WrapPanel;
                    wpanel.Children.Add(hpb);
                }
            }

            // A control already on the surface is being moved. The check runs after the sample
            // branch, so a drop could in principle both add a sample and move a control.
            if (objectMoveSource != null)
            {
                FrameworkElement fe = objectMoveSource as FrameworkElement;

                    Panel div = fe.Parent as Panel;
        
                    WrapPanel de = sp.Children[0] as WrapPanel;
                    // A drop back onto the control's own WrapPanel is skipped, so the control is
                    // not removed and re-added, which would change its order in the panel.
                    if (div != de)
                    {
                          div.Children.Remove(fe);                              
                            de.Children.Add(fe);
                    } 
            }
            
                    // Clearing the drag state and restoring the arrow cursor ends the drag, so
                    // later mouse-ups do nothing until a new sample or source is chosen.
                    objectSample = null;
                    objectMoveSource = null;
                    Cursor = Cursors.Arrow;
          
                
                // Marks the routed event handled so it stops bubbling. Enclosing elements, such as
                // the cells of an outer table around a nested one, then do not act on the same
                // drop.
                e.Handled = true ;
        }

        /// <summary>
        /// Selects a table. The handler shows the common, margin and grid property panels, fills
        /// them from the grid, and then reads border width and colour from its first Border child.
        /// All cells share these values, since the width and colour handlers below set every cell
        /// alike.
        /// </summary>
        private void grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Grid grid = sender as Grid;
            
            HideAllStackPanel();

            spCommonProperty.Visibility = Visibility.Visible;
            spMarginProperty.Visibility = Visibility.Visible;
            spGridProperty.Visibility = Visibility.Visible;
            lblElementName.Text = grid.Name;
            lblElementType.Text = controlTypeParse(grid.GetType().Name);
            txtElementLeftMargin.Text = grid.Margin.Left.ToString();
            txtElementTopMargin.Text = grid.Margin.Top.ToString();
            txtElementRightMargin.Text = grid.Margin.Right.ToString();
            txtElementBottomMargin.Text = grid.Margin.Bottom.ToString();
            preswitch(grid.GetType().Name, grid.Tag == null ? "" : grid.Tag.ToString(), grid.Name);

            for (int i = 0; i < grid.Children.Count; i++)
            {
                if (grid.Children[i] is Border)
                {
                    Border border = grid.Children[i] as Border;
                    int bWidth=0;
                    // The width is the first non-zero side in top, left, right, bottom order,
                    // because inner cells draw no top or left edge. For example, a cell at row 1,
                    // column 2 with (0,0,2,2) gives Right = 2. A cell with no border gives 0.
                    if(border.BorderThickness.Top>0)
                    {
                        bWidth=int.Parse(border.BorderThickness.Top.ToString());
                    }
                    else if(border.BorderThickness.Left>0)
                    {
                        bWidth=int.Parse(border.BorderThickness.Left.ToString());
                    }
                    else if(border.BorderThickness.Right>0)
                    {
                        bWidth=int.Parse(border.BorderThickness.Right.ToString());
                    }
                    else if(border.BorderThickness.Bottom>0)
                    {
                        bWidth=int.Parse(border.BorderThickness.Bottom.ToString());
                    }
                    txtGridBorder.Text = bWidth.ToString();
                    // The colour text is read from the brush as a SolidColorBrush, which is the
                    // brush type every handler in this file assigns.
                    txtBorderColor.Text = ((SolidColorBrush)border.BorderBrush).Color.ToString();
                    txtBorderColorDisplay.Background = border.BorderBrush;

                    // Only the first Border is read, because the others are expected to carry the
                    // same width and colour.
                    break;
                }
            }
            // A grid inside a WrapPanel is a table nested in another table's cell, so
            // cellPropertyFind is also run for it.
            if (grid.Parent is WrapPanel)
            {
                cellPropertyFind(grid);
            }

            
            // Handled keeps an outer table's own handler from running on the same click and
            // replacing this selection.
            e.Handled = true;
        }
        

       


        /// <summary>
        /// Applies the column span typed into wpColSpan to the cell holding the selected element.
        /// That element must sit in the cell structure WrapPanel, then StackPanel, then Border,
        /// then Grid. Widening deletes the cells it now covers; narrowing creates new cells in the
        /// freed cell columns.
        /// </summary>
        private void wpColSpan_TextChanged(object sender, TextChangedEventArgs e)
        {
            // objectElement is cleared before the search so that, if nothing matches, the test
            // below sees null and not the result of an earlier search.
            objectElement = null;
            FindInVisualTree(0, spWorkzone, lblElementName.Text);
            if (objectElement != null && ((FrameworkElement)objectElement).Parent is WrapPanel)
            {
                WrapPanel wp = ((FrameworkElement)objectElement).Parent as WrapPanel;
                StackPanel sp = (wp.Parent as StackPanel);

                
                try
                {

                    int span = int.Parse(wpColSpan.Text);
                    Border border = sp.Parent as Border;
                    Grid grid = (border.Parent) as Grid;
                    int row = Grid.GetRow(border);
                    int col = Grid.GetColumn(border);
                    int rspan = Grid.GetRowSpan(border);
                    int cspan = Grid.GetColumnSpan(border);
                    

                    // The span is entered in cells and converted to grid columns. n cells cover n
                    // cell columns plus the n-1 columns between them, so 3 becomes 5.
                    span = span * 2 - 1;
                    // A span running past the last column definition is ignored. For example, col
                    // 2 with span 5 in a grid of 7 columns gives 7 > 7, which is false, so it is
                    // accepted.
                    if (span + col > grid.ColumnDefinitions.Count|| (span & 1) == 0) return;


                    if (span > cspan)
                    {
                        #region < check format >

                        // del extra col 
                        UIElementCollection collection = grid.Children;
                        int num = collection.Count;
                        // Removes every cell Border starting strictly inside the new span and
                        // within the cell's rows. Any content in those cells goes with them. For
                        // example, col 0, span 5 and rows 1 to 2 remove the cells at columns 2 and
                        // 4 on rows 1 and 2. The loop walks backwards because it removes as it
                        // goes.
                        for (int i = num - 1; i >= 0; i--)
                        {
                            FrameworkElement fe = collection[i] as FrameworkElement;
                            if (fe is Border)
                            {
                                int fer = Grid.GetRow(fe);
                                int fec = Grid.GetColumn(fe);
                                if (fec > col && fec < col + span && fer >= row && fer < row + rspan)
                                {
                                    grid.Children.Remove(fe);
                                }
                            }
                        }

                        #endregion

                    }
                    else if (span < cspan)
                    {
                        for (int i = row; i < row + rspan; i++)
                        {
                            // New cells are made only on even columns, the cell columns. For
                            // example, col 0 going from span 5 to span 3 visits j = 3 and 4 and
                            // creates a cell only at 4, once for each row the cell covers.
                            for (int j = col + span; j < col + cspan; j++)
                            {
                                if ((j & 1) == 0)
                                {
                                    Border border_new = DrawCell(grid, i, j, 1);
                                    grid.Children.Add(border_new);
                                }
                            }
                        }
                    }
                    // The span changes only after the covered cells are removed or the freed
                    // columns filled. Any exception, such as int.Parse on empty or non-numeric
                    // text while typing, is swallowed and leaves the grid as it was.
                    Grid.SetColumnSpan(border, span);



                }
                catch
                {
                }
            }
            
        }

        /// <summary>
        /// Applies the row span typed into wpRowSpan to the cell holding the selected element, in
        /// the same way as the column version. Rows are not interleaved, so the typed value is used
        /// directly with no doubling.
        /// </summary>
        private void wpRowSpan_TextChanged(object sender, TextChangedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, spWorkzone, lblElementName.Text);
            if (objectElement != null && ((FrameworkElement)objectElement).Parent is WrapPanel)
            {
                WrapPanel wp = ((FrameworkElement)objectElement).Parent as WrapPanel;
                StackPanel sp = (wp.Parent as StackPanel);

                
                try
                {
                    int span = int.Parse(wpRowSpan.Text);

                    Border border = sp.Parent as Border;
                    Grid grid = (border.Parent) as Grid;
                    int row = Grid.GetRow(border);
                    int col = Grid.GetColumn(border);
                    int rspan = Grid.GetRowSpan(border);
                    int cspan = Grid.GetColumnSpan(border);

                    // A span reaching past the last row definition is ignored. For example, row 2
                    // with span 3 in 5 rows gives 5 > 5, which is false, so it is accepted.
                    if (span + row > grid.RowDefinitions.Count) { return; }

                    if (span > rspan)
                    {
                        #region < check format >

                        UIElementCollection collection = grid.Children;
                        int num = collection.Count;
                        for (int i = num - 1; i >= 0; i--)
                        {
                            FrameworkElement fe = collection[i] as FrameworkElement;
                            if (fe is Border)
                            {
                                int fer = Grid.GetRow(fe);
                                int fec = Grid.GetColumn(fe);
                                // Deletes cells starting on rows strictly below this cell's top
                                // row and inside the new span, across the columns this cell
                                // covers. For example, row 1, span 3 and cspan 1 remove whatever
                                // starts on rows 2 and 3 in that column.
                                if (fer > row && fer < row + span && fec >= col && fec < col + cspan)
                                {
                                    grid.Children.Remove(fe);
                                }
                            }
                        }
                        #endregion
                    }
                    else if (span < rspan)
                    {
                        // The rows given up are refilled on even columns only. For example, row 1
                        // going from span 3 to span 1 creates new cells on rows 2 and 3 for each
                        // even column in the cell's range.
                        for (int i = row + span; i < row + rspan; i++)
                        {
                            for (int j = col; j < col + cspan; j++)
                            {
                                if ((j&1)==0)
                                {
                                    Border border_new = DrawCell(grid, i, j, 1);
                                    grid.Children.Add(border_new);
                                }
                            }
                        }
                    }


                    Grid.SetRowSpan(border, span);




                }
                catch
                {
                }
            }
            
        }

        /// <summary>
        /// Sets the typed border width on every cell of the selected table. Cells on row 0 also
        /// draw the top edge and cells on column 0 the left edge, so shared edges are drawn once.
        /// Only direct Border children change, so cells of nested tables keep their own width.
        /// </summary>
        private void txtGridBorder_TextChanged(object sender, TextChangedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, spWorkzone, lblElementName.Text);
            if (objectElement != null && objectElement is Grid)
            {
                #region < Border Width >

                Grid grid = objectElement as Grid;


                

                
                   try
			    {
	  				     for (int i = 0; i < grid.Children.Count; i++)
            {
                if (grid.Children[i] is Border)
                {
                   Border border = grid.Children[i] as Border;


                        int row = Grid.GetRow(border);
                        int col = Grid.GetColumn(border);
                        
                        int thickness_top = int.Parse(txtGridBorder.Text);
                        int thickness_left = int.Parse(txtGridBorder.Text);
                        // For example, width 2 on a cell at row 0, column 2 gives (0,2,2,2), while
                        // row 1, column 0 gives (2,0,2,2).
                        if (row != 0) thickness_top = 0;
                        if (col != 0) thickness_left = 0; 

                        border.BorderThickness = new Thickness(
                                        thickness_left,
                                        thickness_top,
                                        int.Parse(txtGridBorder.Text),
                                        int.Parse(txtGridBorder.Text));
                    }
                }
			    }
			    catch
			    {
			    }

                #endregion

            }
        }

        /// <summary>
        /// Shows the typed colour in the swatch and then sets that colour on every cell border of
        /// the selected table. If ToColor throws on incomplete text, the catch leaves both the
        /// swatch and the borders unchanged, because the swatch is set first and the exception
        /// stops the rest.
        /// </summary>
        private void txtBorderColor_TextChanged(object sender, TextChangedEventArgs e)
        {
          
            try
            {
                txtBorderColorDisplay.Background = new SolidColorBrush(ToColor(txtBorderColor.Text));
                      objectElement = null;
                        FindInVisualTree(0, spWorkzone, lblElementName.Text);
                        if (objectElement != null && objectElement is Grid)
                        {
                            #region < Border Color >

                            Grid grid = objectElement as Grid;
                            for (int i = 0; i < grid.Children.Count; i++)
                            {
                                if (grid.Children[i] is Border)
                                {
                                    Border border = grid.Children[i] as Border;
                                   
                                        border.BorderBrush = new SolidColorBrush(ToColor(txtBorderColor.Text));
                                    
                                }
                            }


                            #endregion

                        }
            }
            catch { }


        }
        /// <summary>
        /// Opens the colour picker in the query-string language. The picked colour arrives in
        /// cw__borderselectedColor.
        /// </summary>
        private void BorderColorSelectButton_Click(object sender, RoutedEventArgs e)
        {

                 int lan = 3;
                            foreach (string key in HtmlPage.Document.QueryString.Keys)
                            {
                               if (key == "lang")
                                   {
                                   lan = int.Parse(HtmlPage.Document.QueryString[key].ToString());
                               }
                         }
			
                ChildWindowColor cwcolor  = new ChildWindowColor(lan);
            cwcolor._selectedColor += new SelectedColor(cw__borderselectedColor);
                cwcolor.Show(); 

        }

        /// <summary>
        /// Puts the picked colour in the swatch and the text box, and then sets it directly on
        /// every cell border of the selected table. The borders take the Color value itself rather
        /// than a colour parsed back from the text.
        /// </summary>
        private void cw__borderselectedColor(Color strColor)
        {

            txtBorderColorDisplay.Background = new SolidColorBrush(strColor);

      
            txtBorderColor.Text = strColor.ToString();



            objectElement = null;
            FindInVisualTree(0, spWorkzone, lblElementName.Text);
            if (objectElement != null && objectElement is Grid)
            {
                #region < Border Color >

                Grid grid = objectElement as Grid;

                try
                {
                    for (int i = 0; i < grid.Children.Count; i++)
                    {
                        if (grid.Children[i] is Border)
                        {
                            Border border = grid.Children[i] as Border;

                            Color selectedColor = strColor;
                            border.BorderBrush = new SolidColorBrush(selectedColor);
                                    
                        }
                    }
                }
                catch { }


                #endregion

            }
        }

        /// <summary>
        /// Paints each cell of the selected table with the typed background. Each cell's StackPanel
        /// and its first child, the WrapPanel, both get the colour, so the cell is painted wherever
        /// the panels show.
        /// </summary>
        private void txtGridBackGround_TextChanged(object sender, TextChangedEventArgs e)
        {
           
            try
            {
                        txtGridBackGroundDisplay.Background = new SolidColorBrush(ToColor(txtGridBackGround.Text));
                   
                        objectElement = null;
                        FindInVisualTree(0, spWorkzone, lblElementName.Text);

                        if (objectElement != null && objectElement is Grid)
                        {
                            #region < Background >

                            Grid grid = objectElement as Grid;
                         
                                for (int i = 0; i < grid.Children.Count; i++)
                                {
                                    if (grid.Children[i] is Border)
                                    {
                                        Border border = grid.Children[i] as Border;
                                        // This step depends on the cell structure Border, then
                                        // StackPanel, then WrapPanel as first child. A Border
                                        // child built differently makes the cast give null, and
                                        // the exception is swallowed, which stops the loop at that
                                        // cell.
                                        StackPanel panel_parent = border.Child as StackPanel;
                                        WrapPanel    panel_child = panel_parent.Children[0] as WrapPanel;

                                            panel_parent.Background = new SolidColorBrush(ToColor(txtGridBackGround.Text));
                                            panel_child.Background = new SolidColorBrush(ToColor(txtGridBackGround.Text));
                                       

                                    }
                            }
 

                            #endregion

                        }
          
                
            }
            catch { }

        }
        
        /// <summary>
        /// Opens the colour picker for the table background. The choice is delivered to
        /// cw__backgroundselectedColor.
        /// </summary>
        private void GridBackGroundSelectButton_Click(object sender, RoutedEventArgs e)
        {
                 int lan = 3;
                            foreach (string key in HtmlPage.Document.QueryString.Keys)
                            {
                               if (key == "lang")
                                   {
                                   lan = int.Parse(HtmlPage.Document.QueryString[key].ToString());
                               }
                         }
            ChildWindowColor cwcolor = new ChildWindowColor(lan);
            cwcolor._selectedColor += new SelectedColor(cw__backgroundselectedColor);
            cwcolor.Show();
        }

        /// <summary>
        /// Shows the picked background in the text box and swatch, and then paints every cell's
        /// StackPanel and WrapPanel with that Color directly, like the typed-colour handler does.
        /// </summary>
        private void cw__backgroundselectedColor(Color strColor)
        {

            txtGridBackGround.Text = strColor.ToString();

            txtGridBackGroundDisplay.Background = new SolidColorBrush(strColor);

            objectElement = null;
            FindInVisualTree(0, spWorkzone, lblElementName.Text);

            if (objectElement != null && objectElement is Grid)
            {
                #region < Background >

                Grid grid = objectElement as Grid;

                try
                {
                    for (int i = 0; i < grid.Children.Count; i++)
                    {
                        if (grid.Children[i] is Border)
                        {
                            Border border = grid.Children[i] as Border;
                             StackPanel panel_parent = border.Child as StackPanel;
                         WrapPanel    panel_child = panel_parent.Children[0] as WrapPanel;

                                Color selectedColor = strColor;
                                panel_parent.Background = new SolidColorBrush(selectedColor);
                                panel_child.Background = new SolidColorBrush(selectedColor);

                        }
                    }
                }
                catch { }


                #endregion

            }
        }

        /// <summary>
        /// Opens the colour picker with the same language lookup. The chosen colour goes to
        /// cw__cellselectedColor.
        /// </summary>
        private void CellColorSelectButton_Click(object sender, RoutedEventArgs e)
        {
                 int lan = 3;
                            foreach (string key in HtmlPage.Document.QueryString.Keys)
                            {
                               if (key == "lang")
                                   {
                                   lan = int.Parse(HtmlPage.Document.QueryString[key].ToString());
                               }
                         }
            ChildWindowColor cwcolor = new ChildWindowColor(lan);
            cwcolor._selectedColor += new SelectedColor(cw__cellselectedColor);

            cwcolor.Show();
        }
    }
}

/*
 * Shows one project's header details, its list of progress adjustments and a spline chart of
 * completion degree over time, all built on the first, non-postback request. Page_Load copies the
 * query-string id into a hidden field, which the return button later reads. It runs a project
 * lookup for the header and an adjustments lookup whose result set feeds both the grid and a
 * two-column table bound to the chart. GridViewPlanInit adds the grid columns before the grid
 * binds, and the row-bound handler adds hover shading to each data row.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.DataVisualization.Charting;

using System.Drawing;

using System.Data;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class DepartmentAffair_ProjectProgress : System.Web.UI.Page
{
  protected void Page_Load(object sender, EventArgs e)
  {
    if (!IsPostBack)
    {
      int lang;
      // If the session value is missing, non-numeric or outside the Int16 range, the parse throws
      // and the page falls back to Chinese, so labels still resolve.
      try
      {
        lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
      }
      catch
      {
        lang = (int)UIMessageManager.LanguageType.Chinese;
      }
      UIMessageManager uiMsg = UIMessageManager.getInstance();
      
      lblProjectProgressTitle.Text = uiMsg.get(lang, "common.department.ProjectProgress");
      
      lblProjectTitle.Text = uiMsg.get(lang, "common.department.ProjectTitle") + uiMsg.get(lang, "common.label.Colon");
      lblDepartment.Text = uiMsg.get(lang, "common.administration.Department") + uiMsg.get(lang, "common.label.Colon");
      lblProjectLeader.Text = uiMsg.get(lang, "common.department.ProjectLeader") + uiMsg.get(lang, "common.label.Colon");
      
      btnReturn.Text = uiMsg.get(lang, "common.button.Return");
      
      // Without an id nothing below runs, so the header values, grid and chart stay unbound and
      // the hidden id stays empty, which makes the return button do nothing.
      if (!string.IsNullOrEmpty(Request.QueryString["id"]))
      {
        hidProjectID.Value = Request.QueryString["id"];
        
        Project project = new Project();
        project.ProjectID = hidProjectID.Value;
        
        ProcessProjectFind processProjectFind = new ProcessProjectFind();
        processProjectFind.Project = project;
        
        processProjectFind.Invoke();
        if(processProjectFind.IsFound)
        {
          // Department and leader names come from the first row of the first result table, while
          // the project name comes from the Project object the lookup fills.
          lblDepartmentValue.Text = processProjectFind.ResultSet.Tables[0].Rows[0]["DepartmentName"].ToString();
          lblProjectTitleValue.Text = processProjectFind.Project.ProjectName;
          lblProjectLeaderValue.Text = processProjectFind.ResultSet.Tables[0].Rows[0]["ProjectLeaderName"].ToString();
        }
        else
        {
          // A missing project replaces the title with a red not-found message and hides the return
          // button, but the adjustments lookup and the chart below still run.
          lblProjectProgressTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
          lblProjectProgressTitle.ForeColor = System.Drawing.Color.Red;
          btnReturn.Visible = false;
        }
        
        // A fresh Project carries only the id, so the adjustments query takes nothing from the
        // earlier lookup.
        project = new Project();
        project.ProjectID = hidProjectID.Value;
        
        ProcessProjectAdjustsFind processProjectAdjustsFind = new ProcessProjectAdjustsFind();
        processProjectAdjustsFind.Project = project;
        
        processProjectAdjustsFind.Invoke();
        if(processProjectAdjustsFind.IsFound)
        {
          lblProjectProgress.Text = uiMsg.get(lang, "common.department.ProjectProgressAdjustmentRecord");
          
          // Columns are added in code only inside this branch, so with no adjustments the grid
          // gets no columns and is never bound.
          GridViewPlanInit(uiMsg, lang);
          
          gridviewProjectProgress.DataSource = processProjectAdjustsFind.ResultSet;
          gridviewProjectProgress.DataKeyNames = new string[]{"ProjectAdjustID"};
          gridviewProjectProgress.DataBind();
        }
        
        // Each adjustment becomes one chart point, with CreateTime formatted as yyyy/MM/dd for the
        // X label and CompletionDegree as the Y value. For example, a degree of 45 plots at 45 and
        // shows the tooltip 45%, since #VAL is replaced by the point's Y value.
        DataTable dt = null;
        dt = new DataTable();
        dt.Columns.Add("Date");
        dt.Columns.Add("Volume1");

        // With no adjustments the table stays empty and the chart binds with no points.
        if(processProjectAdjustsFind.IsFound)
        {
          DataRow workRow;
          foreach(DataRow tRow in processProjectAdjustsFind.ResultSet.Tables[0].Rows)
          {
            workRow = dt.NewRow();
            workRow["Date"] = DateTime.Parse(tRow["CreateTime"].ToString()).ToString("yyyy/MM/dd");
            workRow["Volume1"] = Decimal.Parse(tRow["CompletionDegree"].ToString());
            dt.Rows.Add(workRow);            
          }
        }
            
        Chart1.DataSource = dt;
        Chart1.Series[0].YValueMembers = "Volume1";
        Chart1.Series[0].Name = uiMsg.get(lang, "common.department.ProjectCompletionDegree") + "(%)";
        Chart1.Series[0].ToolTip = "#VAL%";
        Chart1.Series[0].XValueMember = "Date";
        Chart1.Series[0].ChartType = SeriesChartType.Spline;
        Chart1.Series[0].Color = System.Drawing.Color.Red;
        // Fixes the top of the Y axis at 100 so the curve is drawn on a percentage scale whatever
        // the data holds.
        Chart1.ChartAreas[0].AxisY.Maximum = 100.0;
        Chart1.DataBind();

      }
    }
  }
  
  /// <summary>
  /// Builds three columns in display order: adjustment time and operator name bound directly, and
  /// completion degree rendered by GridViewItemTemplate, which receives the field name and the
  /// language.
  /// </summary>
  private void GridViewPlanInit(UIMessageManager uiMsg, int lang)
  {
    BoundField CreateTime = new BoundField();
    CreateTime.HeaderText = uiMsg.get(lang, "common.department.AdjustmentTime");
    CreateTime.DataField = "CreateTime";
    
    BoundField EndUser = new BoundField();
    EndUser.HeaderText = uiMsg.get(lang, "common.label.Operator");
    EndUser.DataField = "EndUserName";
    
    TemplateField CompletionDegree = new TemplateField();
    CompletionDegree.HeaderText = uiMsg.get(lang, "common.department.ProjectCompletionDegree");
    CompletionDegree.ItemTemplate = new GridViewItemTemplate("CompletionDegree", lang);
    
    gridviewProjectProgress.Columns.Add(CreateTime);
    gridviewProjectProgress.Columns.Add(EndUser);
    gridviewProjectProgress.Columns.Add(CompletionDegree);
  }
  
  protected void btnReturn_Click(object sender, EventArgs e)
  {
    if(IsValid)
    {
      // Goes back to the project's edit page using the id kept in the hidden field; with no id the
      // click does nothing.
      if(!string.IsNullOrEmpty(hidProjectID.Value))
      {
        Response.Redirect("ProjectEdit.aspx?id=" + hidProjectID.Value);
      }
    }
  }
  
  protected void gridviewProjectProgress_RowDataBound(object sender, GridViewRowEventArgs e)
  {
    if (e.Row.RowType == DataControlRowType.DataRow)
    {
      // Hovering saves the row's current background in the client global c so that onmouseout can
      // restore it; the two attributes only work together.
      e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
      e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
    }
  }
}

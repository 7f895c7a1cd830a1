using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.Operational;
using FenlaNor.BusinessLogic;
using System.Web.UI.WebControls;
using System.Collections.Generic;


/// <summary>
/// Pairs a table row with its row number.
/// </summary>
public class LarkTableRow
{
    /// <summary>
    /// 行号
    /// </summary>
    public int RowNumber { get; set; }
    /// <summary>
    /// 行内容
    /// </summary>
    public TableRow RowContent { get; set; }

    public LarkTableRow(int RowNumber, TableRow RowContent)
    {
        this.RowNumber = RowNumber;
        this.RowContent = RowContent;
    }
}

/// <summary>
/// Holds a table cell together with its row and column position.
/// </summary>
public class LarkTableCell
{
    /// <summary>
    /// 行号
    /// </summary>
    public int RowNumber { get; set; }
    /// <summary>
    /// 列号
    /// </summary>
    public int ColumnNumber { get; set; }
    /// <summary>
    /// 单元格内容
    /// </summary>
    public TableCell CellContent { get; set; }

    public LarkTableCell(int RowNumber, int ColumnNumber, TableCell CellContent)
    {
        this.RowNumber = RowNumber;
        this.ColumnNumber = ColumnNumber;
        this.CellContent = CellContent;
    }
}

/// <summary>
/// One workflow step, with its form controls, its parent and child steps, and the users, workgroups
/// and roles assigned to it.
/// </summary>
public class LarkStep
{
    /// <summary>
    /// 步骤ID
    /// </summary>
    public string StepID { get; set; }
    /// <summary>
    /// 步骤序号
    /// </summary>
    public int StepNo { get; set; }
    /// <summary>
    /// 步骤说明
    /// </summary>
    public string StepMemo { get; set; }
    /// <summary>
    /// 步骤类型
    /// </summary>
    public string StepType { get; set; }
    /// <summary>
    /// 会签步骤类型
    /// </summary>
    public string CountersignType { get; set; }
    /// <summary>
    /// 步骤控件列表
    /// </summary>
    public List<LControl> FormControls { get; set; }
    /// <summary>
    /// 子步骤集合
    /// </summary>
    public List<string> ChildStep { get; set; }
    /// <summary>
    /// 父步骤集合
    /// </summary>
    public List<string> ParentStep { get; set; }
    /// <summary>
    /// 步骤用户集合
    /// </summary>
    public List<string> EndUserList { get; set; }
    /// <summary>
    /// 步骤工作组集合
    /// </summary>
    public List<string> WorkgroupList { get; set; }
    /// <summary>
    /// 步骤角色集合
    /// </summary>
    public List<string> RoleList { get; set; }

    /// <summary>
    /// 构造器中初始化集合成员
    /// </summary>
    public LarkStep()
    {
        // Every list starts empty rather than null, so callers can add to it or loop over it
        // without null checks. An empty list means none.
        FormControls = new List<LControl>();
        ChildStep = new List<string>();
        ParentStep = new List<string>();
        EndUserList = new List<string>();
        WorkgroupList = new List<string>();
        RoleList = new List<string>();
    }
}

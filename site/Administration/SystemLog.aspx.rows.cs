using System;

public partial class Administration_SystemLog
{
    /// <summary>
    /// Has the row handler run once more when the whole grid is bound: Mono's GridView fills its Rows
    /// collection only after the rows' RowDataBound events, so the handler's walk over Rows (which
    /// gives each row its hover colour) finds them only then. The compiled page builds the grid, so
    /// the handler is attached here rather than in markup.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        gridviewCommon.DataBound += delegate(object sender, EventArgs args) { gridviewCommon_RowDataBound(sender, null); };
    }
}

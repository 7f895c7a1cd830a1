using System;

public partial class Administration_ErrorLog
{
    /// <summary>
    /// Runs the row handler once more when the whole grid is bound: Mono's GridView fills its Rows
    /// collection only after the rows' RowDataBound events, so the handler's walk over Rows (which
    /// gives each row its hover colour) finds them only here.
    /// </summary>
    protected void gridviewCommon_DataBound(object sender, EventArgs e)
    {
        gridviewCommon_RowDataBound(sender, null);
    }
}

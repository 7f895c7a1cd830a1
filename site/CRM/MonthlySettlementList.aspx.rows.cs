using System;

public partial class CRM_MonthlySettlementList
{
    /// <summary>
    /// Runs the row handler once more when the whole grid is bound: Mono's GridView fills its Rows
    /// collection only after the rows' RowDataBound events, so the handler's walk over Rows (which
    /// gives each row its click action) finds them only here.
    /// </summary>
    protected void sgvMonthlySettlementList_DataBound(object sender, EventArgs e)
    {
        sgvMonthlySettlementList_RowDataBound(sender, null);
    }
}

using System;

public partial class Administration_CustomAttrList
{
    /// <summary>
    /// Runs the row handler once more when the whole grid is bound: Mono's GridView fills its Rows
    /// collection only after the rows' RowDataBound events, so the handler's walk over Rows (which
    /// gives each row its hover colour) finds them only here.
    /// </summary>
    protected void gridviewCustomAttr_DataBound(object sender, EventArgs e)
    {
        gridviewCustomAttr_RowDataBound(sender, null);
    }
}

/*
 * Code-behind for an administration page that, during initialization, loads system parameters and
 * creates a CommonBL instance before passing control to the base class's OnInit.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using FenlaNor.BusinessLogic.Common;
using FenlaNor.BusinessLogic.Administration;
using FenlaNor.BusinessLogic.Permission;
using FenlaNor.Common.Message;
using FenlaNor.Entity.StockManagement;



public partial class Administration_CustomAttrManagement : CommonManagemnet
{
    private CommonBL objCommonBL;

   
    /// <summary>
    /// Both setup steps run before base.OnInit, so they are already done when the base class's
    /// initialization runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        SystemParameterLoad(); //从系统参数中读取客户端的脚本文件

        // A new instance is created for each page instance, so later handlers such as Page_Load
        // can use it.
        objCommonBL = new CommonBL();
        
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    
    }
   
}

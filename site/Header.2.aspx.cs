/*
 * Header page: first load runs InitPageInfo, and the exit button tells a remote WCF service that
 * the current user is leaving, then clears the session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

using DesktopObj;
using System.ServiceModel;

public partial class Header : System.Web.UI.Page
{
    private const string _imgMan = "Images/Header/man.gif";
    private const string _imgWoman = "Images/Header/woman.gif";
    
    private const string _nwMan = "男";
    private const string _nwWoman = "女";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitPageInfo();
        }
    }

    /// <summary>
    /// 退出
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnExit_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            int uid = 0;
            try
            {
                // A missing, non-numeric or above-32767 ID throws, is swallowed and leaves uid at
                // 0, so the remote call is skipped.
                uid = short.Parse(Session["oaCurrentUserID"].ToString());
            }
            catch
            { }
            try
            {
                if (uid > 0)
                {
                    // Channel settings come from the endpoint configuration named myHttpEndpoint.
                    ChannelFactory<IUtilities> cf = new ChannelFactory<IUtilities>("myHttpEndpoint");
                    IUtilities DesktopObj = cf.CreateChannel();
                    DesktopObj.ExitSystemAjaxResult(uid);
                    (DesktopObj as ICommunicationObject).Close(); 
                }
            }
            finally
            {
                // Runs in finally so the session is cleared even when the remote call throws; that
                // exception still propagates.
                Session.RemoveAll(); 
            }
        }
    }
}

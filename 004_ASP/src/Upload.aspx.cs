using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Security;  
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.IO;

public class PersonalOffice_Upload : System.Web.UI.Page, IRequiresSessionState
{
    protected HtmlForm form1;

    /// <summary>
    /// 实现文件异步上传
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        HttpPostedFile file = Request.Files["FileData"];

        string ServerPath = Server.MapPath(Request["folder"] + "\\");

        if (file != null)
        {
            if (!Directory.Exists(ServerPath))
            {
                Directory.CreateDirectory(ServerPath);
            }
            string fileName = Path.GetFileName(file.FileName);
            file.SaveAs(ServerPath + fileName);
            Response.Write("1");
        }
        else
        {
            Response.Write("0");
        }
    }
}

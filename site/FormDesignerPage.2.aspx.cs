/*
 * Saves the posted designer XML to a cache file for the current login and reports the result
 * through hidstatus.
 */
using System;
using System.IO;
using System.Web.UI;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;
using FenlaNor.Common;

public partial class FormDesignerPage : System.Web.UI.Page
{
    protected void btnUpload_Click(object sender, EventArgs e)
    {
        // There is one file per Session["oa_logid"], and a repeated upload overwrites it.
        System.IO.StreamWriter sw = System.IO.File.CreateText(Server.MapPath("~/xmlcache/tempFormDesigner" + Session["oa_logid"].ToString() + ".xml"));
        sw.Write(xmlstr.Value);
        sw.Close();
        hidstatus.Value = "end";
    }
    protected void btnClose_Click(object sender, EventArgs e)
    {
        hidstatus.Value = "close";
    }
}

/*
 * HTTP handler that lists the files in MailAttachment/dir1/dir2 as HTML links with sizes and
 * returns the fragment as text/plain. The output is empty when that folder does not exist or
 * resolves outside the MailAttachment root.
 */
using System;
using System.Web;
using System.Drawing.Imaging;
using System.IO;
using System.Data.SqlClient;
using FenlaNor.Operational;

public class FindAttachment2 : IHttpHandler
{

    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/plain";

        string tmpString = string.Empty;

        HttpServerUtility server = HttpContext.Current.Server;    
        //find attachment
        //in here, query atttachment folder for all related files
        string relativePath = "~/MailAttachment/" + context.Request["dir1"] + "/" + context.Request["dir2"];
        // The containment check runs first, so a folder outside the root is treated like a missing
        // one and yields an empty response.
        if (IsInsideFolder(server.MapPath("~/MailAttachment/"), server.MapPath(relativePath)) && Directory.Exists(server.MapPath(relativePath)))
        {
            DirectoryInfo dir = new DirectoryInfo(server.MapPath(relativePath));
            FileInfo[] files = dir.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {

                // Folder and file names are HTML-encoded for both the href and the visible text.
                // Sizes are formatted by FileOperations.CountFileSize.
                tmpString =
                    tmpString
                    + "<a href='../MailAttachment/" + HttpUtility.HtmlEncode(context.Request["dir1"]) + "/" + HttpUtility.HtmlEncode(context.Request["dir2"]) + "/" + HttpUtility.HtmlEncode(files[i].Name) + "' style='text-decoration:none;color:#000000' target='_blank'>"
                    + HttpUtility.HtmlEncode(files[i].Name)
                    + " <font color='#A3A3A3' >("
                    + FileOperations.CountFileSize(files[i].Length)
                    + ")</font></a>&nbsp;&nbsp;&nbsp;";
            }
            // The trailing breaks are added whenever the folder exists, even when it holds no
            // files.
            tmpString = tmpString + "<br/><br/>";
        }


        context.Response.Write(
            tmpString
        );
    }

    /// <summary>
    /// Appending the separator stops a folder that only shares a name prefix with the root from
    /// passing the check.
    /// </summary>
    private static bool IsInsideFolder(string folder, string path)
    {
        string root = Path.GetFullPath(folder);
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            root += Path.DirectorySeparatorChar;
        }
        return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    public bool IsReusable
    {
        get
        {
            // Returning false makes ASP.NET create a new handler instance for each request.
            return false;
        }
    }
}

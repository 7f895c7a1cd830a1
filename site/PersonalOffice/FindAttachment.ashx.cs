/*
 * Lists the files in a two-level folder under ~/MailAttachment, chosen by the dir1 and dir2
 * request values, as an HTML fragment written straight to the response. Each file becomes a link
 * opening in a new window, followed by its formatted size and an image whose click calls the page
 * script deleteattachment with both folder names and the file name. The folder is listed only when
 * its resolved path lies inside the attachment root and it exists; otherwise the body is empty.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.IO;

public class FindAttachment : IHttpHandler
{
    
    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/plain";

        string context1 = string.Empty;
        HttpServerUtility server = HttpContext.Current.Server;

        string str = "~/MailAttachment/" + context.Request["dir1"] + "/" + context.Request["dir2"];

        if (IsUnderFolder(server.MapPath(str), server.MapPath("~/MailAttachment/")) && Directory.Exists(server.MapPath(str)))
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(server.MapPath(str));
            FileInfo[] files = directoryInfo.GetFiles();

            string dir1 = context.Request["dir1"] ?? string.Empty;
            string dir2 = context.Request["dir2"] ?? string.Empty;

            for (int i = 0; i < files.Length; i++)
            {
                string filelist = context1;
                context1 = filelist + "<a href='../MailAttachment/" + HttpUtility.HtmlEncode(dir1 + "/" + dir2 + "/" + files[i].Name) + "' style='text-decoration:none;color:#000000' target='_blank'>" + HttpUtility.HtmlEncode(files[i].Name) + " <font color='#A3A3A3' >(" + FenlaNor.Operational.FileOperations.CountFileSize(files[i].Length) + ")</font></a>";

                filelist = context1;
                // The names get JavaScriptStringEncode first and HtmlEncode second, because the
                // browser HTML-decodes the onclick attribute before running it as script.
                context1 = filelist + "<img src='../Images/Mail/cancel.png' border='0' width='10' heigth='10' onclick='deleteattachment(\"" + HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(dir1)) + "\",\"" + HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(dir2)) + "\",\"" + HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(files[i].Name)) + "\")'/>&nbsp;&nbsp;&nbsp;";
            }

            context1 = context1 + "<br/><br/>";
        }
        context.Response.Write(context1);
    }

    private static bool IsUnderFolder(string path, string baseFolder)
    {
        char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
        // Both paths are fully resolved and end with exactly one separator, so
        // "MailAttachment\a\b" matches the root while a sibling such as "MailAttachment2" does
        // not, and a dir value containing ".." is judged after resolution.
        string root = Path.GetFullPath(baseFolder).TrimEnd(separators) + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path).TrimEnd(separators) + Path.DirectorySeparatorChar;
        return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}

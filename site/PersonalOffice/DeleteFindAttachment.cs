/*
 * Deletes one named file from the folder ~/MailAttachment/dir1/dir2 and writes back an HTML
 * fragment listing the files left there, each as a link with its size and a cancel icon that calls
 * the client function deleteattachment. The folder and file name come from the request values
 * dir1, dir2 and tfilename.
 */
using System.Web;

public class DeleteFindAttachment : IHttpHandler
{
    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/plain";
        string s = string.Empty;
        System.Web.HttpServerUtility ser = System.Web.HttpContext.Current.Server;
         string src="~/MailAttachment/" + context.Request["dir1"] + "/" + context.Request["dir2"];
        string filename = context.Request["tfilename"];
        string dirPath = ser.MapPath(src);
        // If the mapped folder lies outside ~/MailAttachment or does not exist, nothing is listed
        // and an empty string is written.
        if (IsInsideFolder(dirPath, ser.MapPath("~/MailAttachment")) && System.IO.Directory.Exists(dirPath))
        {
            System.IO.DirectoryInfo dif = new System.IO.DirectoryInfo(dirPath);
            System.IO.FileInfo[] fif = dif.GetFiles();

            for (int i = 0; i < fif.Length; i++)
            {
                // An exact, case-sensitive name match; the matching file is left out of the
                // output, and a failed Delete is swallowed, so a file that could not be deleted is
                // not listed either.
                if (fif[i].Name == context.Request["tfilename"])
                {
                    try
                    {
                        fif[i].Delete();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    s += "<a href='../MailAttachment/" + HttpUtility.HtmlEncode(context.Request["dir1"]) + "/" + HttpUtility.HtmlEncode(context.Request["dir2"]) + "/" + HttpUtility.HtmlEncode(fif[i].Name) + "' style='text-decoration:none;color:#000000' target='_blank'>" + HttpUtility.HtmlEncode(fif[i].Name) + " <font color='#A3A3A3' >(" + FenlaNor.Operational.FileOperations.CountFileSize(fif[i].Length) + ")</font></a>";
                    s += "<img src='../Images/Mail/cancel.png' border='0' width='10' heigth='10' onclick='deleteattachment(\"" + JsAttr(context.Request["dir1"]) + "\",\"" + JsAttr(context.Request["dir2"]) + "\",\"" + JsAttr(fif[i].Name) + "\")'/>&nbsp;&nbsp;&nbsp;";
                }
            }
            s += "<br/><br/>";

        }
        context.Response.Write(s);
    }

    public bool IsReusable {
        get {
            return false;
        }
    }

    private static string JsAttr(string value)
    {
        // JavaScript encoding is applied first because the browser HTML-decodes the attribute
        // before running the script; a name such as a"b becomes a\"b and then a\&quot;b, which the
        // browser decodes back to a\"b inside the string literal.
        return HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(value));
    }

    private static bool IsInsideFolder(string path, string baseDir)
    {
        // Both paths are normalized and stripped of trailing separators, and the root itself
        // counts as inside; requiring root plus a separator means that, for root
        // C:\s\MailAttachment, the path C:\s\MailAttachment2\x is rejected.
        string full = System.IO.Path.GetFullPath(path).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
        string root = System.IO.Path.GetFullPath(baseDir).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
        return full.Equals(root, System.StringComparison.OrdinalIgnoreCase)
            || full.StartsWith(root + System.IO.Path.DirectorySeparatorChar, System.StringComparison.OrdinalIgnoreCase);
    }
}

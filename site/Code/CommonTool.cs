/*
 * Writes a string to the current HTTP response as a UTF-8 attachment with an Excel content type,
 * then ends the response.
 */
using System;
using System.Web;

public class CommonTool
{
    public CommonTool()
    { }

    public static void ExportToExcel(string filename, string content)
    {
        HttpResponse response = HttpContext.Current.Response;
        // Clearing first keeps earlier page output out of the file.
        response.Clear();
        response.Buffer = true;
        response.Charset = "UTF-8";
        response.AddHeader("Content-Disposition", "attachment; filename=" + filename);
        response.ContentEncoding = System.Text.Encoding.GetEncoding("UTF-8");
        response.ContentType = "application/ms-excel;charset=UTF-8";
        response.Write(content);
        response.Flush();
        response.End();
    }
}

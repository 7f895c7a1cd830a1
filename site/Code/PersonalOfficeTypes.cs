using FenlaNor.Common;

/// <summary>
/// Constants of the personal-office pages, numbered as FenlaNor.Common.Constants numbers them.
/// </summary>
public static class WebConstants
{
    /// <summary>
    /// Mailboxes (the MailList.aspx?type= and MailDetails.aspx?boxtype=/boxcode= values). A sent mail's
    /// state is kept on the mail itself (Mail.RemoveMark), a received one's on its Recipient row.
    /// </summary>
    public enum MailBoxType
    {
        Inbox = Constants.MAILBOX_IN,
        SentItems_Out = Constants.MAILBOX_OUT,
        SentItems_StateIn = Constants.MAILBOX_OUT,
        Draft = Constants.MAILBOX_DRAFT,
        Trash = Constants.MAILBOX_RECYCLE
    }

    /// <summary>
    /// Delete marks of a mail (Recipient.DeleteMark, Mail.RemoveMark).
    /// </summary>
    public enum DeleteMark
    {
        Restore = Constants.DELSTATUS_NORMAL,
        Delete = Constants.DELSTATUS_RECYCLE,
        CompletelyDelete = Constants.DELSTATUS_DELETED
    }
}

/// <summary>
/// Language ids as Constants numbers them.
/// </summary>
public enum Languages
{
    Chinese_Simple = Constants.LANGUAGE_SIMPLE,
    Chinese_Traditional = Constants.LANGUAGE_TRADITIONAL,
    English = Constants.LANGUAGE_ENGLISH,
    Japanese = Constants.LANGUAGE_JAPANESE,
    Korean = Constants.LANGUAGE_KOREAN
}

/// <summary>
/// A file on the disk as the file cabinets and the mail list them.
/// </summary>
public class DiskFile
{
    public string FileName { get; set; }
    public string FileExtension { get; set; }
    public string FileSize { get; set; }
    public System.DateTime CreateTime { get; set; }
    public string UserID { get; set; }
    public string Description { get; set; }
}

/// <summary>
/// The ErrorPage.aspx?id= texts the personal-office pages send the user to, numbered as Constants numbers
/// them (the user-number limit is ERROR_SYS_2, the id MailEdit sends).
/// </summary>
public enum ErrorPageContentType
{
    ExceedUserNumberLimit = Constants.ERROR_SYS_2
}

/// <summary>
/// Kinds of short message (Message.MessageType), numbered as Constants numbers them.
/// </summary>
public enum MessageType
{
    InformationExchange = Constants.MESSAGETYPE_INFORMATIONEXCHANGE,
    EMailMessage = Constants.MESSAGETYPE_EMAILALERT,
    AffairMessage = Constants.MESSAGETYPE_AFFAIRALERT,
    LogMessage = Constants.MESSAGETYPE_LOGALERT,
    ProjectMessage1 = Constants.MESSAGETYPE_PROJECTALERT1,
    ProjectMessage2 = Constants.MESSAGETYPE_PROJECTALERT2,
    WorkMessage1 = Constants.MESSAGETYPE_WORK1,
    WorkMessage2 = Constants.MESSAGETYPE_WORK2,
    WorkMessage3 = Constants.MESSAGETYPE_WORK3
}

/// <summary>
/// A file type's description in the user's language, as the file cabinets show it beside a file.
/// </summary>
public class FileTypeDescription
{
    public string FileExtension { get; set; }
    public string Description { get; set; }
}

/// <summary>
/// The base of the personal file cabinet page: a plain page that uses session state. The page is served
/// by its compiled class, whose markup (and so its script include) is a blank resource; the module's
/// script, which its body's Load_Init and its delete links need, is registered here.
/// </summary>
public class BasePage_management : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        ClientScript.RegisterClientScriptInclude(typeof(BasePage_management), "personaloffice", ResolveUrl("~/Scripts/personaloffice.js"));
    }
}

using System.Web;

public partial class Administrative_NoticeEdit : System.Web.UI.Page
{
}

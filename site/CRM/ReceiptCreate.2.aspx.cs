using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Security.Cryptography;

public partial class CRM_ReceiptCreate : System.Web.UI.Page
{
}

<%@ Page Language="C#" %>
<%-- Shell of a new business event (BusinessEventEdit sends its parent here after saving a new event):
     the business-event tabs, with the edit page in the frame. --%>
<% int lang; if (!int.TryParse(Convert.ToString(Session["oaCurrentLanguage"]), out lang)) lang = 3;
   UIMessageManager uiMsg = UIMessageManager.getInstance(); %>
<!DOCTYPE html>
<html>
<head>
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <div id="container">
        <div id="title">
            <ul>
                <li><a class="selectli1" href="#"><span class="selectspan1"><%= uiMsg.get(lang, "common.CRM.NewBusinessEvents") %></span></a></li>
                <li><a href="BusinessEventList.aspx"><span><%= uiMsg.get(lang, "common.CRM.BusinessEventList") %></span></a></li>
            </ul>
        </div>
        <iframe src="BusinessEventEdit.aspx" name="frmCommon" id="frmCommon" frameborder="0" scrolling="auto" width="100%" height="600"></iframe>
    </div>
</body>
</html>

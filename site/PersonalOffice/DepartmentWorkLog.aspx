<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DepartmentWorkLog.aspx.cs" Inherits="PersonalOffice_DepartmentWorkLog" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/general.css" type="text/css" rel="Stylesheet" />

    <script src="../js/function.js" language="javascript" type="text/javascript"></script>

    <script src="../Scripts/personaloffice.js" type="text/javascript"></script>

    <script type="text/javascript">
    function loadPara(x){
    document.getElementById('Calendar1').style.left = x;

}
    function frmTabContainer_Load_Init() {
    if (Is_Postback=="Postback"){
          window.frmTabContainer.location="WorkLogInfo.aspx?id="+id;
          SelectTabIndex(1);
      };
    };   
    </script>

</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a class="selectli1" href="#">
                        <asp:Label ID="lblWorkLog" Text="" runat="server" CssClass="selectspan1"></asp:Label>
                    </a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <asp:TabContainer ID="TabContainer1" runat="server">
                        <asp:TabPanel ID="tpWorkLog" runat="server">
                            <ContentTemplate>
                                <asp:Label ID="lblDepartment" runat="server"></asp:Label>
                                <asp:DropDownList ID="dropDepartment" runat="server" CssClass="dropdownstyle" 
                                    AutoPostBack="True" onselectedindexchanged="dropDepartment_SelectedIndexChanged"></asp:DropDownList>
                                <table id="tiptable">
                                    <tr>
                                        <td>
                                            <asp:Calendar ID="Calendar1" runat="server" BorderWidth="1px" 
                                                DayNameFormat="Full" EnableViewState="true" 
                                                OnDayRender="Calendar1_DayRender" 
                                                OnPreRender="Calendar1_PreRender" 
                                                OnVisibleMonthChanged="Calendar1_VisibleMonthChanged" BorderStyle="Solid" 
                                                SelectionMode="None" ToolTip="">
                                                <DayHeaderStyle BackColor="#5E715E" ForeColor="White" CssClass="p2" 
                                                    Font-Size="12pt" BorderColor="#C1C5C8" BorderStyle="Solid" BorderWidth="1px" />
                                                <DayStyle BackColor="#F4F7F9" Height="70px" Width="100px" 
                                                    HorizontalAlign="Center" VerticalAlign="Top" 
                                                    BorderColor="#C1C5C8" BorderStyle="Solid" BorderWidth="1px" />
                                                <SelectedDayStyle BackColor="#FF6600" />
                                                <TitleStyle BackColor="Black" ForeColor="White" CssClass="p2" 
                                                    Font-Size="16pt" />
                                                <NextPrevStyle ForeColor="White" />
                                                <TodayDayStyle BackColor="LightGray" />
                                            </asp:Calendar>
                                        </td>
                                    </tr>
                                </table>
                            </ContentTemplate>
                        </asp:TabPanel>
                        <asp:TabPanel ID="tpWorkLogInfo" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                                 scrolling="auto" width="100%" ></iframe>
                            </ContentTemplate>
                        </asp:TabPanel>
                    </asp:TabContainer>
                </div>
            </div>    
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>

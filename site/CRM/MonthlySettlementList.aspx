<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MonthlySettlementList.aspx.cs" Inherits="CRM_MonthlySettlementList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="head">
    <title></title>
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <script src="../Scripts/jquery-1.4.2.min.js" type="text/javascript"></script>
    <script src="../Scripts/jquery-ui.min.js" type="text/javascript"></script>
    <script src="../ControlScript/Calendar_cn.js" type="text/javascript"></script>
	<script type="text/javascript" src="../JS/jquery.confirm.js"></script>
	
	<style type="text/css">
        h1,h2 {margin:0;padding:0;font:16px Arial, Helvetica, sans-serif;}
        .datetitle {font:14px Arial, Helvetica, sans-serif;}
        .ctitle {font-weight:bold;text-align:right;background:#F5F5F5;}
	    .tcontent {font:Arial, Helvetica, sans-serif;}		
	    .border {border-left:1px solid #999;border-right:1px solid #999;border-top:none;border-bottom:1px solid #999;background:#E8F0F7;}
	    .pleft {padding-left:5px;border-left:1px solid #999;border-top:none;border-bottom:1px solid #999;text-align:center;background:#999;}
	    .cright {text-align:right;border-right:1px solid #999;border-left:1px solid #999;border-bottom:1px solid #999;}
	    .cleft {text-align:left;border-left:1px solid #999;border-bottom:1px solid #999;}
	    .info {background: #FF;border-left:none;border-top:none;}
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div style="padding-left:5px;">
            <h2>
                <asp:Label ID="lblMonthlySettlementListTitle" runat="server" Text=""></asp:Label>
            </h2>
            <div class="condition">
                <h3><asp:Label ID="lblQueryConditions" runat="server" Text="" ></asp:Label></h3>
                <table cellspacing="0" cellpadding="15" width="100%" border="0">
                    <tbody>
                        <tr class="tcontent">
                            <td class="noborder">
                                <div class="float-left">
                                    <asp:Label ID="lblMonth" runat="server" Text=""></asp:Label>：
                                </div>
                                <div class="float-left">
                                    <asp:TextBox ID="txtMonthFrom" runat="server" CssClass="date"></asp:TextBox>
                                    <asp:RegularExpressionValidator ID="txtCreateDateFrom" runat="server" ControlToValidate="txtMonthFrom"
                                        ErrorMessage="格式不正确！" ValidationExpression="^(((((1[6-9]|[2-9]\d)\d{2})|(19|20)00)([/\-\s]?)((((0?[13578])|(1[02]))([/\-\s]?)(([1-9])|([1-2][0-9])|(3[01])))|((((0?[469])|(11))(([/\-\s]?)(([1-9])|([1-2][0-9])|30)))|(0?2([/\-\s]?)(([1-9])|([1-2][0-9]))))))|(((1[6-9]|[2-9]\d)((0[48])|([2468][048])|([13579][26]))|((16|[2468][048]|[3579][26])00))([/\-\s]?)(((02)([/\-\s]?)(29))|(((0?[13578])|(1[02]))([/\-\s]?)(([1-9])|([1-2][0-9])|(3[01])))|((((0?[469])|(11))(([/\-\s]?)(([1-9])|([1-2][0-9])|30)))|(0?2([/\-\s]?)(([1-9])|([1-2][0-9])))))))$">*</asp:RegularExpressionValidator>
                                    &nbsp;-&nbsp;
                                    <asp:TextBox ID="txtMonthTo" runat="server" CssClass="date"></asp:TextBox>
                                    <asp:RegularExpressionValidator ID="txtMonthTo0" runat="server" ControlToValidate="txtMonthTo"
                                       ErrorMessage="格式不正确！" ValidationExpression="^(((((1[6-9]|[2-9]\d)\d{2})|(19|20)00)([/\-\s]?)((((0?[13578])|(1[02]))([/\-\s]?)(([1-9])|([1-2][0-9])|(3[01])))|((((0?[469])|(11))(([/\-\s]?)(([1-9])|([1-2][0-9])|30)))|(0?2([/\-\s]?)(([1-9])|([1-2][0-9]))))))|(((1[6-9]|[2-9]\d)((0[48])|([2468][048])|([13579][26]))|((16|[2468][048]|[3579][26])00))([/\-\s]?)(((02)([/\-\s]?)(29))|(((0?[13578])|(1[02]))([/\-\s]?)(([1-9])|([1-2][0-9])|(3[01])))|((((0?[469])|(11))(([/\-\s]?)(([1-9])|([1-2][0-9])|30)))|(0?2([/\-\s]?)(([1-9])|([1-2][0-9])))))))$">*</asp:RegularExpressionValidator>
                                </div>
                                <div class="float-left">
                                    <asp:Label ID="lblCreator" runat="server" Text=""></asp:Label>：
                                </div>
                                <div class="float-left">
                                    <asp:TextBox ID="txtMonthlySettlementCreator" runat="server" class="txtinit" ></asp:TextBox>
                                </div>
                                <div class="float-left" style="margin-left:30px;">
                                    <asp:Label ID="lblCheckResult" runat="server" Text=""></asp:Label>：
                                </div>
                                <div class="float-left">
                                    <asp:DropDownList ID="cmbCheckResult" runat="server" ></asp:DropDownList>
                                </div>
                                <div class="float-left" style="margin-left:30px;">
                                    <asp:Button ID="btnOK" runat="server" Text=""  CssClass="ok" onclick="OK_Click"  />
                                </div>
                                <div id="divAdd" runat="server" class="float-right">
                                    <asp:Button ID="btnNew" runat="server" onclick="btnNew_Click" Text="" CssClass="add" /> 
                                </div>
                                <p class="clear">
                            </td>
                        </tr>
                    </tbody>
                </table>
            </div>
            <div style="padding-top:15px;padding-bottom:5px;">
                <hr />
            </div>
            <div id="divDateNotFound" runat="server" visible="false" style="text-align:center;width:100%; height:100%; font-size:11pt;color: #000000;">
                <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
            </div>
	        <div class="tablelist">
                <asp:GridView ID="sgvMonthlySettlementList" runat="server" Width="100%" AutoGenerateColumns="False" 
                  EmptyDataText="There is no data available." BackColor="#FFFFFF" 
                    BorderColor="White" BorderStyle="None" BorderWidth="1px"  
                    CellPadding="3" CellSpacing="1" GridLines="None" 
                    AllowPaging="True" onpageindexchanging="sgvMonthlySettlementList_PageIndexChanging" 
                    onrowdatabound="sgvMonthlySettlementList_RowDataBound" onrowcommand="sgvMonthlySettlementList_RowCommand" 
                    >
				<FooterStyle CssClass="tfoot" />
				<RowStyle CssClass="trow" />
				<PagerStyle CssClass="tfoot" />
				<SelectedRowStyle CssClass="tselected" />
				<HeaderStyle CssClass="theader" />
				<AlternatingRowStyle CssClass="trow_alternating" />
                <PagerTemplate>
                      
					<table width="100%" border="0" cellpadding="0" cellspacing="0">
            
						<tr>
              
							<td  width="10%" align="left" class="tfoot">
                                 
                                <asp:Label ID="lblTotalRecords" runat="server" Text="Label"></asp:Label>
                  
							</td>
              
							 <td width="3%" class="tfoot">&nbsp;</td>

                             <td  width="10%" align="left" class="tfoot">
                                <asp:LinkButton ID="lbtnFirst" runat="server"  CommandName="Page" CommandArgument="First"></asp:LinkButton>
							 </td>
              
							 <td  width="10%" align="left" class="tfoot">
                                <asp:LinkButton ID="lbtnPrev" runat="server"  CommandName="Page" CommandArgument="Prev"></asp:LinkButton>
							 </td>
              
							 <td  width="10%" align="left" class="tfoot">
                                <asp:LinkButton ID="lbtnNext" runat="server"  CommandName="Page" CommandArgument="Next"></asp:LinkButton>
							 </td>

                             <td width="10%" align="left" class="tfoot">
                                <asp:LinkButton ID="lbtnLast" runat="server"  CommandName="Page" CommandArgument="Last"></asp:LinkButton>
                             </td>

                             <td width="10%" align="center" class="tfoot">
                                <asp:Label ID="lblPage" runat="server" Text="Label"></asp:Label>
                             </td>

                             <td width="10%" align="right" class="tfoot">
                                <asp:Label ID="lblJump" runat="server" Text="Label"></asp:Label>
                             </td>

                             <td width="5%" align="left" class="tfoot">
                                <asp:TextBox ID="inPageNum" runat="server" Width="30px"></asp:TextBox>
                             </td>

                             <td width="1%" align="left" class="tfoot">
                             </td>

                             <td width="5%" class="tfoot">
                                <asp:Button ID="btnGo" runat="server" Font-Names="Arial" Font-Size="11" Height="20px" Width="50px"
                                    Text="Go" CommandName="go" /> 
                             </td>
              
						</tr> 
					</table>     
					</PagerTemplate> 
				</asp:GridView>
			</div>
		</div>
    </form>
    
    <script type="text/javascript">
        $(function () {
            $("#txtMonthFrom").datepicker({
                showOn: "button",
                buttonImage: "../images/calendar_small.gif",
                buttonImageOnly: true,
                showButtonPanel: true,
                changeMonth: true,
                changeYear: true,
                yearRange: "-50:+10"
            });
        });

        $(function () {
            $("#txtMonthTo").datepicker({
                showOn: "button",
                buttonImage: "../images/calendar_small.gif",
                buttonImageOnly: true,
                showButtonPanel: true,
                changeMonth: true,
                changeYear: true,
                yearRange: "-50:+10"
            });
        });

        function ShowDetail(id) {
            window.location.href = "MonthlySettlementEdit.aspx?id=" + id;
        }
    </script>
</body>
</html>

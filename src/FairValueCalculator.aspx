<%@ Page Language="C#" Src="FairValueCalculator.aspx.cs" Inherits="FairValueCalculator" %>
<%@ Register TagPrefix="FT" Namespace="FTWebControl" %>
<%@ Register TagPrefix="uc" TagName="PopupHeader" Src="~/UserControls/PopupHeader.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Fair Value Calculator</title>
    <%= strCSS %>
</head>
<body class="<%= IsMobileRequest || IsTabletRequest ? "Mobile" : "" %>">
    <form id="frmFairValueCalculator" runat="server">
        <uc:PopupHeader ID="PopupHeader1" runat="server" />
        <table>
            <tr><td><FT:FTWebLabel ID="lblIndexPrice" runat="server" Text="Index Price" /></td><td><input type="text" id="txtIndexPrice" runat="server" /></td></tr>
            <tr><td><FT:FTWebLabel ID="lblInterestRate" runat="server" Text="Interest Rate" /></td><td><input type="text" id="txtInterestRate" runat="server" /></td></tr>
            <tr><td><FT:FTWebLabel ID="lblDividend" runat="server" Text="Dividend" /></td><td><input type="text" id="txtDividend" runat="server" /></td></tr>
            <tr><td><FT:FTWebLabel ID="lblContractDays" runat="server" Text="Contract Days" /></td><td><input type="text" id="txtContractDays" runat="server" /></td></tr>
            <tr><td><FT:FTWebLabel ID="lblFairValue" runat="server" Text="Fair Value" /></td><td><span id="tdFairValue" runat="server"></span></td></tr>
            <tr><td></td><td><FT:FTWebButton ID="btnFVCalculate" runat="server" Text="Calculate" OnClick="btnFVCalculate_Click" /></td></tr>
        </table>
    </form>
</body>
</html>

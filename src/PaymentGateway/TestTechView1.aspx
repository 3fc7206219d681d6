<%@ Page Language="C#" Inherits="PaymentGateway_TestTechView1" %>
<!DOCTYPE html>
<html>
<head id="HEAD1" runat="server">
    <title>Payment Gateway Test</title>
</head>
<body>
    <form id="form1" runat="server">
        <label>SRCSITEID <input type="text" id="txtSRCSITEID" runat="server" /></label><br />
        <label>CRN <input type="text" id="txtCRN" runat="server" /></label><br />
        <label>AMT <input type="text" id="txtAMT" runat="server" /></label><br />
        <label>ITC <input type="text" id="txtITC" runat="server" /></label><br />
        <label>PRN <input type="text" id="txtPRN" runat="server" /></label><br />
        <label>CSTBANKID <input type="text" id="txtCSTBANKID" runat="server" /></label><br />
        <label>BID <input type="text" id="txtBID" runat="server" /></label><br />
        <label>ACCN <input type="text" id="txtAccountNo" runat="server" /></label><br />
        <label>productcode1 <input type="text" id="txtProductCode1" runat="server" /></label><br />
        <label>productcode2 <input type="text" id="txtProductCode2" runat="server" /></label><br />
        <label>productcode3 <input type="text" id="txtProductCode3" runat="server" /></label><br />
        <label>productcode4 <input type="text" id="txtProductCode4" runat="server" /></label><br />
        <label>productcode5 <input type="text" id="txtProductCode5" runat="server" /></label><br />
        <label>productcode6 <input type="text" id="txtProductCode6" runat="server" /></label><br />
        <label>productcode7 <input type="text" id="txtProductCode7" runat="server" /></label><br />
        <label>productcode8 <input type="text" id="txtProductCode8" runat="server" /></label><br />
        <label>productcode9 <input type="text" id="txtProductCode9" runat="server" /></label><br />
        <label>productcode10 <input type="text" id="txtProductCode10" runat="server" /></label><br />
        <label>cname <input type="text" id="txtCName" runat="server" /></label><br />
        <label>address <input type="text" id="txtAddress1" runat="server" /></label><br />
        <label>address2 <input type="text" id="txtAddress2" runat="server" /></label><br />
        <label>city <input type="text" id="txtCity" runat="server" /></label><br />
        <label>pin <input type="text" id="txtPin" runat="server" /></label><br />
        <label>state <input type="text" id="txtState" runat="server" /></label><br />
        <label>country <input type="text" id="txtCountry" runat="server" /></label><br />
        <label>email <input type="text" id="txtEmail" runat="server" /></label><br />
        <label>phone <input type="text" id="txtPhone" runat="server" /></label><br />
        <label>mobile <input type="text" id="txtMobile" runat="server" /></label><br />
        <label>txtudf1 <input type="text" id="txtUDF1" runat="server" /></label><br />
        <label>txtudf2 <input type="text" id="txtUDF2" runat="server" /></label><br />
        <label>txtudf3 <input type="text" id="txtUDF3" runat="server" /></label><br />
        <label>checksum <input type="text" id="txtCheckSum" runat="server" /></label><br />
    </form>
</body>
</html>

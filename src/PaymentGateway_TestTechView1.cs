/*
 * Fills a payment request form with values passed in by the caller, so the rendered page shows
 * them as input values. On each load it checks the query string first and copies a short set of
 * keys. If the query string is empty, it checks the posted form and copies the full set of keys,
 * adding customer details, ten product codes, three UDF values and a checksum. Both branches set
 * the BID field to a new time-based value. Any exception is logged, and the browser is sent to an
 * error page.
 */
using System;
using FT;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Only Page_Load is defined here; everything else comes from BasePageUI.
/// </summary>
public class PaymentGateway_TestTechView1 : BasePageUI
{
    protected HtmlHead HEAD1;
    /// <summary>
    /// ASP.NET binds these fields to server-side input controls in the markup with matching IDs,
    /// and each Value is written out as the input's value attribute.
    /// </summary>
    protected HtmlInputText txtSRCSITEID;
    protected HtmlInputText txtCRN;
    protected HtmlInputText txtAMT;
    protected HtmlInputText txtITC;
    protected HtmlInputText txtPRN;
    protected HtmlInputText txtCSTBANKID;
    protected HtmlInputText txtBID;
    protected HtmlInputText txtAccountNo;
    /// <summary>
    /// All ten product code inputs are filled on the form path, but only the first is filled on the
    /// query string path.
    /// </summary>
    protected HtmlInputText txtProductCode1;
    protected HtmlInputText txtProductCode2;
    protected HtmlInputText txtProductCode3;
    protected HtmlInputText txtProductCode4;
    protected HtmlInputText txtProductCode5;
    protected HtmlInputText txtProductCode6;
    protected HtmlInputText txtProductCode7;
    protected HtmlInputText txtProductCode8;
    protected HtmlInputText txtProductCode9;
    protected HtmlInputText txtProductCode10;
    protected HtmlInputText txtCName;
    protected HtmlInputText txtAddress1;
    protected HtmlInputText txtAddress2;
    protected HtmlInputText txtCity;
    protected HtmlInputText txtPin;
    protected HtmlInputText txtState;
    protected HtmlInputText txtCountry;
    protected HtmlInputText txtEmail;
    protected HtmlInputText txtPhone;
    protected HtmlInputText txtMobile;
    /// <summary>
    /// The UDF inputs, like the customer detail inputs above, are filled only from posted form
    /// data.
    /// </summary>
    protected HtmlInputText txtUDF1;
    protected HtmlInputText txtUDF2;
    protected HtmlInputText txtUDF3;
    /// <summary>
    /// The checksum is copied exactly as posted; it is not computed or checked anywhere in this
    /// page.
    /// </summary>
    protected HtmlInputText txtCheckSum;

    /// <summary>
    /// Request fields set nothing when absent, so any input whose key is missing keeps whatever
    /// default the markup gives it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // The query string takes priority: a POST to a URL that also carries a query string
            // takes this branch, and all posted form values are ignored.
            if (this.Request.QueryString.Count > 0)
            {
                // The BID is "TPM#" followed by 14 digits of local server time in 24-hour form, so
                // it only has second resolution. Two requests in the same second get the same BID.
                this.txtBID.Value = "TPM#" + DateTime.Now.ToString("yyyyMMddHHmmss");
                // The null check separates a missing key, which leaves the input untouched, from a
                // key sent with no value, which sets the input to an empty string.
                if (this.Request.QueryString["SRCSITEID"] != null)
                {
                    this.txtSRCSITEID.Value = Convert.ToString(this.Request.QueryString["SRCSITEID"]);
                }
                if (this.Request.QueryString["CRN"] != null)
                {
                    this.txtCRN.Value = Convert.ToString(this.Request.QueryString["CRN"]);
                }
                if (this.Request.QueryString["AMT"] != null)
                {
                    this.txtAMT.Value = Convert.ToString(this.Request.QueryString["AMT"]);
                }
                if (this.Request.QueryString["ITC"] != null)
                {
                    this.txtITC.Value = Convert.ToString(this.Request.QueryString["ITC"]);
                }
                if (this.Request.QueryString["PRN"] != null)
                {
                    this.txtPRN.Value = Convert.ToString(this.Request.QueryString["PRN"]);
                }
                if (this.Request.QueryString["CSTBANKID"] != null)
                {
                    this.txtCSTBANKID.Value = Convert.ToString(this.Request.QueryString["CSTBANKID"]);
                }
                // The incoming key is ACCN, but it fills the account number input.
                if (this.Request.QueryString["ACCN"] != null)
                {
                    this.txtAccountNo.Value = Convert.ToString(this.Request.QueryString["ACCN"]);
                }
                // This is the last key read on the query string path; customer fields, UDFs and
                // the checksum cannot be supplied this way.
                if (this.Request.QueryString["productcode1"] != null)
                {
                    this.txtProductCode1.Value = Convert.ToString(this.Request.QueryString["productcode1"]);
                }
            }
            else if (this.Request.Form.Count > 0)
            {
                // This branch runs only when the query string has no entries at all, and it again
                // sets a fresh BID.
                this.txtBID.Value = "TPM#" + DateTime.Now.ToString("yyyyMMddHHmmss");
                if (this.Request.Form["SRCSITEID"] != null)
                {
                    this.txtSRCSITEID.Value = Convert.ToString(this.Request.Form["SRCSITEID"]);
                }
                if (this.Request.Form["CRN"] != null)
                {
                    this.txtCRN.Value = Convert.ToString(this.Request.Form["CRN"]);
                }
                if (this.Request.Form["AMT"] != null)
                {
                    this.txtAMT.Value = Convert.ToString(this.Request.Form["AMT"]);
                }
                if (this.Request.Form["ITC"] != null)
                {
                    this.txtITC.Value = Convert.ToString(this.Request.Form["ITC"]);
                }
                if (this.Request.Form["PRN"] != null)
                {
                    this.txtPRN.Value = Convert.ToString(this.Request.Form["PRN"]);
                }
                if (this.Request.Form["CSTBANKID"] != null)
                {
                    this.txtCSTBANKID.Value = Convert.ToString(this.Request.Form["CSTBANKID"]);
                }
                if (this.Request.Form["ACCN"] != null)
                {
                    this.txtAccountNo.Value = Convert.ToString(this.Request.Form["ACCN"]);
                }
                // Product code keys are productcode1 to productcode10, and each is copied to the
                // input with the same number.
                if (this.Request.Form["productcode1"] != null)
                {
                    this.txtProductCode1.Value = Convert.ToString(this.Request.Form["productcode1"]);
                }
                if (this.Request.Form["productcode2"] != null)
                {
                    this.txtProductCode2.Value = Convert.ToString(this.Request.Form["productcode2"]);
                }
                if (this.Request.Form["productcode3"] != null)
                {
                    this.txtProductCode3.Value = Convert.ToString(this.Request.Form["productcode3"]);
                }
                if (this.Request.Form["productcode4"] != null)
                {
                    this.txtProductCode4.Value = Convert.ToString(this.Request.Form["productcode4"]);
                }
                if (this.Request.Form["productcode5"] != null)
                {
                    this.txtProductCode5.Value = Convert.ToString(this.Request.Form["productcode5"]);
                }
                if (this.Request.Form["productcode6"] != null)
                {
                    this.txtProductCode6.Value = Convert.ToString(this.Request.Form["productcode6"]);
                }
                if (this.Request.Form["productcode7"] != null)
                {
                    this.txtProductCode7.Value = Convert.ToString(this.Request.Form["productcode7"]);
                }
                if (this.Request.Form["productcode8"] != null)
                {
                    this.txtProductCode8.Value = Convert.ToString(this.Request.Form["productcode8"]);
                }
                if (this.Request.Form["productcode9"] != null)
                {
                    this.txtProductCode9.Value = Convert.ToString(this.Request.Form["productcode9"]);
                }
                if (this.Request.Form["productcode10"] != null)
                {
                    this.txtProductCode10.Value = Convert.ToString(this.Request.Form["productcode10"]);
                }
                if (this.Request.Form["cname"] != null)
                {
                    this.txtCName.Value = Convert.ToString(this.Request.Form["cname"]);
                }
                // The form key "address" fills the first address input, and "address2" fills the
                // second.
                if (this.Request.Form["address"] != null)
                {
                    this.txtAddress1.Value = Convert.ToString(this.Request.Form["address"]);
                }
                if (this.Request.Form["address2"] != null)
                {
                    this.txtAddress2.Value = Convert.ToString(this.Request.Form["address2"]);
                }
                if (this.Request.Form["city"] != null)
                {
                    this.txtCity.Value = Convert.ToString(this.Request.Form["city"]);
                }
                if (this.Request.Form["pin"] != null)
                {
                    this.txtPin.Value = Convert.ToString(this.Request.Form["pin"]);
                }
                if (this.Request.Form["state"] != null)
                {
                    this.txtState.Value = Convert.ToString(this.Request.Form["state"]);
                }
                if (this.Request.Form["country"] != null)
                {
                    this.txtCountry.Value = Convert.ToString(this.Request.Form["country"]);
                }
                if (this.Request.Form["email"] != null)
                {
                    this.txtEmail.Value = Convert.ToString(this.Request.Form["email"]);
                }
                if (this.Request.Form["phone"] != null)
                {
                    this.txtPhone.Value = Convert.ToString(this.Request.Form["phone"]);
                }
                if (this.Request.Form["mobile"] != null)
                {
                    this.txtMobile.Value = Convert.ToString(this.Request.Form["mobile"]);
                }
                // Unlike the other keys, the UDF keys carry a "txt" prefix: txtudf1 to txtudf3.
                if (this.Request.Form["txtudf1"] != null)
                {
                    this.txtUDF1.Value = Convert.ToString(this.Request.Form["txtudf1"]);
                }
                if (this.Request.Form["txtudf2"] != null)
                {
                    this.txtUDF2.Value = Convert.ToString(this.Request.Form["txtudf2"]);
                }
                if (this.Request.Form["txtudf3"] != null)
                {
                    this.txtUDF3.Value = Convert.ToString(this.Request.Form["txtudf3"]);
                }
                // This is the last copy; any key that is not listed in this branch is ignored.
                if (this.Request.Form["checksum"] != null)
                {
                    this.txtCheckSum.Value = Convert.ToString(this.Request.Form["checksum"]);
                }
            }
        }
        catch (Exception ex)
        {
            // Only the exception message is logged, tagged with the page name, the method name and
            // "PG"; the stack trace is not recorded.
            LogWriter.WriteLog("TestTechView1.aspx", "Page_Load", ex.Message, "PG");
            // Passing false means the response is not ended at once, so no ThreadAbortException is
            // raised and the rest of the page lifecycle still runs before the redirect reaches the
            // browser.
            this.Response.Redirect("Error.aspx", false);
        }
    }
}

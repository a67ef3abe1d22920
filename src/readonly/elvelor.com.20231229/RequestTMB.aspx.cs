/*
 * Sends the first, non-postback request on to an external address, rebuilding its query string
 * from the incoming parameters. The incoming TMBUrl must exactly match the TMBUrl app setting. Any
 * exception, including that mismatch, is logged, and the user is sent to Error.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Web.Services;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using FT;
using System.Security.Cryptography;
using System.DirectoryServices;




public partial class RequestTMB : FT.BasePageUI
{
    protected global::System.Web.UI.HtmlControls.HtmlForm frmRequestTMB;
    protected new global::System.Web.Profile.DefaultProfile Profile { get { return ((global::System.Web.Profile.DefaultProfile)(base.Profile)); } }

    protected new global::ASP.global_asax ApplicationInstance { get { return ((global::ASP.global_asax)(base.ApplicationInstance)); } }

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            string sUrl = string.Empty;
            // Postbacks do nothing. Only the initial request builds and issues the redirect.
            if (!Page.IsPostBack)
            {
                sUrl = Convert.ToString(Request.QueryString["TMBUrl"]);
                // Plain string equality, so it is case-sensitive. The HttpException is caught
                // below, so the caller sees Error.aspx rather than a 403 response.
                if (sUrl != WebConfigurationManager.AppSettings["TMBUrl"])
                    throw new HttpException(403, "TMBUrl is not allowed");
                sUrl = sUrl + "?Action.ShoppingMallOnlineShareTrading.Login=Y";
                sUrl = sUrl + "&BankId=TMB";
                // Values are copied as Request.QueryString returns them. An absent key
                // concatenates as null, giving an empty value such as "&MD=".
                sUrl = sUrl + "&MD=" + Convert.ToString(Request.QueryString["MD"]);
                sUrl = sUrl + "&PID=" + Convert.ToString(Request.QueryString["PID"]);
                sUrl = sUrl + "&AMT=" + Convert.ToString(Request.QueryString["AMT"]);
                sUrl = sUrl + "&ITC=" + Convert.ToString(Request.QueryString["ITC"]);
                sUrl = sUrl + "&CRN=" + Convert.ToString(Request.QueryString["CRN"]);
                sUrl = sUrl + "&PRN=" + Convert.ToString(Request.QueryString["PRN"]);
                sUrl = sUrl + "&CG=" + Convert.ToString(Request.QueryString["CG"]);
                sUrl = sUrl + "&USER_LANG_ID=" + Convert.ToString(Request.QueryString["USER_LANG_ID"]);
                sUrl = sUrl + "&UserType=" + Convert.ToString(Request.QueryString["UserType"]);
                sUrl = sUrl + "&AppType=" + Convert.ToString(Request.QueryString["AppType"]);
                // RU is the only value URL-encoded, so any ?, & or = it contains stays inside the
                // single RU parameter instead of splitting the outer query.
                sUrl = sUrl + "&RU=" + HttpUtility.UrlEncode(Convert.ToString(Request.QueryString["RU"]));

                // Passing false avoids the thread abort that ending the response would raise,
                // which this catch block would otherwise log as an error.
                Response.Redirect(sUrl, false);
            }
        }
        catch (Exception ex)
        {
            FT.LogWriter.WriteLog("RequestTMB.aspx", "Page_Load", ex.ToString(), "PG");
            Response.Redirect("Error.aspx", false);
        }
    }
}

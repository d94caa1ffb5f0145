using System;

public class FairValueCalculator : FT.BasePage, System.Web.SessionState.IRequiresSessionState{
    #region Declaration
    
        #region Control Variables
            /// <summary>
            /// Control Variable is "strCSS";
            /// </summary>
            protected string strCSS = string.Empty;
            protected FTWebControl.FTWebLabel lblIndexPrice;
            protected System.Web.UI.HtmlControls.HtmlInputText txtIndexPrice;
            protected FTWebControl.FTWebLabel lblInterestRate;
            protected System.Web.UI.HtmlControls.HtmlInputText txtInterestRate;
            protected FTWebControl.FTWebLabel lblDividend;
            protected System.Web.UI.HtmlControls.HtmlInputText txtDividend;
            protected FTWebControl.FTWebLabel lblContractDays;
            protected System.Web.UI.HtmlControls.HtmlInputText txtContractDays;
            protected FTWebControl.FTWebLabel lblFairValue;
            protected System.Web.UI.HtmlControls.HtmlGenericControl tdFairValue;
            protected FTWebControl.FTWebButton btnFVCalculate;
            protected System.Web.UI.HtmlControls.HtmlForm frmFairValueCalculator;
        #endregion
        #region Other Variables
            /// <summary>
            /// "IsMobileRequest" Variable is used to set the Mobile Class for the Body Tag.
            ///<remarks>
            /// And it is also used to Differenciate the Code for Mobile and general Browsers.
            ///</remarks>
            /// </summary>
            protected bool IsMobileRequest = false;
            /// <summary>
            /// "IsTabletRequest" Variable is used to set the Mobile Class for the Body Tag.
            ///<remarks>
            /// And it is also used to Differenciate the Code for Mobile and general Browsers.
            ///</remarks>
            /// </summary>
            protected bool IsTabletRequest = false;
        #endregion
        #region Oject Declaration
            #region User control
                /// <summary>
                /// "PopupHeader1" is the popup header user control.
                /// </summary>
                protected UserControls_PopupHeader PopupHeader1;
           #endregion
        #endregion
    #endregion

    #region Properties

    /// <summary>
    /// This Property "Profile" gets the user's profile values which were stored in $Root/Web.Config -> Profile Section.
    /// Hence whenever we need a Profile value to our page we can access easily by just using
    /// "Profile.PropertyName".
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile{
        get{
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }
    /// <summary>
    /// This Property "Application" gets the user's ApplicationInstance  which were stored in $Root/Global.asax.cs.
    /// Hence whenever we need a Application Insstance  to our page we can access easily by just using
    /// "ApplicationInstance".
    /// </summary>
    protected new ASP.global_asax ApplicationInstance{
        get{
            return (ASP.global_asax)Context.ApplicationInstance;
        }
    }
    #endregion

    #region Page Events
    /// <summary>
    /// The device flags and CSS are set again on every request, including postbacks.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e){
        IsMobileRequest = FT.Utility.IsMobileDevice();
        IsTabletRequest = FT.Utility.IsTabletDevice();
        strCSS = FT.Utility.IncludeCSS("Grid");
        // Focus is set only on the first load, so a postback keeps the user's place.
        if (!Page.IsPostBack) {
            txtIndexPrice.Focus();
        }
    }
    protected void btnFVCalculate_Click(object sender, System.EventArgs e)
    {

        try
        {
            // An empty or non-numeric field throws here, so no field is treated as zero. The catch
            // below then clears the previous result.
            double dblIndex = Convert.ToDouble(txtIndexPrice.Value.Trim());
            double dblInterest = Convert.ToDouble(txtInterestRate.Value.Trim());
            double dblDividend = Convert.ToDouble(txtDividend.Value.Trim());
            double dblContractDays = Convert.ToDouble(txtContractDays.Value.Trim());
            tdFairValue.InnerText = CalculateFairValue(dblIndex, dblInterest, dblDividend, dblContractDays);
        }
        catch (Exception pException)
        {
            // Clears the cell so a stale fair value is not left showing beside the new inputs.
            tdFairValue.InnerText = string.Empty;
            FT.GenericBL.ErrorLog.WriteLog("FairValueCalculator.aspx", "btnFairValueCalculator_Click", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, pException);
        }
    }
    #endregion

    #region Private Functions
    /// <summary>
    /// Takes the rate in percent and the term in days, and returns an empty string if formatting
    /// fails.
    /// </summary>
    private string CalculateFairValue(double dblIndex, double dblInterest, double dblDividend, double dblContractDays)
    {
        string strFV = string.Empty;
        try
        {
            // Grows the index over the contract term using base 2.71 raised to the annual rate (a
            // percentage) times the fraction of a 365-day year. For example, rate 5 and 73 days
            // give an exponent of 0.05 × 0.2 = 0.01, so a factor of about 1.0100.
            double dblPower = System.Math.Pow(2.71, (dblInterest / 100) * (dblContractDays / 365));
            // The dividend is subtracted as a flat amount after growth, not discounted. For
            // example, index 1000 and dividend 10 with the factor above give about 1000.0190,
            // formatted to 4 decimals.
            strFV = FT.TradingBL.CommonMethods.FormatNumber((dblIndex * dblPower) - dblDividend, 4);
        }
        catch (Exception pException)
        {
            strFV = string.Empty;
            FT.GenericBL.ErrorLog.WriteLog("FairValueCalculator.aspx", "CalculateFairValue", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, pException);
        }
        return strFV;
    }
    #endregion
}

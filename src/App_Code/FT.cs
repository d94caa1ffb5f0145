using System;
using System.Web;

namespace FT {
    /// <summary>
    /// "BasePage" is the base class of the site's pages.
    /// </summary>
    public class BasePage : System.Web.UI.Page {
    }

    public static class Utility {
        /// <summary>
        /// Phones: iPhone, Android with "Mobile", other agents with "Mobi".
        /// </summary>
        public static bool IsMobileDevice() {
            string strAgent = UserAgent();
            // iPad agents can also contain "Mobile", so tablets are excluded before the "Mobi"
            // test to keep them from counting as phones.
            return strAgent.Contains("iPhone") || (!IsTabletDevice() && strAgent.Contains("Mobi"));
        }
        /// <summary>
        /// Tablets: iPad, Android without "Mobile".
        /// </summary>
        public static bool IsTabletDevice() {
            string strAgent = UserAgent();
            return strAgent.Contains("iPad") || (strAgent.Contains("Android") && !strAgent.Contains("Mobile"));
        }
        /// <summary>
        /// Returns the link tag of the stylesheet "~/CSS/strName.css".
        /// </summary>
        public static string IncludeCSS(string strName) {
            return "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + VirtualPathUtility.ToAbsolute("~/CSS/" + strName + ".css") + "\" />";
        }
        private static string UserAgent() {
            // A missing User-Agent becomes empty so Contains cannot throw; an empty agent is then
            // neither mobile nor tablet.
            return HttpContext.Current.Request.UserAgent ?? string.Empty;
        }
    }
}

namespace FT.GenericBL {
    public static class GenericConfigManager {
        /// <summary>
        /// Whether the error log gets the stack trace, from the appSetting of that name.
        /// </summary>
        public static bool EXCEPTION_STACKTRACE_STATUS {
            // A missing appSetting gives false; text other than "true" or "false" throws
            // FormatException.
            get { return Convert.ToBoolean(System.Web.Configuration.WebConfigurationManager.AppSettings["EXCEPTION_STACKTRACE_STATUS"]); }
        }
    }

    public static class ErrorLog {
        /// <summary>
        /// Appends one entry to "~/App_Data/ErrorLog.txt".
        /// </summary>
        public static void WriteLog(string strPage, string strMethod, bool blnStackTrace, Exception pException) {
            string strFolder = HttpContext.Current.Server.MapPath("~/App_Data");
            // AppendAllText does not create folders, so the folder is made first; this does
            // nothing if it already exists.
            System.IO.Directory.CreateDirectory(strFolder);
            System.IO.File.AppendAllText(System.IO.Path.Combine(strFolder, "ErrorLog.txt"),
                DateTime.Now + " " + strPage + " " + strMethod + ": " + pException.Message + Environment.NewLine
                + (blnStackTrace ? pException.StackTrace + Environment.NewLine : string.Empty));
        }
    }
}

namespace FT.TradingBL {
    public static class CommonMethods {
        /// <summary>
        /// Returns dblValue with intDecimals decimals and grouped thousands.
        /// </summary>
        public static string FormatNumber(double dblValue, int intDecimals) {
            // Uses the current culture's separators, e.g. 1234.5 with 2 decimals gives "1,234.50"
            // under en-US.
            return dblValue.ToString("N" + intDecimals);
        }
    }
}

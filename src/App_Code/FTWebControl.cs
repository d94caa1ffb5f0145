namespace FTWebControl {
    /// <summary>
    /// The site's own Label.
    /// </summary>
    public class FTWebLabel : System.Web.UI.WebControls.Label {
    }
    /// <summary>
    /// The site's own Button.
    /// </summary>
    public class FTWebButton : System.Web.UI.WebControls.Button {
    }
}

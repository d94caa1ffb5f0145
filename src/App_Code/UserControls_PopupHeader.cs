/// <summary>
/// The class of the popup's header, ~/UserControls/PopupHeader.ascx.
/// </summary>
public class UserControls_PopupHeader : System.Web.UI.UserControl {
}

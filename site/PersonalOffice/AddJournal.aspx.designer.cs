public partial class PersonalOffice_AddJournal {
    
    /// <summary>
    /// lblWorkLog control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblWorkLog;
    
    /// <summary>
    /// lblNewLog control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblNewLog;
    
    /// <summary>
    /// lblNewWorkLog control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblNewWorkLog;
    
    /// <summary>
    /// lblDate control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblDate;
    
    /// <summary>
    /// txtDate control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtDate;
    
    /// <summary>
    /// lblTitle control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblTitle;
    
    /// <summary>
    /// txtTitle control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    
    /// <summary>
    /// hidWorkLogID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hidWorkLogID;
    
    /// <summary>
    /// hidCreator control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hidCreator;
    
    /// <summary>
    /// hidCreateTime control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hidCreateTime;
    
    /// <summary>
    /// valrTitle control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrTitle;
    
    /// <summary>
    /// lblContent control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblContent;
    
    /// <summary>
    /// txtContent control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtContent;
    
    /// <summary>
    /// HtmlEditorExtender1 control.
    /// </summary>
    protected global::AjaxControlToolkit.HtmlEditorExtender HtmlEditorExtender1;
    
    /// <summary>
    /// valrContent control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrContent;
    
    /// <summary>
    /// btnSave control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnSave;
    
    /// <summary>
    /// CalendarExtender1 control.
    /// </summary>
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    
    /// <summary>
    /// ScriptManager1 control.
    /// </summary>
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Profile property.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}

// Stand-in for AjaxControlToolkit.ComboBox: a list of items with a text box, so the user can pick
// an item or (unless DropDownStyle is DropDownList) type a text of their own. It renders an
// <input type="text"> bound to a <datalist> of the item texts (a <select> for DropDownList).
// On post-back the posted text selects the item with that text (or value); otherwise it is kept
// as the combo's own Text with no item selected. Selection and typed text survive post-backs.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public enum ComboBoxStyle
    {
        DropDown = 0,
        DropDownList = 1,
        Simple = 2
    }

    public enum ComboBoxAutoCompleteMode
    {
        None = 0,
        Append = 1,
        Suggest = 2,
        SuggestAppend = 3
    }

    [ValidationProperty("Text")]
    [SupportsEventValidation]
    [ToolboxData("<{0}:ComboBox runat=\"server\"></{0}:ComboBox>")]
    public class ComboBox : ListControl, IPostBackDataHandler
    {
        /// <summary>
        /// Typed text that matches no item is kept here and no item is added. AjaxControlToolkit's
        /// ComboBox instead inserts such text into Items as a new item, raising ItemInserting and
        /// ItemInserted.
        /// </summary>
        private string _customText;

        [DefaultValue(ComboBoxStyle.DropDown)]
        public virtual ComboBoxStyle DropDownStyle
        {
            get { object o = ViewState["DropDownStyle"]; return o == null ? ComboBoxStyle.DropDown : (ComboBoxStyle)o; }
            set { ViewState["DropDownStyle"] = value; }
        }

        /// <summary>
        /// This stub stores AutoCompleteMode but never reads it: it writes autocomplete="off" and
        /// leaves suggestions to the datalist. In AjaxControlToolkit this property sets how the box
        /// completes or suggests items as the user types.
        /// </summary>
        [DefaultValue(ComboBoxAutoCompleteMode.None)]
        public virtual ComboBoxAutoCompleteMode AutoCompleteMode
        {
            get { object o = ViewState["AutoCompleteMode"]; return o == null ? ComboBoxAutoCompleteMode.None : (ComboBoxAutoCompleteMode)o; }
            set { ViewState["AutoCompleteMode"] = value; }
        }

        [DefaultValue(false)]
        public virtual bool CaseSensitive
        {
            get { object o = ViewState["CaseSensitive"]; return o != null && (bool)o; }
            set { ViewState["CaseSensitive"] = value; }
        }

        /// <summary>Longest text the user may type; 0 means no limit.</summary>
        [DefaultValue(0)]
        public virtual int MaxLength
        {
            get { object o = ViewState["MaxLength"]; return o == null ? 0 : (int)o; }
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException("value");
                ViewState["MaxLength"] = value;
            }
        }

        /// <summary>
        /// The text shown: the selected item's text, or the user's own text when no item is selected.
        /// Setting it selects the item with that text (or value), or keeps the text as typed.
        /// </summary>
        public override string Text
        {
            get
            {
                ListItem item = SelectedItem;
                if (item != null)
                    return item.Text;
                return _customText ?? "";
            }
            set { ApplyText(value, false); }
        }

        /// <summary>The selected item's value, or the user's own text when no item is selected.</summary>
        public override string SelectedValue
        {
            get
            {
                ListItem item = SelectedItem;
                if (item != null)
                    return item.Value;
                return _customText ?? "";
            }
            set { ApplyText(value, true); }
        }

        public override void ClearSelection()
        {
            base.ClearSelection();
            _customText = null;
        }

        private StringComparison Comparison
        {
            get { return CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase; }
        }

        private int FindIndex(string text, bool valueFirst)
        {
            for (int pass = 0; pass < 2; pass++)
            {
                bool byValue = (pass == 0) == valueFirst;
                for (int i = 0; i < Items.Count; i++)
                {
                    string s = byValue ? Items[i].Value : Items[i].Text;
                    if (string.Equals(s, text, StringComparison.Ordinal))
                        return i;
                }
                for (int i = 0; i < Items.Count; i++)
                {
                    string s = byValue ? Items[i].Value : Items[i].Text;
                    if (string.Equals(s, text, Comparison))
                        return i;
                }
            }
            return -1;
        }

        /// <summary>Returns true when the selection or the text changed.</summary>
        private bool ApplyText(string text, bool valueFirst)
        {
            string before = Text;
            int oldIndex = SelectedIndex;
            if (text == null)
                text = "";
            int index = text.Length == 0 ? -1 : FindIndex(text, valueFirst);
            base.ClearSelection();
            _customText = null;
            if (index >= 0)
                Items[index].Selected = true;
            else if (text.Length > 0 && DropDownStyle != ComboBoxStyle.DropDownList)
                _customText = MaxLength > 0 && text.Length > MaxLength ? text.Substring(0, MaxLength) : text;
            return oldIndex != SelectedIndex || before != Text;
        }

        protected override object SaveViewState()
        {
            object baseState = base.SaveViewState();
            return new object[] { baseState, SelectedIndex, _customText };
        }

        protected override void LoadViewState(object savedState)
        {
            object[] state = savedState as object[];
            if (state == null || state.Length != 3)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(state[0]);
            int index = (int)state[1];
            base.ClearSelection();
            if (index >= 0 && index < Items.Count)
                Items[index].Selected = true;
            _customText = (string)state[2];
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null && Enabled && IsEnabled)
                Page.RegisterRequiresPostBack(this);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // Only the outer span's id, class and style; the field inside carries the name.
            if (ID != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            if (!string.IsNullOrEmpty(CssClass))
                writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
            if (ControlStyleCreated)
                ControlStyle.AddAttributesToRender(writer, this);
            foreach (string key in Attributes.Keys)
                writer.AddAttribute(key, Attributes[key]);
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Span; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (Page != null)
                Page.VerifyRenderingInServerForm(this);
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            RenderContents(writer);
            writer.RenderEndTag();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string onchange = null;
            if (AutoPostBack && Page != null)
                onchange = Page.ClientScript.GetPostBackEventReference(this, "");

            if (DropDownStyle == ComboBoxStyle.DropDownList)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_DropDownList");
                if (!IsEnabled)
                    writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                if (TabIndex != 0)
                    writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, TabIndex.ToString());
                if (onchange != null)
                    writer.AddAttribute(HtmlTextWriterAttribute.Onchange, onchange);
                writer.RenderBeginTag(HtmlTextWriterTag.Select);
                for (int i = 0; i < Items.Count; i++)
                {
                    ListItem item = Items[i];
                    if (!item.Enabled)
                        continue;
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, item.Text);
                    if (item.Selected)
                        writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                    writer.RenderBeginTag(HtmlTextWriterTag.Option);
                    writer.WriteEncodedText(item.Text);
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
                return;
            }

            string listId = ClientID + "_OptionList";
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_TextBox");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            writer.AddAttribute("list", listId);
            writer.AddAttribute(HtmlTextWriterAttribute.AutoComplete, "off");
            if (MaxLength > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Maxlength, MaxLength.ToString());
            if (!IsEnabled)
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (TabIndex != 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, TabIndex.ToString());
            if (!BackColor.IsEmpty)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, System.Drawing.ColorTranslator.ToHtml(BackColor));
            if (onchange != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, onchange);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Id, listId);
            writer.RenderBeginTag("datalist");
            for (int i = 0; i < Items.Count; i++)
            {
                ListItem item = Items[i];
                if (!item.Enabled)
                    continue;
                writer.WriteBeginTag("option");
                writer.WriteAttribute("value", item.Text, true);
                writer.Write(HtmlTextWriter.TagRightChar);
                writer.WriteEndTag("option");
            }
            writer.RenderEndTag();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            return LoadPostData(postDataKey, postCollection);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            RaisePostDataChangedEvent();
        }

        protected virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (!IsEnabled)
                return false;
            string posted = postCollection[postDataKey];
            if (posted == null)
                return false;
            // The typed text is matched against the item texts first, then the values.
            return ApplyText(posted, false);
        }

        protected virtual void RaisePostDataChangedEvent()
        {
            if (AutoPostBack && CausesValidation && Page != null)
                Page.Validate(ValidationGroup);
            OnSelectedIndexChanged(EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }
    }
}

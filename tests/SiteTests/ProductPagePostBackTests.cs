using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace SiteTests
{
    /// <summary>The product page's tabs and unit combo box keep what the user chose when the page posts back.</summary>
    public class ProductPagePostBackTests
    {
        [Fact]
        public void RefusedSaveKeepsTheChosenTabAndUnit()
        {
            string unit = "Crate-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var web = new WebSession();
            web.SignIn("admin", "admin");
            WebSession.NewDictionaryEntry(web, 13, unit);
            web.Get("CRM/ProductEdit.aspx");
            Assert.Contains(unit, web.Html);

            // No product code or name: the save is refused and the page comes back.
            web.Post(new Dictionary<string, string>
            {
                { "TabContainer1", "1" },
                { "TabContainer1$tpBasicInfo$comboUnit", unit },
                { "TabContainer1$tpBasicInfo$txtProductCode", "" },
                { "TabContainer1$tpBasicInfo$txtProductName", "" }
            }, "btnSave");

            Assert.Matches("id=\"TabContainer1_ClientState\" value=\"1\"", web.Html);
            Assert.Matches(new Regex("name=\"TabContainer1\\$tpBasicInfo\\$comboUnit\"[^>]*value=\"" + unit + "\""), web.Html);
        }
    }
}

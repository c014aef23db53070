/*
 * Demo page that builds a two-tab TabControl on every request, one tab holding a text box and the
 * other a button whose click writes into that box, then restores the posted selected tab before
 * adding the tree to the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace WebTabControlDemo
{
    public class _Default : System.Web.UI.Page
    {
        protected HtmlForm form1;
        TextBox ABox = new TextBox();
        /// <summary>
        /// The tree is rebuilt on postbacks too, so the box and button exist for ASP.NET to restore
        /// their state and raise the click.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            TabControl tc = new TabControl("InfoTabCtrl");

            TabPage t1 = new TabPage("BasicInfoTabPage", "Basic");
            t1.Controls.Add(ABox);
            tc.Tabs.Add(t1);

            TabPage t2 = new TabPage("PersonalInfoTabPage", "Personal");
            Button AButton = new Button();
            AButton.Text = "Test";
            AButton.Click += AButton_Click;
            t2.Controls.Add(AButton);
            tc.Tabs.Add(t2);

            if (IsPostBack)
            {
                string value = Request.Form[tc.Id + "_SelectedTab"];
                if (!String.IsNullOrEmpty(value))
                {
                    try
                    {
                        // Tabs are already added, as the setter needs Tabs.Count; an unmatched id
                        // makes First throw, which is swallowed, leaving tab 0.
                        tc.SelectedTab = tc.Tabs.IndexOf(tc.Tabs.Where(x => x.Id == value).First());
                    }
                    catch { }
                }
            }

            form1.Controls.Add(tc.GetControl);
        }

        void AButton_Click(object sender, EventArgs e)
        {
            ABox.Text = "Test OK. :)";
        }
    }
}

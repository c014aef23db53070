/*
 * Builds an ASP.NET control tree for a tabbed panel: a row of clickable titles, one div per
 * TabPage, a hidden input and an inline script. Each title's onclick and the startup script call a
 * client-side ChangeTab function with the control id, the tab id and the transition settings, all
 * built by CreateChangeTabCall. The GetControl properties build new controls on each read, so tabs
 * and their controls must be added first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class TabControl
{
    public List<TabPage> Tabs = new List<TabPage>();
    /// <summary>
    /// Index into Tabs, kept in range by the SelectedTab setter.
    /// </summary>
    private int selectedTab = 0;
    public string Id = "";
    public string ClassName = "TabControl";
    /// <summary>
    /// These three strings go unchanged into the ChangeTab call as quoted arguments.
    /// </summary>
    public string TransitionEffectIn = "fade";
    public string TransitionEffectOut = "fade";
    public string TransitionSpeed = "300";

    public TabControl(String AnId)
    {
        Id = AnId;
    }

    public int SelectedTab
    {
        get
        {
            return selectedTab;
        }
        set
        {
            // Anything outside 1 to Count-1 falls back to 0, so with two tabs 1 stays 1 while -1
            // or 5 become 0; because the check reads Tabs.Count, tabs must be added before this is
            // set.
            selectedTab = (value > 0 && value < Tabs.Count) ? value : 0;
        }
    }

    public WebControl GetControl
    {
        get
        {
            WebControl c = new WebControl(HtmlTextWriterTag.Div);
            c.CssClass = ClassName;
            c.ID = Id;

            // Titles come first, then a wrapper holding each page's div in Tabs order.
            c.Controls.Add(TabSelectionControl);

            WebControl container = new WebControl(HtmlTextWriterTag.Div);
            container.CssClass = ClassName + "TabsWrapper";
            foreach (TabPage t in Tabs)
            {
                container.Controls.Add(t.GetControl);
            }
            c.Controls.Add(container);

            Literal l = new Literal();
            // The name Id plus "_SelectedTab" is the form key a page reads back on postback; the
            // field starts empty.
            l.Text = "<input type=\"hidden\" name=\"" + Id + "_SelectedTab\" id=\"" + Id + "_SelectedTab\" value=\"\" />";
            // Indexing Tabs with SelectedTab throws if there are no tabs; the script calls
            // ChangeTab for the selected tab as the markup is parsed.
            l.Text += "<div style=\"width:100%; float:none; line-height:0px;\">&nbsp;" + "<script type=\"text/javascript\">" + CreateChangeTabCall(Tabs[SelectedTab].Id) + "</script>" + "</div>";
            c.Controls.Add(l);

            return c;
        }
    }

    public WebControl TabSelectionControl
    {
        get
        {
            WebControl c = new WebControl(HtmlTextWriterTag.Div);
            c.CssClass = "TabPageSelectionControl";
            foreach (TabPage t in Tabs)
            {
                WebControl w = new WebControl(HtmlTextWriterTag.Div);
                w.CssClass = "TabPageSelectionTitle";
                w.Attributes.Add("onclick", CreateChangeTabCall(t.Id));
                w.Attributes.Add("style", "background-color:;");
                // Appending "TitleCtrl" keeps the title id distinct from the page div, which uses
                // the plain tab id.
                w.ID = t.Id + "TitleCtrl";
                
                Literal l = new Literal();
                l.Text = t.Name;
                w.Controls.Add(l);

                c.Controls.Add(w);
            }
            return c;
        }
    }

    private String CreateChangeTabCall(String TabId)
    {
        // For Id "Tabs", tab "A" and the default settings this gives ChangeTab('Tabs', 'A',
        // 'fade', 'fade', '300').
        return "ChangeTab('" + Id + "', '" + TabId + "', '" + TransitionEffectIn + "', '" + TransitionEffectOut + "', '" + TransitionSpeed + "')";
    }
}

public class TabPage
{
    public List<Control> Controls = new List<Control>();
    public String Id = "";
    public string Name = "";
    public string ClassName = "TabPage";

    public TabPage(String AnId, String AName)
    {
        Id = AnId;
        Name = AName;
    }

    public WebControl GetControl
    {
        get
        {
            WebControl c = new WebControl(HtmlTextWriterTag.Div);
            c.CssClass = ClassName;
            c.ID = Id;
            // Every page starts hidden in the markup.
            c.Attributes.Add("style", "display:none;");

            WebControl content = new WebControl(HtmlTextWriterTag.Div);
            content.CssClass = ClassName + "Content";
            // Each page repeats its Name as a title above its own controls.
            content.Controls.Add(TitleCtrl);

            foreach (Control ctrl in Controls)
            {
                content.Controls.Add(ctrl);
            }
            c.Controls.Add(content);

            return c;
        }
    }

    public WebControl TitleCtrl
    {
        get
        {
            WebControl c = new WebControl(HtmlTextWriterTag.Div);
            c.CssClass = "TabPageTitle";
            Literal l = new Literal();
            l.Text = Name;
            c.Controls.Add(l);
            return c;
        }
    }
}

/*
 * Builds the navigation menu as concatenated HTML list items, one per menu record. The item for
 * the current page, or for its section, gets the CSS classes "nbdl current".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Module.DAO;
using Module;
using Module.MODEL;
using System.Configuration;
using Module.Common;
namespace TramBTS.Common
{
    /// <summary>
    /// Class Load
    /// </summary>
    public class Load
    {
        /// <summary>
        /// LoadMenu
        /// </summary>
        /// <param name="path">type of string</param>
        /// <returns>return var</returns>
        public string LoadMenu(string path)
        {
            string html = "";
            MenuModel mo = new MenuModel();
            IEnumerable<Menus> list = mo.GetAll();
            foreach (Menus m in list)
            {
                // A menu item is current when its Url equals path, ignoring case. Any path
                // containing /Report or /Tool also marks every menu whose Url contains the same
                // segment; for example, path /Report/Year highlights all /Report entries. These
                // Contains checks are case-sensitive.
                string sub = m.Url.ToLower() == path.ToLower() ? "nbdl current" : "";

                if (path.Contains("/Report"))
                {
                    if (m.Url.Contains("/Report"))
                    {
                        sub = "nbdl current";
                    }
                }
                if (path.Contains("/Tool"))
                {
                    if (m.Url.Contains("/Tool"))
                    {
                        sub = "nbdl current";
                    }
                }


                // Each link is the AliasUrl app setting placed in front of the menu's Url.
                string link = string.Format("{0}{1}", ConfigurationManager.AppSettings["AliasUrl"], m.Url);
                html = html + "<li><a href=\"" + link + "\" class=\"" + sub + "\">" + m.MenuName + "</a></li>";
            }
            return html;
        }

    }
}

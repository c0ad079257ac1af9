/*
 * Builds one summary row per configured mailing list, holding its name, description and current
 * member count, and binds the rows to the list view on every load.
 */
using System;
using System.Collections.Generic;

namespace Soldato.MailToolkit.ListManager.Pages.Admin {
    public partial class HomePage : System.Web.UI.Page {

        protected void Page_Load(object sender, EventArgs e) {
            // Get all mailing lists
            var lists = new List<ListInfo>();
            foreach (MailingListProvider item in MailingListManager.Lists) {
                lists.Add(new ListInfo {
                    Name = item.Name,
                    Description = item.Description,
                    MemberCount = item.GetMemberCount()
                });
            }

            // Populate data-bound control
            this.MailingListView.DataSource = lists;
            this.MailingListView.DataBind();
        }

        /// <summary>
        /// Private row type that gives the list view plain properties to bind to.
        /// </summary>
        private class ListInfo {
            public string Name { get; set; }
            public string Description { get; set; }
            public int MemberCount { get; set; }
        }
    }
}

/*
 * Lists the program's databases in a checked list and drops the ones the user ticks. Two general
 * confirmations come first, then one per database. Each confirmed database is forced into
 * single-user mode and back, to end other sessions, and is then dropped through a connection to
 * master. If the drop reports an error, clearDBUsers is run and the drop retried once. The list is
 * then rebuilt from the server.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SMO;

namespace DatabaseSetup
{
    public partial class FrmRemoveCompany : Office2007Form
    {
        public FrmRemoveCompany()
        {
            InitializeComponent();
            RefreshDatabaseList();

        }

        /// <summary>
        /// The SgDatabaseInfo objects themselves are added, so the click handler can cast
        /// CheckedItems back to them. Their display text comes from ToString.
        /// </summary>
        private void RefreshDatabaseList()
        {
            List<SgDatabaseInfo> dbs = UpdateInstallerHelper.GetSgDatabases(false);
            clbDatabases.Items.Clear();
            dbs.ForEach(new Action <SgDatabaseInfo>(i=>{
            
                clbDatabases.Items.Add(i);
            }));
        }

        /// <summary>
        /// Doubles any closing bracket and wraps the result: "a]b" becomes "[a]]b]". Null becomes
        /// "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Only doubles single quotes, e.g. "O'Neil" becomes "O''Neil". The caller supplies the
        /// surrounding quotes in the script text.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        private void btnUpdateDatabase_Click(object sender, EventArgs e)
        {
            string msg = "";
            if (Session.Language == Language.Farsi)
                msg = "آيا شركتهاي انتخاب شده حذف شوند؟";
            else
                msg = "Are you sure you want delete all selected companies?";

            if (SgMessageBox.Confirm(msg, Session.Language == Language.Farsi ? "تاييد" : "Confirm"))
            {

                string msg2 = "";
                if (Session.Language == Language.Farsi)
                    msg2 = "با حذف شركت ديگر امكان برگشت آن نيست آيا مطمئن هستيد؟";
                else
                    msg2 = "As you delete a comapny, you can't get it back again. Do you want to continue?";

                if (SgMessageBox.Confirm(msg2, Session.Language == Language.Farsi ? "تاييد" : "Confirm"))
                {
                    foreach (SgDatabaseInfo item in clbDatabases.CheckedItems)
                    {
                        string msg3 = "";
                        if (Session.Language == Language.Farsi)
                            msg3 = string.Format("شركت {0} حذف شود؟" ,item.PersianTitle);
                        else
                            msg3 = string.Format("Are you sure you want delete comapny {0}?", item.PersianTitle);
                        if (SgMessageBox.Confirm(msg3, Session.Language == Language.Farsi ? "تاييد" : "Confirm"))
                        {
                            // The connection targets master because a database cannot be dropped
                            // by a session that is using it.
                            var helper = new ScriptEngine(Session.Server, "master", Session.User, Session.Password, UpdateInstallerHelper.ApplicationName);
                            try
                            {
                                // ROLLBACK IMMEDIATE rolls back and disconnects other sessions.
                                // Switching straight back to MULTI_USER leaves the database free
                                // to drop. Errors land in ExceptionMessages, and only the first is
                                // shown.
                                helper.RunScript(string.Format("ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE", QuoteName(item.Name)));
                                helper.RunScript(string.Format("ALTER DATABASE {0} SET MULTI_USER", QuoteName(item.Name)));
                            }
                            catch
                            {

                            }
                            if (helper.ExceptionMessages.Count > 0)
                                SgMessageBox.Show(helper.ExceptionMessages[0]);
                            // A fresh engine is used so that its ExceptionMessages reflect only
                            // the drop attempt.
                            var scriptEngine = new ScriptEngine(Session.Server, "master", Session.User, Session.Password, UpdateInstallerHelper.ApplicationName);
                            scriptEngine.RunScript(string.Format(" drop database {0}", QuoteName(item.Name)));
                            if (scriptEngine.ExceptionMessages.Count > 0)
                            {
                                // When the first drop fails, clearDBUsers is run and the drop
                                // retried once. Both message lists are cleared first, so each
                                // message shown is the one of its own step.
                                helper.ExceptionMessages.Clear();
                                helper.RunScript(string.Format("exec clearDBUsers '{0}'", QuoteLiteral(item.Name)));
                                if (helper.ExceptionMessages.Count > 0)
                                    SgMessageBox.Show(helper.ExceptionMessages[0]);

                                scriptEngine.ExceptionMessages.Clear();
                                scriptEngine.RunScript(string.Format(" drop database {0}", QuoteName(item.Name)));
                                if (scriptEngine.ExceptionMessages.Count > 0)
                                    SgMessageBox.Show(scriptEngine.ExceptionMessages[0]);

                            }
                        }
                    }
                    // The list is rebuilt once, after the loop over CheckedItems ends, so the
                    // collection being enumerated is not cleared mid-loop.
                    RefreshDatabaseList();
                    SgMessageBox.ShowOperationIsDone();
                }

            }
        }
        


    }
}

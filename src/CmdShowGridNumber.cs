/*
 * Runs a Revit command that either posts a built-in annotation command found by searching the
 * ribbon or asks the application object to show or hide grid numbers. Which path runs depends on
 * the static flag ShowGridApplication.isExist.
 */
using System;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using System.Windows.Forms;
using Autodesk.Windows;
using RibbonPanel = Autodesk.Windows.RibbonPanel;

namespace ShowGridNumber
{
    [Transaction(TransactionMode.Manual)]
    public class CmdShowGridNumber:IExternalCommand
    {
        #region IExternalCommand 成员
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // When the flag is set, the ribbon is searched for a command Id and that command is
            // posted; otherwise the work is handed to ShowGridApplication.m_ThisApp.
            if (ShowGridApplication.isExist)
            {
                UIApplication uiApp = commandData.Application;
                UIDocument uiDoc = uiApp.ActiveUIDocument;
                RibbonCommandItem ribbonCmdItem = null;
                string cmdId = null;

                foreach (RibbonTab ribbonTab in ComponentManager.Ribbon.Tabs)
                {
                    foreach (RibbonPanel ribbonPanel in ribbonTab.Panels)
                    {
                        // Walks the panel's source items; an item that is not a RibbonCommandItem
                        // casts to null and is skipped.
                        RibbonItemEnumerator ribbonItemEnumerator = ribbonPanel.Source.GetItemEnumerator();
                        while (ribbonItemEnumerator.MoveNext())
                        {
                            ribbonCmdItem = ribbonItemEnumerator.Current as RibbonCommandItem;
                            if (null != ribbonCmdItem)
                            {
                                // Takes the first Id containing "View_Annotation" that does not
                                // also contain "HideItemByView"; this break leaves only the item
                                // loop.
                                if (ribbonCmdItem.Id.Contains("View_Annotation"))
                                {
                                    if (!ribbonCmdItem.Id.Contains("HideItemByView"))
                                    {
                                        cmdId = ribbonCmdItem.Id;
                                        break;
                                    }
                                }
                            }
                        }
                        // These two checks carry the first match out of the panel and tab loops,
                        // so later tabs are never scanned.
                        if (!string.IsNullOrEmpty(cmdId))
                        {
                            break;
                        }
                    }
                    if (!string.IsNullOrEmpty(cmdId))
                    {
                        break;
                    }
                }

                // If no matching Id was found, nothing is posted and the command still reports
                // success.
                if (cmdId != null) using (Transaction trans = new Transaction(uiDoc.Document, "open annotaion"))
                {
                    trans.Start();
                    RevitCommandId commandId = RevitCommandId.LookupCommandId(cmdId);
                    // PostCommand only queues the command, so it runs after Execute returns, not
                    // inside this transaction.
                    if (uiApp.CanPostCommand(commandId))
                    {
                        uiApp.PostCommand(commandId);
                    }
                    trans.Commit();
                }
            }
            else
            {
                ShowGridApplication.m_ThisApp.ShowHideGridNumber();
            }
           
            return Result.Succeeded;
        }
        #endregion
    }
}

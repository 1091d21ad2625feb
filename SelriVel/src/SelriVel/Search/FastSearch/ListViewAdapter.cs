using System;
using System.Collections.Generic;

namespace SelriVel.Search.FastSearch
{
    /// <summary>
    /// This class is an adapter class for the basic search control.
    /// It is a user control, which will be added to a container.
    /// Generally container will be the basic control for e.x tab page or Panel.
    /// At one time ,this can contain only one list view control.
    /// This is a child class of ExplorationObserver .
    /// </summary>
    public class ListViewAdapter:ExplorationObserver
    {
        #region Constants
        public const string CLASS_NAME = "ListViewAdapter";
        #endregion Constants
        #region Data Member

            /// <summary>
            /// Holds the single list view container; it stays null if creating it fails, and most
            /// members below then throw and only log the error.
            /// </summary>
            ListViewContainer m_objListViewContainerConntrol=null;
        #endregion Data Member

        #region Function
            public ListViewAdapter()
            {
                m_objListViewContainerConntrol = null;
                try
                {
                    // A failure is logged rather than rethrown, so construction always succeeds
                    // even when the list view is unusable.
                    InitialiseListViewControl();
                }
                catch (Exception ex)
                {
                    m_objLoggerException.LogError(CLASS_NAME, CLASS_NAME,
                           ex.Message + ex.StackTrace);
                }
            }

            /// <summary>
            /// Intialises the List view control with its basic functionalities.
            /// </summary>
            private void InitialiseListViewControl()
            {
                try
                {
                    m_objListViewContainerConntrol = new ListViewContainer();
                    // All four container events are forwarded through this adapter's own events,
                    // so the hosting screen subscribes here and never sees the inner control.
                    m_objListViewContainerConntrol.eOnExportClick += 
                                new ListViewContainer.
                                    dOnExportClick(m_objListViewContainerConntrol_eOnExportClick);
                    m_objListViewContainerConntrol.eOnSearchFinishes += 
                                new ListViewContainer.
                                    dOnSearchFinish(m_objListViewContainerConntrol_eOnSearchFinishes);
                    m_objListViewContainerConntrol.eOnShowItemForPreView += 
                                new ListViewContainer.
                                    dOnShowItemForPreview(m_objListViewContainerConntrol_eOnShowItemForPreView);
                    m_objListViewContainerConntrol.eOnUpdateProgress += 
                                new ListViewContainer.
                                    dOnUpdateProgrss(m_objListViewContainerConntrol_eOnUpdateProgress);
                }
                catch (Exception ex)
                {
                    // If an exception occurs after the container is created, it is kept with only
                    // the handlers attached so far.
                    m_objLoggerException.LogError(CLASS_NAME, "InitialiseListViewControl",
                           ex.Message + ex.StackTrace);
                }
            }

            
            /// <summary>
            /// Will be invoked when any microsoft outlook Item i-e mail 
            /// or attachment found as the part of search is explored by the user interface.
            /// </summary>
            /// <param name="sender">Object which fires the exploration event</param>
            /// <param name="e">ExplorationEventParams</param>
            public override void UpdateDisplay(object sender, ExplorationFinishEventArgs e)
            {
                try
                {
                    // Throws and logs if the container failed to initialise, since the field is
                    // not checked for null here.
                    m_objListViewContainerConntrol.UpdateDisplay(sender, e);
                }
                catch (Exception ex)
                {
                    m_objLoggerException.LogError(CLASS_NAME, "UpdateDisplay",
                           ex.Message + ex.StackTrace);
                }
            }
            /// <summary>
            /// Container to which the user interface will be added.
            /// Generally it will be a tab page
            /// of the tab control.
            /// It also create the appropriate control based upon its container.
            /// Attachmeny control or Mail control.
            /// </summary>
            /// <param name="container">the container to which the user interface
            /// will be added.</param>
            public override void AddToContainer(System.Windows.Forms.Control container)
            {
                try
                {
                    //Check for any null Values
                    if (!(null == m_objListViewContainerConntrol))
                    {
                        //Set Other Properties
                        m_objListViewContainerConntrol.Dock = System.Windows.Forms.DockStyle.Fill;

                        //Insert Control based upon the container.
                        switch (container.Name)
                        {
                            // The choice between mail and attachment columns depends only on the
                            // container's Name. A container with any other name gets the list
                            // control with neither added.
                            case "tabControlPnlMailSearchResult":
                                m_objListViewContainerConntrol.AddMailControl();
                                break;
                            case "tabControlPnlAttachmentSearchResult":
                                m_objListViewContainerConntrol.AddAttachmentControl();
                                break;
                        }
                        //Add the control to the container.
                        container.Controls.Add(m_objListViewContainerConntrol);
                    }
                }
                catch (Exception ex)
                {
                    // A null container ends up here too, because container.Name throws before
                    // anything is added.
                    m_objLoggerException.LogError(CLASS_NAME, "AddToContainer",
                           ex.Message + ex.StackTrace);                  
                    
                }
                
            }
            
            /// <summary>
            /// Clears the contents of the List view control.
            /// </summary>
            internal void ClearControl()
            {
                try
                {
                    // Like the other wrappers, exceptions including a null container are logged
                    // and swallowed, so the caller cannot tell the call failed.
                    m_objListViewContainerConntrol.ClearControl();
                }
                catch (Exception ex)
                {
                    m_objLoggerException.LogError(CLASS_NAME, "ClearControl",
                          ex.Message + ex.StackTrace);
                }
            }
            /// <summary>
            ///Determines. Whether all the items in the list view needs to be selected/deselected
            ///based upon the value.If TRUE , all items will be selected. 
            /// </summary>
            /// <param name="p_objCheckMode"></param>
            internal void CheckUncheckAllItems(bool p_objCheckMode)
            {  try
                {
                    m_objListViewContainerConntrol.CheckUncheckAllItems(p_objCheckMode);
                }
                catch (Exception ex)
                {
                    m_objLoggerException.LogError(CLASS_NAME, 
                    "CheckUncheckAllItems",
                             ex.Message + ex.StackTrace);
                }
            }

            /// <summary>
            /// Prepare User Interface for the start up.Invoked only through
            /// the Factory  to ensure that user interface is in initial state when
            /// used for first time.
            /// </summary>
            internal void SetStartUpValues()
            {
                try
                {
                    // The container itself resets the controls; this only guards the call.
                    m_objListViewContainerConntrol.SetStartUpValues();
                }
                catch (Exception ex)
                {
                    m_objLoggerException.LogError(CLASS_NAME, "SetStartUpValues()",
                           ex.Message + ex.StackTrace);
                }
            }
            

            public void OnExportClick()
            {
                try
                {

                    // The selected items come back through eOnExportClick, not from this method.
                    m_objListViewContainerConntrol.OnExportButtonClick();
                }
                catch (Exception ex)
                {
                    m_objLoggerException.LogError
                        (CLASS_NAME, "OnExportClick()",
                           ex.Message + ex.StackTrace);
                }
            }
        #endregion Function

            #region Delegates
            /// <summary>
            /// This delegate is declared but not used by any event in this class.
            /// </summary>
            public delegate void dOnAddItemToListControl(System.Windows.Forms.ListViewItem p_objListItem);
            public delegate void dOnShowItemForPreview(Object p_id);
            public delegate void dOnExportClick(System.Collections.ArrayList p_objItemsList);
            public delegate void dOnUpdateProgrss(ExplorationProgressEventArgs p_objExplorationProgress);
            public delegate void dOnSearchFinish(ExplorationFinishEventArgs p_objExplorationProgress);
            #endregion Delegates


            #region Events
            public event dOnShowItemForPreview eOnShowItemForPreView;
            /// <summary>
            /// Each forwarding handler checks for subscribers first, so an event with no listeners
            /// is dropped quietly. Exceptions thrown by the host's handlers are logged here and
            /// never reach the inner container.
            /// </summary>
            private void m_objListViewContainerConntrol_eOnUpdateProgress(ExplorationProgressEventArgs p_objExplorationProgress)
            {
                try
                {
                    if (null != eOnUpdateProgress)
                        eOnUpdateProgress(p_objExplorationProgress);
                }
                catch (Exception ex)
                {
                    m_objLoggerException.LogError(CLASS_NAME, "m_objListViewContainerConntrol_eOnUpdateProgress()",
                           ex.Message + ex.StackTrace);
                }
            }

            /// <summary>
            /// The id is passed through unchanged as an object; its type is set by the container
            /// that raises it.
            /// </summary>
            private void m_objListViewContainerConntrol_eOnShowItemForPreView(Object p_id)
            {
                try
                {
                    if (null != eOnShowItemForPreView)
                        eOnShowItemForPreView(p_id);
                }
                catch (Exception ex)
                {
                    m_objLoggerException.LogError(CLASS_NAME, "m_objListViewContainerConntrol_eOnShowItemForPreView()",
                           ex.Message + ex.StackTrace);
                }
            }

            private void m_objListViewContainerConntrol_eOnSearchFinishes(ExplorationFinishEventArgs p_objExplorationProgress)
            {
                try
                {
                    if (null != eOnSearchFinishes)
                        eOnSearchFinishes(p_objExplorationProgress);
                }
                catch (Exception ex)
                {
                    m_objLoggerException.LogError(CLASS_NAME, "m_objListViewContainerConntrol_eOnSearchFinishes()",
                           ex.Message + ex.StackTrace);
                }
            }

            public event dOnExportClick eOnExportClick;
            /// <summary>
            /// The ArrayList is the same instance the container raised, not a copy made here.
            /// </summary>
            private void m_objListViewContainerConntrol_eOnExportClick(System.Collections.ArrayList p_objItemsList)
            {
                try
                {
                    if (null != eOnExportClick)
                        eOnExportClick(p_objItemsList);
                }
                catch (Exception ex)
                {
                    m_objLoggerException.LogError(CLASS_NAME, "m_objListViewContainerConntrol_eOnExportClick()",
                           ex.Message + ex.StackTrace);
                }
            }
            public event dOnUpdateProgrss eOnUpdateProgress;
            public event dOnSearchFinish eOnSearchFinishes;
            #endregion Events

    }
   }

using System;

namespace SelriVel.Search.FastSearch
{
    /// <summary>
    /// Base Class  to be inherited by all the type Item exploration.
    /// For Ex: Search operation for mails can be considered as an 
    /// Exploration operation.This is the user interface where result
    /// of Exploration will be displayed.
    /// </summary>
    public abstract  class ExplorationObserver
    {
        protected Logger.ExceptionLogger m_objLoggerException;
        /// <summary>
        /// Will be invoked when any microsoft outlook Item i-e mail 
        /// or attachment found as the part of search is explored by the user interface.
        /// </summary>
        /// <param name="sender">Object which fires the exploration event</param>
        /// <param name="e">ExplorationEventParams</param>
        public abstract void UpdateDisplay(object sender, ExplorationFinishEventArgs e);

        /// <summary>
        /// Container to which the user interface will be added.Generally it will be a tab page
        /// of the tab control.
        /// </summary>
        /// <param name="container"></param>
        public abstract void AddToContainer(System.Windows.Forms.Control container);
        
        public ExplorationObserver()
        {
            m_objLoggerException = null;
            // The logger must exist before any derived constructor body runs, because derived
            // classes log from their own constructors and catch blocks.
            m_objLoggerException = Common.CreateLogger.GetInstance();
        }
        /// <summary>
        /// Asubscribes this user interface to explorationevnet.When search is 
        /// performed and explored then this user interface will be notified.
        /// </summary>
        /// <param name="p_objOutlookSearchStrategy"></param>
        public void SubscribeToExplorationEvent(SearchStrategy p_objOutlookSearchStrategy)
        {
            // Each call adds another handler, so subscribing the same observer twice makes
            // UpdateDisplay run twice per Finish event. Nothing here unsubscribes, so the strategy
            // keeps this observer reachable while it lives.
            p_objOutlookSearchStrategy.Finish +=
                                    new SearchStrategy.ExplorationFinishEventHandler
                                        (UpdateDisplay);
        }
    }

}

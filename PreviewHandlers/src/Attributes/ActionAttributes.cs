using System;
using PreviewHandlers.Enums;

namespace PreviewHandlers.Attributes
{
    /// <summary>
    /// Specifies the ActionAttributes.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class ActionAttributes : Attribute
    {
        /// <summary>
        /// This fileds holds the actionName.
        /// </summary>
        private string _ActionName;

        /// <summary>
        /// This field holds whether the action is the default action.
        /// </summary>
        private bool _IsDefaultAction;

        /// <summary>
        /// This Field holds the ActionsGroupTypes on which the action is allowed to perform.
        /// </summary>
        private GroupTypes[] _ActionsGroupTypes;

        /// <summary>
        /// This property holds the defaultActionName.
        /// </summary>
        public string ActionName
        {
            get
            {
                return _ActionName;
            }
            set
            {
                // Attribute arguments must be compile-time constants, so each action sets these
                // through named arguments.
                _ActionName = value;
            }
        }

        /// <summary>
        /// This property holds whether the action is the default action.
        /// </summary>
        public bool IsDefaultAction
        {
            // Among the shown actions, only Preview sets this to true.
            get
            {
                return _IsDefaultAction;
            }
            set
            {
                _IsDefaultAction = value;
            }
        }

        /// <summary>
        /// This property specifies the GroupTypes on which the action is allowed to perform.
        /// </summary>
        public GroupTypes[] ActionsGroupTypes
        {
            // Lists the group types the action accepts. Delete takes File and Folder, Open adds
            // Drive and FolderUp, and Preview takes only File.
            get
            {
                return _ActionsGroupTypes;
            }
            set
            {
                _ActionsGroupTypes = value;
            }
        }
    } 
}

/*
 * Abstract serializable base for message items. It holds the state they share: IPM class, deletion
 * flag, attachments and recipients (as DataTables and as ArrayLists), custom properties with their
 * data types, size, security flags and the paths of the item's file. Most members are plain fields
 * or pass-through properties, but AbsoluteFilePath and FileName share state, since setting the
 * path also overwrites the name. Derived classes implement Clone, and Dispose disposes attached
 * Attachment objects before clearing references.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public abstract class GenericMessageItem : GenericEntity, IDisposable
    {
       

        #region Data Members

        protected long m_msgID;
        protected DataTable m_msgAttachments;
        protected DataTable m_msgRecipients;
        protected string m_IPMClass;
        /// <summary>
        /// The public field and the IsDeleted property read and write the same flag, so either one
        /// can change it.
        /// </summary>
        public bool m_IsDeleted = false;
        protected ArrayList m_Attachments;
        protected ArrayList m_Recipients;
        public Hashtable m_objCustomPropertiesHash;
        public Dictionary<string, int> m_objCustomPropertiesDataType;
        public IPMClassType m_objIPMClassType;
        /// <summary>
        /// Nothing in this class updates this field, and nothing keeps it equal to
        /// Attachments.Count.
        /// </summary>
        public int AttachmentCount = 0;
        public double m_ItemSize;

        object m_ExtraMailProperties = null;
        string m_strSourceFilePath = null;
        private bool m_isEncrypted = false;
        private bool m_IsAttach = false;
        private bool m_isDigitalSign = false;
        private string m_enum_encryptoinmethod = string.Empty;
        private string m_SignBy = string.Empty;
        #endregion Data Members        

        #region Properties

        public string SignBy
        {
            get
            {
                return m_SignBy;
            }
            set
            {
                m_SignBy = value;
            }
        }
        
        public bool IsEncrypted
        {
            get
            {
                return m_isEncrypted;
            }
            set
            {
                m_isEncrypted = value;
            }
        }
        
        public bool IsAttach
        {
            get
            {
                return m_IsAttach;
            }
            set
            {
                m_IsAttach = value;
            }
        }

        public bool IsDigitalSign
        {
            get
            {
                return m_isDigitalSign;
            }
            set
            {
                m_isDigitalSign = value;
            }
        }

        public string Encryptoinmethod
        {
            get
            {
                return m_enum_encryptoinmethod;
            }
            set
            {
                m_enum_encryptoinmethod = value;
            }
        }
        public object ExtraMailProperties
        {
            set
            {
                m_ExtraMailProperties = value;
            }
            get
            {
                return m_ExtraMailProperties;
            }
        }

        public string IPMClass
        {
            get
            {
                return m_IPMClass;
            }
            set
            {
                m_IPMClass = value;
            }
        }

        public bool IsDeleted
        {
            set
            {
                m_IsDeleted = value;
            }
            get
            {
                return m_IsDeleted;
            }
        }

        public ArrayList Attachments
        {
            set
            {
                m_Attachments = value;
            }
            get
            {
                return m_Attachments;
            }
        }

        public ArrayList Recipients
        {
            set
            {
                m_Recipients = value;
            }

            get
            {
                return m_Recipients;
            }
        }

        public string SourceFilePath
        {
            set
            {
                m_strSourceFilePath = value;
            }
            get
            {
                return m_strSourceFilePath;
            }
        }

        string m_absolutePath = string.Empty;
        /// <summary>
        /// Setting a path also sets FileName to its last segment; for example, mail\a.msg gives
        /// a.msg, and a null path gives a null FileName. If Path.GetFileName throws, as it can for
        /// invalid path characters on .NET Framework, the exception is swallowed: the path is still
        /// stored and FileName keeps its old value. To keep a different name, set FileName after
        /// this property.
        /// </summary>
        public string AbsoluteFilePath
        {
            set
            {
                m_absolutePath = value;
                try
                {
                    m_OriginalName = System.IO.Path.GetFileName(value);
                }
                catch (Exception)
                {
                }
            }
            get
            {
                return m_absolutePath;
            }
        }

        string m_OriginalName = string.Empty;
        public string FileName
        {
            get
            {
                return m_OriginalName;
            }
            set
            {
                m_OriginalName = value;
            }
        }

        #endregion Properties
        public abstract bool Clone(object source);

        #region IDisposable Members

        /// <summary>
        /// Disposes each element of Attachments that is an Attachment and skips nulls and other
        /// element types, then clears IPMClass and Recipients. The Attachments list itself stays
        /// assigned, and the DataTables and custom property tables are left untouched. The method
        /// is virtual so derived items can add their own cleanup.
        /// </summary>
        public virtual void Dispose()
        {
            if (Attachments != null)
            {
                for (int i = 0; i < Attachments.Count; i++)
                {
                    Attachment file = Attachments[i] as Attachment;
                    if (file != null)
                        file.Dispose();
                }
            }
            IPMClass = null;
            Recipients = null;
        }
        #endregion

    }
}

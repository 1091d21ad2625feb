/*
 * Builds the rows of an attachment grid for a message item. The item's Attachments and Subject are
 * read by reflection, so any type with those properties works. InitViewDetails first fills the
 * extension-to-category map and creates the grid columns through Common. insertRows then rebuilds
 * the category-to-icon table from an encrypted XML file and adds one row per attachment. Each row
 * holds the attachment's name, extension, size in KB, icon bytes and IDs. Errors are logged and
 * swallowed, so callers get a partial grid or null instead of an exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using GalneVan;
using GalneVan.Tools.SysDataGridView;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
	internal class DocumentViewPresenter : ViewPresenter
	{
		/// <summary>
		/// Category, icon path and image index rows, with all three columns as strings. It is
		/// rebuilt on every insertRows call by GetBlankCategoryIconDataTable and filled by
		/// LoadAttachmentCategoryAndIcon.
		/// </summary>
		private DataTable m_dtCategoryAndIcon;

		/// <summary>
		/// Maps a lowercased extension to a category name. It is filled by Common in
		/// InitViewDetails, and insertRows reads it for each attachment.
		/// </summary>
		private Dictionary<string, string> m_objExtWithCategory;

		public DocumentViewPresenter()
		{
			this.m_dtCategoryAndIcon = null;
			this.m_objExtWithCategory = null;
		}

		/// <summary>
		/// Returns the filled grid. It returns null when the item has no attachments, when
		/// Attachments is null or when any step throws.
		/// </summary>
		internal override object InitViewDetails(object p_objectToView)
		{
			Common common = null;
			SysDataGridView sysDataGridView = null;
			ArrayList attachments = null;
			try
			{
				Type type = p_objectToView.GetType();
				PropertyInfo property = type.GetProperty("Attachments");
				attachments = (ArrayList)property.GetValue(p_objectToView, null);
				if (p_objectToView != null && attachments != null && attachments.Count > 0)
				{
					common = new Common();
					common.LoadFileExtensionsAndTheirCategory(ref this.m_objExtWithCategory);
					sysDataGridView = common.AddColumnsToAttachmentViewTabDataGrid();
					this.insertRows(p_objectToView, ref sysDataGridView);
				}
			}
			catch (Exception ex)
			{
				MainUserControl.LogError("DocumentHexViewPresenter", "InitViewDetails", ex);
			}
			finally
			{
				p_objectToView = null;
			}
			return sysDataGridView;
		}

		/// <summary>
		/// Row i of the grid is written after Rows.Add, so the grid is expected to start empty. A
		/// failing attachment is logged and the loop moves on to the next one.
		/// </summary>
		private SysDataGridView insertRows(object ItemObj, ref SysDataGridView sysDGV)
		{
			string methodName = "insertRows";
			string attachmentName = null;
			string extension = null;
			int attachmentSize = 0;
			string mailSubject = null;
			ArrayList attachments = null;
			byte[] image = null;
			PropertyInfo property;
			try
			{
				Type type = ItemObj.GetType();
				property = type.GetProperty("Attachments");
				attachments = (ArrayList)property.GetValue(ItemObj, null);
				property = type.GetProperty("Subject");
				mailSubject = Convert.ToString(property.GetValue(ItemObj, null));
				Attachment attachment = null;
				if (attachments != null && attachments.Count > 0)
				{
					// The table must exist before loading, because LoadAttachmentCategoryAndIcon
					// adds rows straight into m_dtCategoryAndIcon.
					GetBlankCategoryIconDataTable();
					LoadAttachmentCategoryAndIcon(MessageClass.m_AttachIconPathXML);
					for (int i = 0; i < attachments.Count; i++)
					{
						try
						{
							attachment = (Attachment)attachments[i];
							// A zero size is stored as 1 byte. The size cell below turns bytes into whole KB
							// by integer division, so 500 bytes gives 0 KB and is shown as 1 KB,
							// while 3000 bytes gives 2 KB.
							attachmentSize = ((attachment.FileSize == 0) ? 1 : attachment.FileSize);
							attachmentName = attachment.FileName;
							if (attachment.IsEmbeded)
							{
								// With false, ".eml" is always appended to a non-empty name, so
								// "Report.msg" becomes "Report.msg.eml".
								attachmentName = InitializeFileName(attachmentName, false);
								TORTEZA.SysMessagingItems.Mail mail = null;
								// The runtime type name is compared in lowercase, so only an
								// embedded message of exactly this Mail type supplies a fallback
								// name and size.
								if (attachment.EmbeddedMessage != null && attachment.EmbeddedMessage.GetType().ToString().ToLower().Equals("torteza.sysmessagingitems.mail"))
								{
									mail = (Mail)attachment.EmbeddedMessage;
								}
								if (mail != null)
								{
									if (string.IsNullOrEmpty(attachmentName))
									{
										// An embedded mail with no file name takes its subject,
										// cleaned and given ".eml", as in "Re: Hi" to "Re_
										// Hi.eml".
										attachmentName = mail.Subject;
										attachmentName = InitializeFileName(attachmentName, false);
									}
									attachmentSize = ((mail.Size == 0) ? 1 : mail.Size);
									mail = null;
								}
							}
							extension = GetExtensionForEmbededFile(attachment.IsEmbeded, attachment.Extension);
							// An unknown or empty extension is stored as "other", so the grid's
							// extension column and the icon lookup share one fallback category.
							if (string.IsNullOrEmpty(extension) || !this.m_objExtWithCategory.ContainsKey(extension.ToLower()))
							{
								extension = "other";
							}
							if (this.m_objExtWithCategory.ContainsKey(extension.ToLower()))
							{
								image = GetCategoryIconImage(this.m_objExtWithCategory[extension.ToLower()]);
							}
							sysDGV.Rows.Add();
							sysDGV.Rows[i].Cells[MessageClass.constants.AttachmentsDTCols.SELECT_ALL].Value = false;
							sysDGV.Rows[i].Cells[MessageClass.constants.AttachmentsDTCols.ATTACHMENT_ICON].Value = image;
							sysDGV.Rows[i].Cells[MessageClass.constants.AttachmentsDTCols.ATTACHMENT_NAME].Value = attachmentName;
							sysDGV.Rows[i].Cells[MessageClass.constants.AttachmentsDTCols.MAIL_SUBJECT].Value = mailSubject;
							sysDGV.Rows[i].Cells[MessageClass.constants.AttachmentsDTCols.EXTENSION].Value = extension;
							sysDGV.Rows[i].Cells[MessageClass.constants.AttachmentsDTCols.SOURCE_FILE_NAME].Value = "";
							sysDGV.Rows[i].Cells[MessageClass.constants.AttachmentsDTCols.ATTACHMENT_SIZE].Value = ((attachmentSize / 1024 == 0) ? 1 : (attachmentSize / 1024));
							// Both the owning item's ID object and the whole attachment ID are
							// kept in hidden cells for later lookups such as GetItems.
							sysDGV.Rows[i].Cells[MessageClass.constants.AttachmentsDTCols.Mail_ID_CLASS_OBJECT].Value = attachment.Attachment_ID.m_objItemID;
							sysDGV.Rows[i].Cells[MessageClass.constants.AttachmentsDTCols.ATTACHMENT_ID_CLASS_OBJECT].Value = attachment.Attachment_ID;
							attachment = null;
						}
						catch (Exception ex)
						{
							MainUserControl.LogError("DocumentHexViewPresenter", methodName, ex);
						}
					}
				}
			}
			catch (Exception ex2)
			{
				MainUserControl.LogError("DocumentHexViewPresenter", methodName, ex2);
			}
			return sysDGV;
		}

		/// <summary>
		/// Passes the ID to the m_OnRequestItem delegate inherited from ViewPresenter. It returns
		/// null when that call throws.
		/// </summary>
		internal object GetItems(object p_objAttachID)
		{
			string methodName = "GetItems";
			object result;
			try
			{
				result = this.m_OnRequestItem(p_objAttachID);
			}
			catch (Exception ex)
			{
				MainUserControl.LogError("DocumentHexViewPresenter", methodName, ex);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Looks up the first row whose Category equals the given name and returns that row's icon
		/// file as bytes. Single quotes are doubled so a name like "o'brien" stays a valid filter
		/// literal. It returns null when nothing matches or the file read fails.
		/// </summary>
		internal byte[] GetCategoryIconImage(string Category)
		{
			byte[] result = null;
			try
			{
				DataRow[] array = this.m_dtCategoryAndIcon.Select("Category='" + (Category ?? "").Replace("'", "''") + "'");
				if (array != null && array.Length != 0)
				{
					DataRow dataRow = array[0];
					if (dataRow != null)
					{
						result = File.ReadAllBytes(Convert.ToString(dataRow["IconPath"]));
					}
				}
			}
			catch (Exception ex)
			{
				MainUserControl.LogError("DocumentHexViewPresenter", "GetCategoryIconImage", ex);
			}
			return result;
		}

		/// <summary>
		/// Parses the decrypted XML into category rows. XmlResolver is null, so external resources
		/// named in the XML are not fetched.
		/// </summary>
		internal void LoadAttachmentCategoryAndIcon(string CategoryXmlFilePath)
		{
			FileProtection fileProtection = null;
			XmlDocument xmlDocument = null;
			XmlNodeList elementsByTagName = null;
			try
			{
				if (File.Exists(CategoryXmlFilePath))
				{
					fileProtection = new FileProtection();
					string categoryXml = fileProtection.DecryptXMLFile(CategoryXmlFilePath);
					if (!string.IsNullOrEmpty(categoryXml))
					{
						xmlDocument = new XmlDocument();
						xmlDocument.XmlResolver = null;
						xmlDocument.LoadXml(categoryXml);
						elementsByTagName = xmlDocument.GetElementsByTagName("Category");
						if (elementsByTagName == null || elementsByTagName.Count == 0)
						{
							// This exception and the missing-file exception below are both
							// caught and logged below. The category table then stays empty, and
							// rows get no icon.
							throw new Exception("Tag Category could not be found in Category Xml File");
						}
						foreach (XmlNode xmlNode in elementsByTagName)
						{
							try
							{
								// A Category element with no child nodes adds no row.
								if (xmlNode.HasChildNodes)
								{
									foreach (XmlNode childNode in xmlNode.ChildNodes)
									{
										// A Sub_Category child adds a row from its own attributes.
										// Any other child adds a row from the parent Category's
										// attributes, so a category with three such children adds
										// three identical rows. GetCategoryIconImage reads only
										// the first match, so these repeats do not change the
										// icon.
										if (childNode.Name == MessageClass.Attachment.Sub_Category)
										{
											// Values follow the column order set in
											// GetBlankCategoryIconDataTable: category name in
											// lowercase, icon path under the assembly's Images
											// folder, then a null image index.
											this.m_dtCategoryAndIcon.Rows.Add(new object[]
                                                {
                                                    childNode.Attributes[MessageClass.Attachment.DISPLAY_NAME].Value.ToLower(),
                                                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Images\\" + childNode.Attributes["Icon"].Value,
                                                    null
                                                });
										}
										else
										{
											this.m_dtCategoryAndIcon.Rows.Add(new object[]
                                                {
                                                    xmlNode.Attributes[MessageClass.Attachment.DISPLAY_NAME].Value.ToLower(),
                                                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Images\\" + xmlNode.Attributes["Icon"].Value,
                                                    null
                                                });
										}
									}
								}
							}
							catch (Exception ex)
							{
								// A node missing an attribute is logged here, and the remaining
								// Category nodes still load.
								MainUserControl.LogError("DocumentHexViewPresenter", "LoadAttachmentCategoryAndIcon[foreach]", ex);
							}
						}
					}
				}
				else
				{
					throw new Exception("Attachment category and icon file could not be found at location '" + CategoryXmlFilePath + "'");
				}
			}
			catch (Exception ex2)
			{
				MainUserControl.LogError("DocumentHexViewPresenter", "LoadAttachmentCategoryAndIcon", ex2);
			}
			finally
			{
				fileProtection = null;
				xmlDocument = null;
				elementsByTagName = null;
			}
		}

		/// <summary>
		/// Each call replaces the table, which drops any rows loaded before.
		/// </summary>
		internal void GetBlankCategoryIconDataTable()
		{
			try
			{
				this.m_dtCategoryAndIcon = new DataTable();
				DataColumn dataColumn = new DataColumn();
				dataColumn.DataType = Type.GetType("System.String");
				dataColumn.ColumnName = "Category";
				this.m_dtCategoryAndIcon.Columns.Add(dataColumn);
				dataColumn = new DataColumn();
				dataColumn.DataType = Type.GetType("System.String");
				dataColumn.ColumnName = "IconPath";
				this.m_dtCategoryAndIcon.Columns.Add(dataColumn);
				dataColumn = new DataColumn();
				dataColumn.DataType = Type.GetType("System.String");
				dataColumn.ColumnName = "ImageIndex";
				this.m_dtCategoryAndIcon.Columns.Add(dataColumn);
			}
			catch (Exception ex)
			{
				MainUserControl.LogError("DocumentHexViewPresenter", "GetBlankCategoryIconDataTable", ex);
			}
		}

		/// <summary>
		/// Cleans the name, caps it at 250 characters and trims trailing null characters. With the
		/// check on, an existing extension is replaced: "a.txt" becomes "a.eml". With no extension,
		/// or with the check off, ".eml" is appended. A null or empty name comes back unchanged.
		/// </summary>
		private static string InitializeFileName(string FileName, bool CheckForExtensionInFileName)
		{
			try
			{
				if (!string.IsNullOrEmpty(FileName))
				{
					FileName = DocumentViewPresenter.RemoveInvalidCharsFromFileName(FileName);
					FileName = FileName.TrimEnd(new char[1]);
					string extension;
					if (CheckForExtensionInFileName)
					{
						extension = Path.GetExtension(FileName);
						if (!string.IsNullOrEmpty(extension))
						{
							FileName = Path.GetFileNameWithoutExtension(FileName);
							FileName += ".eml";
						}
					}
					else
					{
						extension = null;
					}
					if (string.IsNullOrEmpty(extension))
					{
						FileName += ".eml";
					}
				}
			}
			catch (Exception ex)
			{
				MainUserControl.LogError("DocumentHexViewPresenter", "InitializeFileName", ex);
			}
			return FileName;
		}

		/// <summary>
		/// Every character that Path.GetInvalidFileNameChars reports is replaced by '_', and the
		/// result is cut to its first 250 characters. A null name makes Replace throw, which is
		/// logged, and null is returned.
		/// </summary>
		public static string RemoveInvalidCharsFromFileName(string filename)
		{
			string result = filename;
			try
			{
				char replacement = '_';
				char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
				for (int i = 0; i < invalidFileNameChars.Length; i++)
				{
					char oldChar = invalidFileNameChars[i];
					filename = filename.Replace(oldChar, replacement);
				}
				result = filename;
				if (filename.Length > 250)
				{
					result = filename.Substring(0, 250);
				}
			}
			catch (Exception ex)
			{
				MainUserControl.LogError("DocumentHexViewPresenter", "RemoveInvalidCharsFromFileName", ex);
			}
			return result;
		}

		/// <summary>
		/// Only an embedded item with an empty extension is given ".eml". Every other extension,
		/// including null on a normal attachment, is returned as passed.
		/// </summary>
		private static string GetExtensionForEmbededFile(bool Embeded, string Extension)
		{
			try
			{
				if (Embeded && string.IsNullOrEmpty(Extension))
				{
					Extension = ".eml";
				}
			}
			catch (Exception ex)
			{
				MainUserControl.LogError("DocumentHexViewPresenter", "GetExtensionForEmbededFile", ex);
			}
			return Extension;
		}
	}
}

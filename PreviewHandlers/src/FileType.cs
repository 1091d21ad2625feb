/*
 * Describes one file type by a description, a search criteria string, the Type used to preview it,
 * and the FileTypeGroup it belongs to. Each property reads or writes its backing field directly.
 */
using System;

namespace PreviewHandlers
{
  public class FileType
  {
    private string _Description;
    private FileTypeGroup _Group;
    private string _SearchCriteria;
    private Type _PreviewType;

    public string Description
    {
      get => _Description;
      set => _Description = value;
    }

    public FileTypeGroup Group
    {
      get => _Group;
      set => _Group = value;
    }

    public string SearchCriteria
    {
      get => _SearchCriteria;
      set => _SearchCriteria = value;
    }

    public Type PreviewType
    {
      get => _PreviewType;
      set => _PreviewType = value;
    }

    public FileType(string parDescription, string parSearchCriteria, Type parPreviewType, FileTypeGroup parGroup)
    {
      _Description = parDescription;
      _SearchCriteria = parSearchCriteria;
      _PreviewType = parPreviewType;
      _Group = parGroup;
    }

    /// <summary>
    /// Leaves every field null, so each property must be set before it is used.
    /// </summary>
    public FileType()
    {
    }
  }
}

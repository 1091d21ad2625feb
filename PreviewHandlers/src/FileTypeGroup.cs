/*
 * Describes a group of file types by a group name, a header name, whether it is shown in Explorer,
 * and its GroupTypes value. Each property reads or writes its field with no checks.
 */
using System.Reflection;
using PreviewHandlers.Enums;

namespace PreviewHandlers
{
  [Obfuscation(Exclude = true, ApplyToMembers = true)]
  public class FileTypeGroup
  {
    private string _GroupName;
    private string _HeaderName;
    private bool _ShowInExplorer;
    private GroupTypes _GroupType;

    public string GroupName
    {
      get => _GroupName;
      set => _GroupName = value;
    }

    public string HeaderName
    {
      get => _HeaderName;
      set => _HeaderName = value;
    }

    public bool ShowInExplorer
    {
      get => _ShowInExplorer;
      set => _ShowInExplorer = value;
    }

    public GroupTypes GroupType
    {
      get => _GroupType;
      set => _GroupType = value;
    }

    /// <summary>
    /// The first parameter has the same name as the GroupName property. Inside this constructor the
    /// name refers to the parameter, so _GroupName gets the caller's value.
    /// </summary>
    public FileTypeGroup(string GroupName, string parHeaderName, bool parShowInExplorer, GroupTypes parGroupType)
    {
      _HeaderName = parHeaderName;
      _ShowInExplorer = parShowInExplorer;
      _GroupType = parGroupType;
      _GroupName = GroupName;
    }

    /// <summary>
    /// Leaves both strings null, ShowInExplorer false and GroupType at the enum's zero value until
    /// they are set.
    /// </summary>
    public FileTypeGroup()
    {
    }
  }
}

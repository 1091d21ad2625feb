/*
 * Holds one action entry: a display name, the Type that carries out the action, whether it is the
 * default, and the GroupTypes it applies to. All four values are plain read-write properties with
 * no checks.
 */
using System;
using System.Collections.Generic;
using PreviewHandlers.Enums;

namespace PreviewHandlers
{
  public class ActionType
  {
    private string _ActionName;
    private Type _Action;
    private bool _IsDefaultAction;
    private List<GroupTypes> _ActionsGroupTypes;

    public string ActionName
    {
      get => _ActionName;
      set => _ActionName = value;
    }

    public Type Action
    {
      get => _Action;
      set => _Action = value;
    }

    public bool IsDefaultAction
    {
      get => _IsDefaultAction;
      set => _IsDefaultAction = value;
    }

    public List<GroupTypes> ActionsGroupTypes
    {
      get => _ActionsGroupTypes;
      set => _ActionsGroupTypes = value;
    }

    public ActionType(string parActionName, Type parAction, bool parIsDefaultAction)
    {
      // The group list starts empty rather than null, so callers can add GroupTypes right after
      // construction. The setter can still replace it, even with null.
      _ActionsGroupTypes = new List<GroupTypes>();
      _ActionName = parActionName;
      _Action = parAction;
      _IsDefaultAction = parIsDefaultAction;
    }
  }
}

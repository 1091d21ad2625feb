namespace GalneVan.Tools.SysButton
{
  using System.Windows.Forms;

  /// <summary>
  /// The is the implementation of Label.
  /// </summary>
  public class SysLabel : Label
  {
    internal bool m_movable ;
    Control m_parent;
    System.Drawing.Point PanelMouseDownLocation;
    /// <summary>
    /// To set or get the boolean value to make it movable.
    /// </summary>
    public bool Movable
    {
      get { return m_movable; }
      set { m_movable = value; }
    }

    /// <summary>
    ///  The default constructor.
    /// </summary>
    public SysLabel()
    {
    }

    /// <summary>
    /// The override method for onmousemove to handle the control manually.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      // base.OnMouseMove is not called, so MouseMove handlers on this label never run.
      if (e.Button == MouseButtons.Left)
      {
        if (m_parent != null)
        {
          if (m_movable == true)
          {
            // e is label-relative and the label moves with the window, so each move shifts the
            // window by the offset from the press point; with press at (10,5) and cursor at
            // (14,5), Left grows by 4.
            m_parent.Left += e.X - PanelMouseDownLocation.X;
            m_parent.Top += e.Y - PanelMouseDownLocation.Y;
          }
        }

      }
    }

    /// <summary>
    /// Walks up Parent links to the top control and caches it; leaves m_parent null if the label
    /// has no parent.
    /// </summary>
    private void getParentForm(Control p_control)
    {
      if (p_control != null)
      {
        if (p_control.Parent == null)
        {
          m_parent = p_control;
        }
        else
        {
          getParentForm(p_control.Parent);
        }
      }
    }

    /// <summary>
    /// The override method for MouseDown to handle the control manually.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      if (m_movable == true)
      {
        // Found only once, on the first movable press.
        if (m_parent == null)
        {
          getParentForm(this.Parent);
        }
        if (e.Button == MouseButtons.Left)
        {
          PanelMouseDownLocation = e.Location;
        } 
      }

    }
   }
}

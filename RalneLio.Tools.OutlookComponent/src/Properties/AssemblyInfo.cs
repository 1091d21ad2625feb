using System.Runtime.CompilerServices;

// The programs set Common.IsDemoVersion at start.
[assembly: InternalsVisibleTo("EMLViewer")]
[assembly: InternalsVisibleTo("MBOXViewerPro")]

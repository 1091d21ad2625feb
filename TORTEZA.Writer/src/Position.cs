namespace TORTEZA.Writer
{
   /// <summary>
   /// Enumeration of positions in the print modal to write the text, this comprises the 3x3 grid
   /// of the printable area.
   /// </summary>
   public enum Position : int
   {
      /// <summary>
      /// Values run 1 to 9 row by row; default 0 names no position.
      /// </summary>
      TOP_LEFT = 1, TOP_MIDDLE, TOP_RIGHT, MIDDLE_LEFT, CENTER, MIDDLE_RIGHT, 
         BOTTOM_LEFT, BOTTOM_MIDDLE, BOTTOM_RIGHT
   }
}

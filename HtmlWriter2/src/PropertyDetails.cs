/*
 * One contact property entry from the XML: name, display label and a visibility flag.
 */
namespace HtmlWriter2
{
   internal class PropertyDetails
    {
       public string Name;
       public string DisplayName;
       public bool ShowInMSG;

       public PropertyDetails()
       {
           Name = null;
           DisplayName = null;
           ShowInMSG = true;
       }
    }
}

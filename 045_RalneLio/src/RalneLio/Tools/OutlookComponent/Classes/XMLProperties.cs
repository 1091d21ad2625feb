using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
namespace RalneLio.Tools.OutlookComponent.Classes
{
    public class XMLProperties
    {
        public string DestinationFileNameWithoutExtension { get; set; }
        public string DestinationFolderPath { get; set; }
        public string ShortFolderPath { get; set; }
        public string TempStorageFolderPath { get; set; }
    }
    class CreateXml
    {
        public void CreateXMLForMailItens(TORTEZA.Writer.CreateParams f_CreateParamObj)
        {
            // The array order fixes the order of entries in the saved list.
            string[] paramsForXml = new string[] { f_CreateParamObj.ShortFolderPath, f_CreateParamObj.DestinationFileNameWithoutExtension, f_CreateParamObj.TempStorageFolderPath, f_CreateParamObj.DestinationFolderPath };
            List<XMLProperties> XmlPropList = new List<XMLProperties>();
            foreach (string paramForXml in paramsForXml)
            {
                // A null path throws here; an empty string yields one empty token.
                string[] attachParam = paramForXml.Split(' ');
                // Only the first space-separated word is kept, and it always lands in this one
                // property.
                XMLProperties objXMLProp = new XMLProperties { DestinationFileNameWithoutExtension = attachParam[0] };
                XmlPropList.Add(objXMLProp);
            }
            // FileMode.Create replaces any existing file, so each call keeps only the latest list.
            using (FileStream writer = new FileStream("X:\\C.xml", FileMode.Create))
            {
                XmlSerializer ser = new XmlSerializer(typeof(List<XMLProperties>));
                ser.Serialize(writer, XmlPropList);
            }
        }
    }
}

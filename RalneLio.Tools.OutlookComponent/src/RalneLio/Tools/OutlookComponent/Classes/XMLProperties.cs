/*
 * Copies four path values from a create-parameters object into an XMLProperties entry, wraps it in
 * a one-item list, and serializes that list with XmlSerializer to an .xml file in the destination
 * folder.
 */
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
        /// <summary>
        /// The output path comes from the destination folder and file name, e.g. folder "C:\Out"
        /// and name "Mail1" give "C:\Out\Mail1.xml".
        /// </summary>
        public void CreateXMLForMailItens(TORTEZA.Writer.CreateParams f_CreateParamObj)
        {
            // One entry holds all the create parameters, each in its own property.
            List<XMLProperties> XmlPropList = new List<XMLProperties>();
            XMLProperties objXMLProp = new XMLProperties
            {
                ShortFolderPath = f_CreateParamObj.ShortFolderPath,
                DestinationFileNameWithoutExtension = f_CreateParamObj.DestinationFileNameWithoutExtension,
                TempStorageFolderPath = f_CreateParamObj.TempStorageFolderPath,
                DestinationFolderPath = f_CreateParamObj.DestinationFolderPath
            };
            XmlPropList.Add(objXMLProp);
            // FileMode.Create replaces any existing file, so each call keeps only the latest list.
            using (FileStream writer = new FileStream(Path.Combine(f_CreateParamObj.DestinationFolderPath, f_CreateParamObj.DestinationFileNameWithoutExtension + ".xml"), FileMode.Create))
            {
                // Serializing List<XMLProperties> makes the root element ArrayOfXMLProperties,
                // with one XMLProperties child per list entry.
                XmlSerializer ser = new XmlSerializer(typeof(List<XMLProperties>));
                ser.Serialize(writer, XmlPropList);
            }
        }
    }
}

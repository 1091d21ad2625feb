/*
 * Adds image details (size in pixels, bit depth, capture date and resolutions) to the file
 * metadata inherited from MetaDataProperties. Clone copies both the inherited fields and these
 * image fields from another instance into this existing object, overwriting its current values
 * rather than returning a new object.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class ImageProperties : MetaDataProperties
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public int BitDepth { get; set; }

        public DateTime DateTaken { get; set; }

        public float HorizontalResolution { get; set; }

        public float VerticalResolution { get; set; }

        public float Resolution { get; set; }

        public override bool Clone(object p_MetaDataProperties)
        {
            try
            {
                // Only an ImageProperties, or a subclass of it, passes this test; any other type
                // and null both go to the throw below.
                if (p_MetaDataProperties is ImageProperties)
                {
                    ImageProperties objImageProperties = p_MetaDataProperties as ImageProperties;
                    Extension = objImageProperties.Extension;
                    FileName = objImageProperties.FileName;
                    IsHidden = objImageProperties.IsHidden;
                    IsReadOnly = objImageProperties.IsReadOnly;
                    LastAccessTimeDate = objImageProperties.LastAccessTimeDate;
                    LastModifiedDate = objImageProperties.LastModifiedDate;
                    // A new dictionary holding the source's entries is built, so later adds or
                    // removes on either object leave the other unchanged; if the source dictionary
                    // is null, this constructor throws.
                    m_ExtraProperty = new System.Collections.Generic.Dictionary<string, string>(objImageProperties.m_ExtraProperty);
                    Size = objImageProperties.Size;
                    Attributes = objImageProperties.Attributes;
                    AttchmentType = objImageProperties.AttchmentType;
                    CreationDate = objImageProperties.CreationDate;
                    Width = objImageProperties.Width;
                    Height = objImageProperties.Height;
                    BitDepth = objImageProperties.BitDepth;
                    DateTaken = objImageProperties.DateTaken;
                    HorizontalResolution = objImageProperties.HorizontalResolution;
                    VerticalResolution = objImageProperties.VerticalResolution;
                    Resolution = objImageProperties.Resolution;
                    FileAttributes = objImageProperties.FileAttributes;
                    Type = objImageProperties.Type;
                    IsArchive = objImageProperties.IsArchive;
                }
                else
                {
                    throw new Exception("metaDataProperties type is not matching.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only after a successful copy, and the result is false even then, so callers
            // can tell success only by the absence of an exception.
            return false;
        }
    }
}

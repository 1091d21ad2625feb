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

        /// <summary>
        /// Copies every base file detail and every image detail from another ImageProperties record
        /// onto this one.
        /// </summary>
        public override bool Clone(object p_MetaDataProperties)
        {
            try
            {
                // A null argument fails this check, so null is rejected the same way as a record
                // of another type.
                if (p_MetaDataProperties is ImageProperties)
                {
                    ImageProperties s = p_MetaDataProperties as ImageProperties;
                    Extension = s.Extension;
                    FileName = s.FileName;
                    IsHidden = s.IsHidden;
                    IsReadOnly = s.IsReadOnly;
                    LastAccessTimeDate = s.LastAccessTimeDate;
                    LastModifiedDate = s.LastModifiedDate;
                    // A new dictionary is built from the source's entries, so adding or removing
                    // extra properties on either record later does not affect the other.
                    m_ExtraProperty = new System.Collections.Generic.Dictionary<string, string>(s.m_ExtraProperty);
                    Size = s.Size;
                    Attributes = s.Attributes;
                    AttchmentType = s.AttchmentType;
                    CreationDate = s.CreationDate;
                    Width = s.Width;
                    Height = s.Height;
                    BitDepth = s.BitDepth;
                    DateTaken = s.DateTaken;
                    HorizontalResolution = s.HorizontalResolution;
                    VerticalResolution = s.VerticalResolution;
                    Resolution = s.Resolution;
                    FileAttributes = s.FileAttributes;
                    Type = s.Type;
                    IsArchive = s.IsArchive;
                }
                else
                {
                    // Any other record kind is refused, and nothing is copied before the refusal.
                    throw new Exception("metaDataProperties type is not matching.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }
    }
}

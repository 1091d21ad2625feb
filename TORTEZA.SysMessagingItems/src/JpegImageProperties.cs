/*
 * Holds a flat record of JPEG image metadata, mostly camera and EXIF-style values kept as plain
 * strings, on top of the file and image details inherited from ImageProperties. Every property
 * declared here is a bare get/set over one private field, with no parsing, validation or change
 * notification, so any string, including null or empty, is stored as given. Clone is the only
 * method: it copies each value from another JpegImageProperties into this one, member by member.
 * That copy covers the inherited file data and a fresh copy of the extra-property dictionary. The
 * class is marked serializable, so its set of private fields is part of any stored form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Serializable lets formatters that honour this attribute, such as BinaryFormatter, write out
    /// the private fields below by name. Renaming, removing or retyping a field changes that shape
    /// and can stop earlier serialized data from loading back into this class.
    /// </summary>
    [Serializable]
    public class JpegImageProperties : ImageProperties
    {
        /// <summary>
        /// Each backing field carries DebuggerBrowsable(Never), so debugger variable windows hide
        /// it and show only the matching public property, and each value appears once rather than
        /// twice. The attribute has no effect at run time outside a debugger.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Title;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Subject;

        /// <summary>
        /// Rating is held as text, not a number. Nothing here checks its range or format, so any
        /// numeric meaning has to be parsed by whoever reads the property, and a null or empty
        /// value passes straight through.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Rating;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ISOSpeedRatings;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_MeteringMode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_BrightnessValue;

        /// <summary>
        /// Tags, Comments and Authors are each one string, not a collection. This class never
        /// splits or joins them, so any separator used to pack several values into one of them is a
        /// convention kept entirely by the code that fills and reads it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Tags;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Comments;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Authors;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Copyright;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ImageID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Compression;

        /// <summary>
        /// ColorRepresentation and ColorSpace further down are separate strings. Nothing here
        /// derives one from the other or keeps them consistent.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ColorRepresentation;

        /// <summary>
        /// SujectArea and m_SubjectArea further down are two independent fields with independent
        /// properties. Writing one never updates the other, and Clone copies each on its own line.
        /// Code that fills only one leaves the other at whatever it held before, which is null on a
        /// new instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SujectArea;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ProgeamNote;

        /// <summary>
        /// Make and Model sit beside CameraMake and CameraModel further down as separate fields.
        /// None of these four setters writes into another, so both pairs have to be read, or
        /// filled, if either naming may be in use.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Make;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Orientation;

        /// <summary>
        /// XResolution, YResolution and ResolutionUnit are strings held apart from the inherited
        /// HorizontalResolution, VerticalResolution and Resolution, which Clone also copies.
        /// Nothing here converts between the two sets or keeps them in step.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_XResolution;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_YResolution;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ResolutionUnit;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Software;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_YCbCrPositioning;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSAltitude;

        /// <summary>
        /// Exposure-style values such as ExposureTime, FNumber and ShutterSpeedValue are kept as
        /// text. A value like "1/125" is stored and returned exactly as "1/125". Turning it into a
        /// number, and handling a null or empty value, is left to whoever reads the property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ExposureTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_FNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ExposureProgram;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Person;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ExifVersion;

        /// <summary>
        /// DateTimeOriginal is a DateTime, while DateTimeDigitized just below is a string, so the
        /// two cannot be compared directly. An unset DateTimeOriginal holds default(DateTime),
        /// which is DateTime.MinValue rather than null, and no separate flag tells an unset value
        /// from a real one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_DateTimeOriginal;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DateTimeDigitized;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ComponentsConfiguration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CompressedBitsPerPixel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ImageDescription;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ShutterSpeedValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ApertureValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ExposureBiasValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_MaxApertureValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_LightSource;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Flash;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_FocalLength;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_MakerNote;

        /// <summary>
        /// The three SubSecTime strings are kept apart from the DateTime values they could refine.
        /// Nothing here merges a fraction of a second into DateTime or DateTimeOriginal, so those
        /// properties carry only what callers assign to them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SubSecTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SubSecTimeOriginal;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SubSecTimeDigitized;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_FlashpixVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ColorSpace;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_PixelXDimension;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_PixelYDimension;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SensingMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_FileSource;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SceneType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CFAPattern;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CustomRendered;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ExposureMode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_WhiteBalance;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DigitalZoomRatio;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_FocalLengthIn35mmFilm;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SceneCaptureType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_UserComment;

        /// <summary>
        /// Like DateTimeOriginal, this defaults to DateTime.MinValue when never assigned. Its
        /// property is itself named DateTime. The field type still resolves to System.DateTime
        /// because C# lets a member share the name of its own type and picks the type where a type
        /// is expected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_DateTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GainControl;

        /// <summary>
        /// JPEGInterchangeFormat and its Length are stored as text, so any offset or byte count
        /// they hold has to be parsed before use. Nothing here checks that they describe a range
        /// inside an image.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_JPEGInterchangeFormat;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_JPEGInterchangeFormatLength;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Contrast;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Saturation;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Sharpness;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SubjectDistanceRange;

        /// <summary>
        /// The GPS values and their Ref companions (latitude, longitude, altitude, speed, image
        /// direction and destination bearing) are stored as separate, unlinked strings. Setting a
        /// value never sets or checks its Ref, so a reader needing both parts must read both
        /// properties. Clone copies them all, GPSAltitude included, although that field is declared
        /// further up.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSVersionID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSLatitudeRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSLatitude;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSLongitudeRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSLongitude;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSAltitudeRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSTimeStamp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSSpeed;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Model;

        /// <summary>
        /// Artist is separate from Authors and Person above. This class does not combine or compare
        /// them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Artist;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSSpeedRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSImgDirectionRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSImgDirection;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSDestBearingRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSDestBearing;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_GPSDateStamp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SubjectArea;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CameraMake;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_CameraModel;

        /// <summary>
        /// FlashUsed is the only bool among these fields and is independent of the Flash string
        /// above. It defaults to false, so an unset value reads the same as an explicit false.
        /// Setting Flash never changes it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_FlashUsed;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Lens;

        /// <summary>
        /// Rotation is kept apart from Orientation, and neither is derived from the other here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Rotation;

        /// <summary>
        /// Title, like every string property below, stores exactly the reference it is given, null
        /// included, with no trimming or length limit, and the getter hands that same reference
        /// back.
        /// </summary>
        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }

        public string Subject
        {
            get
            {
                return m_Subject;
            }
            set
            {
                m_Subject = value;
            }
        }

        public string Rating
        {
            get
            {
                return m_Rating;
            }
            set
            {
                m_Rating = value;
            }
        }

        public string ISOSpeedRatings
        {
            get
            {
                return m_ISOSpeedRatings;
            }
            set
            {
                m_ISOSpeedRatings = value;
            }
        }

        public string MeteringMode
        {
            get
            {
                return m_MeteringMode;
            }
            set
            {
                m_MeteringMode = value;
            }
        }

        public string BrightnessValue
        {
            get
            {
                return m_BrightnessValue;
            }
            set
            {
                m_BrightnessValue = value;
            }
        }

        public string Tags
        {
            get
            {
                return m_Tags;
            }
            set
            {
                m_Tags = value;
            }
        }

        public string Comments
        {
            get
            {
                return m_Comments;
            }
            set
            {
                m_Comments = value;
            }
        }

        public string Authors
        {
            get
            {
                return m_Authors;
            }
            set
            {
                m_Authors = value;
            }
        }

        public string Copyright
        {
            get
            {
                return m_Copyright;
            }
            set
            {
                m_Copyright = value;
            }
        }

        public string ImageID
        {
            get
            {
                return m_ImageID;
            }
            set
            {
                m_ImageID = value;
            }
        }

        public string Compression
        {
            get
            {
                return m_Compression;
            }
            set
            {
                m_Compression = value;
            }
        }

        public string ColorRepresentation
        {
            get
            {
                return m_ColorRepresentation;
            }
            set
            {
                m_ColorRepresentation = value;
            }
        }

        public string SujectArea
        {
            get
            {
                return m_SujectArea;
            }
            set
            {
                m_SujectArea = value;
            }
        }

        public string ProgeamNote
        {
            get
            {
                return m_ProgeamNote;
            }
            set
            {
                m_ProgeamNote = value;
            }
        }

        public string Make
        {
            get
            {
                return m_Make;
            }
            set
            {
                m_Make = value;
            }
        }

        public string Orientation
        {
            get
            {
                return m_Orientation;
            }
            set
            {
                m_Orientation = value;
            }
        }

        public string XResolution
        {
            get
            {
                return m_XResolution;
            }
            set
            {
                m_XResolution = value;
            }
        }

        public string YResolution
        {
            get
            {
                return m_YResolution;
            }
            set
            {
                m_YResolution = value;
            }
        }

        public string ResolutionUnit
        {
            get
            {
                return m_ResolutionUnit;
            }
            set
            {
                m_ResolutionUnit = value;
            }
        }

        public string Software
        {
            get
            {
                return m_Software;
            }
            set
            {
                m_Software = value;
            }
        }

        public string YCbCrPositioning
        {
            get
            {
                return m_YCbCrPositioning;
            }
            set
            {
                m_YCbCrPositioning = value;
            }
        }

        public string GPSAltitude
        {
            get
            {
                return m_GPSAltitude;
            }
            set
            {
                m_GPSAltitude = value;
            }
        }

        public string ExposureTime
        {
            get
            {
                return m_ExposureTime;
            }
            set
            {
                m_ExposureTime = value;
            }
        }

        public string FNumber
        {
            get
            {
                return m_FNumber;
            }
            set
            {
                m_FNumber = value;
            }
        }

        public string ExposureProgram
        {
            get
            {
                return m_ExposureProgram;
            }
            set
            {
                m_ExposureProgram = value;
            }
        }

        public string Person
        {
            get
            {
                return m_Person;
            }
            set
            {
                m_Person = value;
            }
        }

        public string ExifVersion
        {
            get
            {
                return m_ExifVersion;
            }
            set
            {
                m_ExifVersion = value;
            }
        }

        /// <summary>
        /// Assigning a DateTime keeps its Kind as given. No time-zone conversion happens here, so
        /// Local, Utc and Unspecified values are stored and returned unchanged.
        /// </summary>
        public DateTime DateTimeOriginal
        {
            get
            {
                return m_DateTimeOriginal;
            }
            set
            {
                m_DateTimeOriginal = value;
            }
        }

        /// <summary>
        /// Unlike DateTimeOriginal, this accepts any text, so a value in a format that cannot be
        /// parsed as a date is stored without complaint.
        /// </summary>
        public string DateTimeDigitized
        {
            get
            {
                return m_DateTimeDigitized;
            }
            set
            {
                m_DateTimeDigitized = value;
            }
        }

        public string ComponentsConfiguration
        {
            get
            {
                return m_ComponentsConfiguration;
            }
            set
            {
                m_ComponentsConfiguration = value;
            }
        }

        public string CompressedBitsPerPixel
        {
            get
            {
                return m_CompressedBitsPerPixel;
            }
            set
            {
                m_CompressedBitsPerPixel = value;
            }
        }

        public string ImageDescription
        {
            get
            {
                return m_ImageDescription;
            }
            set
            {
                m_ImageDescription = value;
            }
        }

        public string ShutterSpeedValue
        {
            get
            {
                return m_ShutterSpeedValue;
            }
            set
            {
                m_ShutterSpeedValue = value;
            }
        }

        public string ApertureValue
        {
            get
            {
                return m_ApertureValue;
            }
            set
            {
                m_ApertureValue = value;
            }
        }

        public string ExposureBiasValue
        {
            get
            {
                return m_ExposureBiasValue;
            }
            set
            {
                m_ExposureBiasValue = value;
            }
        }

        public string MaxApertureValue
        {
            get
            {
                return m_MaxApertureValue;
            }
            set
            {
                m_MaxApertureValue = value;
            }
        }

        public string LightSource
        {
            get
            {
                return m_LightSource;
            }
            set
            {
                m_LightSource = value;
            }
        }

        public string Flash
        {
            get
            {
                return m_Flash;
            }
            set
            {
                m_Flash = value;
            }
        }

        public string FocalLength
        {
            get
            {
                return m_FocalLength;
            }
            set
            {
                m_FocalLength = value;
            }
        }

        public string MakerNote
        {
            get
            {
                return m_MakerNote;
            }
            set
            {
                m_MakerNote = value;
            }
        }

        public string SubSecTime
        {
            get
            {
                return m_SubSecTime;
            }
            set
            {
                m_SubSecTime = value;
            }
        }

        public string SubSecTimeOriginal
        {
            get
            {
                return m_SubSecTimeOriginal;
            }
            set
            {
                m_SubSecTimeOriginal = value;
            }
        }

        public string SubSecTimeDigitized
        {
            get
            {
                return m_SubSecTimeDigitized;
            }
            set
            {
                m_SubSecTimeDigitized = value;
            }
        }

        public string FlashpixVersion
        {
            get
            {
                return m_FlashpixVersion;
            }
            set
            {
                m_FlashpixVersion = value;
            }
        }

        public string ColorSpace
        {
            get
            {
                return m_ColorSpace;
            }
            set
            {
                m_ColorSpace = value;
            }
        }

        /// <summary>
        /// PixelXDimension and PixelYDimension are strings kept apart from the inherited Width and
        /// Height. Nothing keeps the two sets equal, so a reader should know which set its source
        /// filled.
        /// </summary>
        public string PixelXDimension
        {
            get
            {
                return m_PixelXDimension;
            }
            set
            {
                m_PixelXDimension = value;
            }
        }

        public string PixelYDimension
        {
            get
            {
                return m_PixelYDimension;
            }
            set
            {
                m_PixelYDimension = value;
            }
        }

        public string SensingMethod
        {
            get
            {
                return m_SensingMethod;
            }
            set
            {
                m_SensingMethod = value;
            }
        }

        public string FileSource
        {
            get
            {
                return m_FileSource;
            }
            set
            {
                m_FileSource = value;
            }
        }

        public string SceneType
        {
            get
            {
                return m_SceneType;
            }
            set
            {
                m_SceneType = value;
            }
        }

        public string CFAPattern
        {
            get
            {
                return m_CFAPattern;
            }
            set
            {
                m_CFAPattern = value;
            }
        }

        public string CustomRendered
        {
            get
            {
                return m_CustomRendered;
            }
            set
            {
                m_CustomRendered = value;
            }
        }

        public string ExposureMode
        {
            get
            {
                return m_ExposureMode;
            }
            set
            {
                m_ExposureMode = value;
            }
        }

        public string WhiteBalance
        {
            get
            {
                return m_WhiteBalance;
            }
            set
            {
                m_WhiteBalance = value;
            }
        }

        public string DigitalZoomRatio
        {
            get
            {
                return m_DigitalZoomRatio;
            }
            set
            {
                m_DigitalZoomRatio = value;
            }
        }

        public string FocalLengthIn35mmFilm
        {
            get
            {
                return m_FocalLengthIn35mmFilm;
            }
            set
            {
                m_FocalLengthIn35mmFilm = value;
            }
        }

        public string SceneCaptureType
        {
            get
            {
                return m_SceneCaptureType;
            }
            set
            {
                m_SceneCaptureType = value;
            }
        }

        /// <summary>
        /// UserComment is separate from Comments above; neither property reads or writes the other.
        /// </summary>
        public string UserComment
        {
            get
            {
                return m_UserComment;
            }
            set
            {
                m_UserComment = value;
            }
        }

        public DateTime DateTime
        {
            get
            {
                return m_DateTime;
            }
            set
            {
                m_DateTime = value;
            }
        }

        public string GainControl
        {
            get
            {
                return m_GainControl;
            }
            set
            {
                m_GainControl = value;
            }
        }

        public string JPEGInterchangeFormat
        {
            get
            {
                return m_JPEGInterchangeFormat;
            }
            set
            {
                m_JPEGInterchangeFormat = value;
            }
        }

        public string JPEGInterchangeFormatLength
        {
            get
            {
                return m_JPEGInterchangeFormatLength;
            }
            set
            {
                m_JPEGInterchangeFormatLength = value;
            }
        }

        public string Contrast
        {
            get
            {
                return m_Contrast;
            }
            set
            {
                m_Contrast = value;
            }
        }

        public string Saturation
        {
            get
            {
                return m_Saturation;
            }
            set
            {
                m_Saturation = value;
            }
        }

        public string Sharpness
        {
            get
            {
                return m_Sharpness;
            }
            set
            {
                m_Sharpness = value;
            }
        }

        public string SubjectDistanceRange
        {
            get
            {
                return m_SubjectDistanceRange;
            }
            set
            {
                m_SubjectDistanceRange = value;
            }
        }

        public string GPSVersionID
        {
            get
            {
                return m_GPSVersionID;
            }
            set
            {
                m_GPSVersionID = value;
            }
        }

        public string GPSLatitudeRef
        {
            get
            {
                return m_GPSLatitudeRef;
            }
            set
            {
                m_GPSLatitudeRef = value;
            }
        }

        public string GPSLatitude
        {
            get
            {
                return m_GPSLatitude;
            }
            set
            {
                m_GPSLatitude = value;
            }
        }

        public string GPSLongitudeRef
        {
            get
            {
                return m_GPSLongitudeRef;
            }
            set
            {
                m_GPSLongitudeRef = value;
            }
        }

        public string GPSLongitude
        {
            get
            {
                return m_GPSLongitude;
            }
            set
            {
                m_GPSLongitude = value;
            }
        }

        public string GPSAltitudeRef
        {
            get
            {
                return m_GPSAltitudeRef;
            }
            set
            {
                m_GPSAltitudeRef = value;
            }
        }

        public string GPSTimeStamp
        {
            get
            {
                return m_GPSTimeStamp;
            }
            set
            {
                m_GPSTimeStamp = value;
            }
        }

        public string GPSSpeed
        {
            get
            {
                return m_GPSSpeed;
            }
            set
            {
                m_GPSSpeed = value;
            }
        }

        public string Model
        {
            get
            {
                return m_Model;
            }
            set
            {
                m_Model = value;
            }
        }

        public string Artist
        {
            get
            {
                return m_Artist;
            }
            set
            {
                m_Artist = value;
            }
        }

        public string GPSSpeedRef
        {
            get
            {
                return m_GPSSpeedRef;
            }
            set
            {
                m_GPSSpeedRef = value;
            }
        }

        public string GPSImgDirectionRef
        {
            get
            {
                return m_GPSImgDirectionRef;
            }
            set
            {
                m_GPSImgDirectionRef = value;
            }
        }

        public string GPSImgDirection
        {
            get
            {
                return m_GPSImgDirection;
            }
            set
            {
                m_GPSImgDirection = value;
            }
        }

        public string GPSDestBearingRef
        {
            get
            {
                return m_GPSDestBearingRef;
            }
            set
            {
                m_GPSDestBearingRef = value;
            }
        }

        public string GPSDestBearing
        {
            get
            {
                return m_GPSDestBearing;
            }
            set
            {
                m_GPSDestBearing = value;
            }
        }

        public string GPSDateStamp
        {
            get
            {
                return m_GPSDateStamp;
            }
            set
            {
                m_GPSDateStamp = value;
            }
        }

        public string SubjectArea
        {
            get
            {
                return m_SubjectArea;
            }
            set
            {
                m_SubjectArea = value;
            }
        }

        public string CameraMake
        {
            get
            {
                return m_CameraMake;
            }
            set
            {
                m_CameraMake = value;
            }
        }

        public string CameraModel
        {
            get
            {
                return m_CameraModel;
            }
            set
            {
                m_CameraModel = value;
            }
        }

        public bool FlashUsed
        {
            get
            {
                return m_FlashUsed;
            }
            set
            {
                m_FlashUsed = value;
            }
        }

        public string Lens
        {
            get
            {
                return m_Lens;
            }
            set
            {
                m_Lens = value;
            }
        }

        public string Rotation
        {
            get
            {
                return m_Rotation;
            }
            set
            {
                m_Rotation = value;
            }
        }

        /// <summary>
        /// Copies all metadata from another JpegImageProperties into this instance. It returns
        /// false whenever it completes without error, so success shows as the absence of an
        /// exception, not in the result. The parameter is typed object to match the overridden
        /// signature; null or any other type ends in an exception. Example: Clone(new
        /// JpegImageProperties { Title = "a" }) sets Title to "a" and returns false.
        /// </summary>
        public override bool Clone(object p_MetaDataProperties)
        {
            // If a getter or setter throws partway through the copy, the members already assigned
            // keep their new values. There is no rollback, so this instance can be left holding a
            // mix of old and copied data.
            try
            {
                // The is test accepts this class and any type derived from it, while null and
                // unrelated types fall to the else branch. A derived instance passes, but only
                // members visible at this level are copied, so extra data a subclass adds is not
                // carried over.
                if (p_MetaDataProperties is JpegImageProperties)
                {
                    // The as cast cannot yield null here because the is check has already passed.
                    JpegImageProperties property = p_MetaDataProperties as JpegImageProperties;

                    // The inherited file and image members come first, then the JPEG fields.
                    // Strings are assigned by reference, so both objects end up pointing at the
                    // same string instances. Strings cannot be changed in place, so a later edit
                    // on either object replaces its own reference only.
                    Extension = property.Extension;
                    FileName = property.FileName;
                    IsHidden = property.IsHidden;
                    IsReadOnly = property.IsReadOnly;
                    LastAccessTimeDate = property.LastAccessTimeDate;
                    LastModifiedDate = property.LastModifiedDate;
                    // A new Dictionary is built from the source's pairs only when the source has
                    // an extra-property dictionary. If the source has none, this instance keeps
                    // whatever dictionary it already held, so entries from its earlier state can
                    // remain. The copy is separate: adding or removing keys on one object later
                    // does not affect the other. It uses the default string comparer whatever
                    // comparer the source dictionary was built with.
                    if (property.m_ExtraProperty != null)
                        m_ExtraProperty = new Dictionary<string, string>(property.m_ExtraProperty);
                    Size = property.Size;
                    Attributes = property.Attributes;
                    AttchmentType = property.AttchmentType;
                    CreationDate = property.CreationDate;
                    // Width and Height are inherited members copied here, independently of
                    // PixelXDimension and PixelYDimension further down.
                    Width = property.Width;
                    Height = property.Height;
                    BitDepth = property.BitDepth;
                    // DateTaken comes from the inherited members and is copied separately from
                    // DateTimeOriginal and DateTime further down; nothing links the three.
                    DateTaken = property.DateTaken;
                    HorizontalResolution = property.HorizontalResolution;
                    VerticalResolution = property.VerticalResolution;
                    Resolution = property.Resolution;
                    // From here each JPEG property is copied through its setter. The setters shown
                    // in this class only store the value, and every line targets a distinct
                    // member, so the order of these lines does not change the result. Every field
                    // declared in this class has a matching line. A new field needs its own line
                    // here, or it keeps its previous value after Clone.
                    Subject = property.Subject;
                    Rating = property.Rating;
                    ISOSpeedRatings = property.ISOSpeedRatings;
                    MeteringMode = property.MeteringMode;
                    BrightnessValue = property.BrightnessValue;
                    Tags = property.Tags;
                    Comments = property.Comments;
                    Authors = property.Authors;
                    Copyright = property.Copyright;
                    ImageID = property.ImageID;
                    Compression = property.Compression;
                    ColorRepresentation = property.ColorRepresentation;
                    SujectArea = property.SujectArea;
                    ProgeamNote = property.ProgeamNote;
                    Make = property.Make;
                    Orientation = property.Orientation;
                    XResolution = property.XResolution;
                    YResolution = property.YResolution;
                    ResolutionUnit = property.ResolutionUnit;
                    Software = property.Software;
                    YCbCrPositioning = property.YCbCrPositioning;
                    GPSAltitude = property.GPSAltitude;
                    ExposureTime = property.ExposureTime;
                    FNumber = property.FNumber;
                    ExposureProgram = property.ExposureProgram;
                    Person = property.Person;
                    ExifVersion = property.ExifVersion;
                    // DateTimeOriginal and DateTime are struct values, so each assignment copies
                    // the whole value, Kind included, and later changes to the source cannot reach
                    // this copy.
                    DateTimeOriginal = property.DateTimeOriginal;
                    DateTimeDigitized = property.DateTimeDigitized;
                    ComponentsConfiguration = property.ComponentsConfiguration;
                    CompressedBitsPerPixel = property.CompressedBitsPerPixel;
                    ImageDescription = property.ImageDescription;
                    ShutterSpeedValue = property.ShutterSpeedValue;
                    ApertureValue = property.ApertureValue;
                    ExposureBiasValue = property.ExposureBiasValue;
                    MaxApertureValue = property.MaxApertureValue;
                    LightSource = property.LightSource;
                    Flash = property.Flash;
                    FocalLength = property.FocalLength;
                    MakerNote = property.MakerNote;
                    SubSecTime = property.SubSecTime;
                    SubSecTimeOriginal = property.SubSecTimeOriginal;
                    SubSecTimeDigitized = property.SubSecTimeDigitized;
                    FlashpixVersion = property.FlashpixVersion;
                    ColorSpace = property.ColorSpace;
                    PixelXDimension = property.PixelXDimension;
                    PixelYDimension = property.PixelYDimension;
                    SensingMethod = property.SensingMethod;
                    FileSource = property.FileSource;
                    SceneType = property.SceneType;
                    CFAPattern = property.CFAPattern;
                    CustomRendered = property.CustomRendered;
                    ExposureMode = property.ExposureMode;
                    WhiteBalance = property.WhiteBalance;
                    DigitalZoomRatio = property.DigitalZoomRatio;
                    FocalLengthIn35mmFilm = property.FocalLengthIn35mmFilm;
                    SceneCaptureType = property.SceneCaptureType;
                    UserComment = property.UserComment;
                    DateTime = property.DateTime;
                    GainControl = property.GainControl;
                    JPEGInterchangeFormat = property.JPEGInterchangeFormat;
                    JPEGInterchangeFormatLength = property.JPEGInterchangeFormatLength;
                    Contrast = property.Contrast;
                    Saturation = property.Saturation;
                    Sharpness = property.Sharpness;
                    SubjectDistanceRange = property.SubjectDistanceRange;
                    GPSVersionID = property.GPSVersionID;
                    GPSLatitudeRef = property.GPSLatitudeRef;
                    GPSLatitude = property.GPSLatitude;
                    GPSLongitudeRef = property.GPSLongitudeRef;
                    GPSLongitude = property.GPSLongitude;
                    GPSAltitudeRef = property.GPSAltitudeRef;
                    GPSTimeStamp = property.GPSTimeStamp;
                    GPSSpeed = property.GPSSpeed;
                    Model = property.Model;
                    Artist = property.Artist;
                    GPSSpeedRef = property.GPSSpeedRef;
                    GPSImgDirectionRef = property.GPSImgDirectionRef;
                    GPSImgDirection = property.GPSImgDirection;
                    GPSDestBearingRef = property.GPSDestBearingRef;
                    GPSDestBearing = property.GPSDestBearing;
                    GPSDateStamp = property.GPSDateStamp;
                    SubjectArea = property.SubjectArea;
                    // Title is copied near the end rather than with the other descriptive fields.
                    // Because these setters are independent, its position has no effect on the
                    // outcome.
                    Title = property.Title;
                    CameraMake = property.CameraMake;
                    CameraModel = property.CameraModel;
                    FlashUsed = property.FlashUsed;
                    Lens = property.Lens;
                    Rotation = property.Rotation;
                    // FileAttributes, Type and IsArchive are further inherited members copied
                    // after the JPEG fields. Attributes near the top is a different member from
                    // FileAttributes, and both are copied.
                    FileAttributes = property.FileAttributes;
                    Type = property.Type;
                    IsArchive = property.IsArchive;
                }
                else
                {
                    // A null or mismatched argument raises a plain System.Exception carrying only
                    // this message. No more specific exception type is used, so a caller that
                    // needs to tell this case apart can only match on the message text.
                    throw new Exception("metaDataProperties type is not matching.");
                }
            }
            catch (Exception ex)
            {
                // Every exception, including the type mismatch above and anything thrown by an
                // inherited member, reaches the caller with its type and message unchanged.
                // Because throw ex is used, the recorded stack trace starts from this rethrow.
                throw ex;
            }
            // Reached only after the copy completes, so every normal return from this method
            // yields false.
            return false;
        }
    }
}

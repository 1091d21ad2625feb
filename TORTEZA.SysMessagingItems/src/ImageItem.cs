/*
 * Reads the tag metadata that System.Drawing exposes as PropertyItems and turns each tag into
 * readable text on an image document item. The three GetImageItem overloads take a file path, a
 * byte array or an Image. Each reaches GetImageMetaData, which creates a fresh ImageItem and walks
 * the image's property items. It dispatches each item by storage type to a Set...PropertyValue
 * method, which switches on the tag id and formats the bytes through small lookup or fraction
 * helpers. The work is split across two objects: file-system fields, Size, SizeOnDisk, Type and
 * Created are written on the instance the method was called on, while tag values go on the
 * returned new instance. Every level catches and logs its own exceptions, so failures show up as
 * null fields or a null result rather than thrown errors.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing;
using Logger;
using System.Text;

namespace TORTEZA.SysMessagingItems
{
	///<summary>
	/// Encapsulation of image object.
	/// </summary>
	public class ImageItem : GenericDocumentItem
	{
		// ExceptionLogger Instance.
		private ExceptionLogger m_objLogFile = new ExceptionLogger("");

		#region class variables.

		/// <summary>
		/// Each string field below holds the text for one tag as the setter methods format it. A
		/// field stays null when the image has no matching tag, when the tag arrives with a storage
		/// type whose setter does not list its id, or when its conversion throws. Within this class
		/// they are written on the ImageItem that GetImageMetaData creates, and by Clone.
		/// </summary>
		private string m_FocalPlaneYResolution;
		private string m_ISOSpeedRatings;
		private string m_FocalPlaneXResolution;
		private string m_FocalPlaneResolutionUnit;
		private string m_DateTime;
		private string m_Compression;
		private string m_ExposureProgram;
		private string m_FileSource;
		private string m_Flash;
		private string m_Artist;
		private string m_BitsPerSample;
		private string m_Copyright;
		private string m_CameraMake;
		private string m_CameraModel;
		private string m_Aperture;
		private string m_Brightness;
		private string m_ColorSpace;
		private string m_CompressedBitsPerPixel;
		private string m_ComponentConfiguration;
		private string m_DateTimeDigitized;
		private string m_SubSecTimeDigitized;
		private string m_DateTimeOriginal;
		private string m_SubSecTimeOriginal;
		private string m_SubSecTime;
		private string m_ExposureBiasValue;
		private string m_ExposureTime;
		private string m_FlashEngery;
		private string m_FocalLength;
		private string m_FlashpixVersion;
		private string m_LightSource;
		private string m_MakerNote;
		private string m_MaxApertureValue;
		private string m_MeteringMode;
		private string m_RelatedSoundFile;
		private string m_SceneType;
		private string m_SensingMethod;
		private string m_ShutterSpeedValue;
		private string m_SpectralSensitivity;
		private string m_SubjectDistance;
		private string m_SubjectLocation;
		private string m_UserComment;
		private string m_ExifVersion;
		private string m_ExtraSamples;
		private string m_FillOrder;
		private string m_GPSAltitude;
		private string m_GPSAltitudeRef;
		private string m_GPSDestBearing;
		private string m_GPSDestBearingRef;
		private string m_GPSDestDistance;
		private string m_GPSDestDistanceRef;
		private string m_GPSDestLatitude;
		private string m_GPSDestLatitudeRef;
		private string m_GPSDestLongitude;
		private string m_GPSDestLongitudeRef;
		private string m_GPSDOP;
		private string m_GPSMeasureMode;
		private string m_GPSStatus;
		private string m_GPSTimeStamp;
		private string m_GPSImgDirection;
		private string m_GPSImgDirectionRef;
		private string m_GpsLatitude;
		private string m_GPSLatitudeRef;
		private string m_GPSLongitude;
		private string m_GpsLongitudeRef;
		private string m_GPSMapDatum;
		private string m_GPSSpeed;
		private string m_GPSSpeedRef;
		private string m_GPSTrack;
		private string m_GPSTrackRef;
		private string m_GPSVersion;
		private string m_GrayResponseUnit;
		private string m_GPSDifferential;
		private string m_GPSDateStamp;
		private string m_HalftoneHints;
		private string m_HostComputer;
		private string m_ImageDescription;
		private string m_InkNames;
		private string m_InkSet;
		private string m_JPEGProc;
		private string m_JPEGRestartInterval;
		private string m_NewSubfileType;
		private string m_NumberOfInks;
		private string m_Orientation;
		private string m_PhotometricInterp;
		private string m_PlanarConfig;
		private string m_Predictor;
		private string m_ResolutionUnit;
		private string m_RowsPerStrip;
		private string m_SampleFormat;
		private string m_SamplesPerPixel;
		private string m_SMaxSampleValue;
		private string m_SMinSampleValue;
		private string m_SoftwareUsed;
		private string m_StripBytesCount;
		private string m_StripOffsets;
		private string m_SceneCaptureType;
		private string m_Sharpness;
		private string m_T4Option;
		private string m_T6Option;
		private string m_TargetPrinter;
		private string m_ThreshHolding;
		private string m_TileByteCounts;
		private string m_TileLength;
		private string m_TileOffset;
		private string m_TileWidth;
		private string m_TransferRange;
		private string m_YCbCrPositioning;
		private string m_ComponentsConfiguration;
		private string m_CustomRendered;
		private string m_WhiteBalance;
		private string m_GainControl;
		private string m_Contrast;
		private string m_Saturation;
		private string m_FNumber;
		private string m_Interop;
		/// <summary>
		/// m_IFD, m_Interop and m_GpsIFD hold the 4-byte integer of tags 34665, 40965 and 34853 as
		/// plain decimal text, with no further decoding.
		/// </summary>
		private string m_IFD;
		private string m_PixelXDimension;
		private string m_ExposureIndex;
		private string m_PixelYDimension;
		private string m_GpsIFD;

		/// <summary>
		/// -1 marks a size that no tag supplied. The cell sizes come from 2-byte tags 265 and 264,
		/// the image sizes from 4-byte tags 257 and 256, so callers must treat -1 as unknown rather
		/// than as a measurement.
		/// </summary>
		int m_CellHeight = -1;
		int m_CellWidth = -1;
		int m_ImageHeight = -1;
		int m_ImageWidth = -1;
		#endregion

		#region class properties
		/// <summary>
		/// Every property here has a public getter and an internal setter. Code outside the
		/// assembly can read the formatted text, but only code inside it can assign it, and each
		/// getter returns its field with no conversion.
		/// </summary>
		public string Artist
		{
			get { return m_Artist; }
			internal set { m_Artist = value; }
		}
		/// <summary>
		/// Filled from 2-byte tag 41992 through GetContrast, so it holds a name such as "Soft" or
		/// the code's digits when unmatched.
		/// </summary>
		public string Contrast
		{
			get { return m_Contrast; }
			internal set { m_Contrast = value; }
		}
		public string BitsPerSample
		{
			get { return m_BitsPerSample; }
			internal set { m_BitsPerSample = value; }
		}
		/// <summary>
		/// Stays -1 until SetInt16PropertyValue reads a 2-byte tag 265.
		/// </summary>
		public int CellHeight
		{
			get { return m_CellHeight; }
			internal set { m_CellHeight = value; }
		}
		public int CellWidth
		{
			get { return m_CellWidth; }
			internal set { m_CellWidth = value; }
		}
		public string CustomRendered
		{
			get { return m_CustomRendered; }
			internal set { m_CustomRendered = value; }
		}
		/// <summary>
		/// Filled from 2-byte tag 259 through GetCompression; because the value is read as a signed
		/// short, the code passed to the lookup is the text of that short.
		/// </summary>
		public string Compression
		{
			get { return m_Compression; }
			internal set { m_Compression = value; }
		}
		/// <summary>
		/// Filled from 2-byte tag 41993 through GetSaturation.
		/// </summary>
		public string Saturation
		{
			get { return m_Saturation; }
			internal set { m_Saturation = value; }
		}
		public string FNumber
		{
			get { return m_FNumber; }
			internal set { m_FNumber = value; }
		}
		public string Copyright
		{
			get { return m_Copyright; }
			internal set { m_Copyright = value; }
		}
		/// <summary>
		/// Raw text of ASCII tag 306 with its final terminator byte dropped. The same text is also
		/// copied into the base Created property of the instance that ran the parse.
		/// </summary>
		public string DateTime
		{
			get { return m_DateTime; }
			internal set { m_DateTime = value; }
		}
		public string CameraMake
		{
			get { return m_CameraMake; }
			internal set { m_CameraMake = value; }
		}
		public string CameraModel
		{
			get { return m_CameraModel; }
			internal set { m_CameraModel = value; }
		}
		public string WhiteBalance
		{
			get { return m_WhiteBalance; }
			internal set { m_WhiteBalance = value; }
		}
		public string Aperture
		{
			get { return m_Aperture; }
			internal set { m_Aperture = value; }
		}
		public string Brightness
		{
			get { return m_Brightness; }
			internal set { m_Brightness = value; }
		}
		/// <summary>
		/// Written by two paths: 4-byte tag 50970 through GetColorSpace and 2-byte tag 40961
		/// through GetColorSpaceString. Their tables differ, and whichever tag comes later in
		/// PropertyItems decides the stored text.
		/// </summary>
		public string ColorSpace
		{
			get { return m_ColorSpace; }
			internal set { m_ColorSpace = value; }
		}
		public string CompressedBitsPerPixel
		{
			get { return m_CompressedBitsPerPixel; }
			internal set { m_CompressedBitsPerPixel = value; }
		}
		/// <summary>
		/// Filled from undefined-type tag 37121 by GetComponentsConfiguration, for example
		/// "Y,Cb,Cr,(0)". It stays null when the first byte of that tag is not 1.
		/// </summary>
		public string ComponentsConfiguration
		{
			get { return m_ComponentsConfiguration; }
			internal set { m_ComponentsConfiguration = value; }
		}
		public string DateTimeDigitized
		{
			get { return m_DateTimeDigitized; }
			internal set { m_DateTimeDigitized = value; }
		}
		public string SubSecTimeDigitized
		{
			get { return m_SubSecTimeDigitized; }
			internal set { m_SubSecTimeDigitized = value; }
		}
		public string DateTimeOriginal
		{
			get { return m_DateTimeOriginal; }
			internal set { m_DateTimeOriginal = value; }
		}
		public string SubSecTimeOriginal
		{
			get { return m_SubSecTimeOriginal; }
			internal set { m_SubSecTimeOriginal = value; }
		}
		public string SubSecTime
		{
			get { return m_SubSecTime; }
			internal set { m_SubSecTime = value; }
		}
		/// <summary>
		/// Holds the signed fraction as "numerator / denominator" text, not a computed number.
		/// </summary>
		public string ExposureBiasValue
		{
			get { return m_ExposureBiasValue; }
			internal set { m_ExposureBiasValue = value; }
		}
		public string ExposureIndex
		{
			get { return m_ExposureIndex; }
			internal set { m_ExposureIndex = value; }
		}
		public string ExposureProgram
		{
			get { return m_ExposureProgram; }
			internal set { m_ExposureProgram = value; }
		}
		public string ExposureTime
		{
			get { return m_ExposureTime; }
			internal set { m_ExposureTime = value; }
		}
		public string FileSource
		{
			get { return m_FileSource; }
			internal set { m_FileSource = value; }
		}
		public string GainControl
		{
			get { return m_GainControl; }
			internal set { m_GainControl = value; }
		}
		/// <summary>
		/// Backed by m_Flash and set from 2-byte tag 37385 to the text GetFlashStatus chooses, or
		/// to the decimal code when no case matches.
		/// </summary>
		public string FlashStatus
		{
			get { return m_Flash; }
			internal set { m_Flash = value; }
		}
		/// <summary>
		/// Backed by m_FlashEngery and set from rational tag 0xA20B as the quotient text from
		/// GetBeamCandlePowerSeconds.
		/// </summary>
		public string FlashEnergy
		{
			get { return m_FlashEngery; }
			internal set { m_FlashEngery = value; }
		}
		public string FocalLength
		{
			get { return m_FocalLength; }
			internal set { m_FocalLength = value; }
		}
		public string FocalPlaneResolutionUnit
		{
			get { return m_FocalPlaneResolutionUnit; }
			internal set { m_FocalPlaneResolutionUnit = value; }
		}
		public string FocalPlaneXResolution
		{
			get { return m_FocalPlaneXResolution; }
			internal set { m_FocalPlaneXResolution = value; }
		}
		public string FocalPlaneYResolution
		{
			get { return m_FocalPlaneYResolution; }
			internal set { m_FocalPlaneYResolution = value; }
		}
		public string FlashpixVersion
		{
			get { return m_FlashpixVersion; }
			internal set { m_FlashpixVersion = value; }
		}
		public string IFD
		{
			get { return m_IFD; }
			internal set { m_IFD = value; }
		}
		public string Interop
		{
			get { return m_Interop; }
			internal set { m_Interop = value; }
		}
		/// <summary>
		/// Only the first 2-byte entry of tag 34855 is kept, as decimal text.
		/// </summary>
		public string ISOSpeedRatings
		{
			get { return m_ISOSpeedRatings; }
			internal set { m_ISOSpeedRatings = value; }
		}
		public string LightSource
		{
			get { return m_LightSource; }
			internal set { m_LightSource = value; }
		}
		/// <summary>
		/// Holds only a length marker such as "EXIF UNDEFINED (1000)"; the maker note bytes
		/// themselves are not kept.
		/// </summary>
		public string MakerNote
		{
			get { return m_MakerNote; }
			internal set { m_MakerNote = value; }
		}
		public string MaxApertureValue
		{
			get { return m_MaxApertureValue; }
			internal set { m_MaxApertureValue = value; }
		}
		public string MeteringMode
		{
			get { return m_MeteringMode; }
			internal set { m_MeteringMode = value; }
		}
		/// <summary>
		/// Decimal text of 4-byte tag 40962. A 2-byte tag with this id goes to
		/// SetInt16PropertyValue, which has no case for it, so the property stays null in that
		/// case.
		/// </summary>
		public string PixelXDimension
		{
			get { return m_PixelXDimension; }
			internal set { m_PixelXDimension = value; }
		}
		public string PixelYDimension
		{
			get { return m_PixelYDimension; }
			internal set { m_PixelYDimension = value; }
		}
		public string RelatedSoundFile
		{
			get { return m_RelatedSoundFile; }
			internal set { m_RelatedSoundFile = value; }
		}
		public string SceneType
		{
			get { return m_SceneType; }
			internal set { m_SceneType = value; }
		}
		public string SensingMethod
		{
			get { return m_SensingMethod; }
			internal set { m_SensingMethod = value; }
		}
		public string ShutterSpeedValue
		{
			get { return m_ShutterSpeedValue; }
			internal set { m_ShutterSpeedValue = value; }
		}
		public string SpectralSensitivity
		{
			get { return m_SpectralSensitivity; }
			internal set { m_SpectralSensitivity = value; }
		}
		/// <summary>
		/// Written by two paths: rational tag 0x9206 gives quotient text, and 2-byte tag 41996
		/// gives a range name such as "Macro". Whichever tag appears later in PropertyItems decides
		/// the value.
		/// </summary>
		public string SubjectDistance
		{
			get { return m_SubjectDistance; }
			internal set { m_SubjectDistance = value; }
		}
		public string SubjectLocation
		{
			get { return m_SubjectLocation; }
			internal set { m_SubjectLocation = value; }
		}
		/// <summary>
		/// Tag 37510 decoded whole with Encoding.Default, so any leading or trailing bytes in the
		/// tag become part of the text.
		/// </summary>
		public string UserComment
		{
			get { return m_UserComment; }
			internal set { m_UserComment = value; }
		}
		public string ExifVersion
		{
			get { return m_ExifVersion; }
			internal set { m_ExifVersion = value; }
		}
		public string ExtraSamples
		{
			get { return m_ExtraSamples; }
			internal set { m_ExtraSamples = value; }
		}
		public string FillOrder
		{
			get { return m_FillOrder; }
			internal set { m_FillOrder = value; }
		}
		/// <summary>
		/// Holds "numerator / denominator" without division. Above or below sea level is kept
		/// separately in GPSAltitudeRef from byte tag 5, and no sign is applied.
		/// </summary>
		public string GPSAltitude
		{
			get { return m_GPSAltitude; }
			internal set { m_GPSAltitude = value; }
		}
		public string GPSAltitudeRef
		{
			get { return m_GPSAltitudeRef; }
			internal set { m_GPSAltitudeRef = value; }
		}
		public string GPSDestBearing
		{
			get { return m_GPSDestBearing; }
			internal set { m_GPSDestBearing = value; }
		}
		public string GPSDestBearingRef
		{
			get { return m_GPSDestBearingRef; }
			internal set { m_GPSDestBearingRef = value; }
		}
		public string GPSDestDistance
		{
			get { return m_GPSDestDistance; }
			internal set { m_GPSDestDistance = value; }
		}
		public string GPSDestDistanceRef
		{
			get { return m_GPSDestDistanceRef; }
			internal set { m_GPSDestDistanceRef = value; }
		}
		public string GPSDestLatitude
		{
			get { return m_GPSDestLatitude; }
			internal set { m_GPSDestLatitude = value; }
		}
		public string GPSDestLatitudeRef
		{
			get { return m_GPSDestLatitudeRef; }
			internal set { m_GPSDestLatitudeRef = value; }
		}
		public string GPSDestLongitude
		{
			get { return m_GPSDestLongitude; }
			internal set { m_GPSDestLongitude = value; }
		}
		public string GPSDestLongitudeRef
		{
			get { return m_GPSDestLongitudeRef; }
			internal set { m_GPSDestLongitudeRef = value; }
		}
		public string GPSDOP
		{
			get { return m_GPSDOP; }
			internal set { m_GPSDOP = value; }
		}
		public string GPSMeasureMode
		{
			get { return m_GPSMeasureMode; }
			internal set { m_GPSMeasureMode = value; }
		}
		public string GPSStatus
		{
			get { return m_GPSStatus; }
			internal set { m_GPSStatus = value; }
		}
		public string GPSTimeStamp
		{
			get { return m_GPSTimeStamp; }
			internal set { m_GPSTimeStamp = value; }
		}
		public string GpsIFD
		{
			get { return m_GpsIFD; }
			internal set { m_GpsIFD = value; }
		}
		public string GPSImgDirection
		{
			get { return m_GPSImgDirection; }
			internal set { m_GPSImgDirection = value; }
		}
		public string GPSImgDirectionRef
		{
			get { return m_GPSImgDirectionRef; }
			internal set { m_GPSImgDirectionRef = value; }
		}
		/// <summary>
		/// Degree, minute and second text from rational tag 0x0002. North or south stays in
		/// GPSLatitudeRef and is not applied as a sign.
		/// </summary>
		public string GpsLatitude
		{
			get { return m_GpsLatitude; }
			internal set { m_GpsLatitude = value; }
		}
		public string GPSLatitudeRef
		{
			get { return m_GPSLatitudeRef; }
			internal set { m_GPSLatitudeRef = value; }
		}
		public string GPSLongitude
		{
			get { return m_GPSLongitude; }
			internal set { m_GPSLongitude = value; }
		}
		public string GpsLongitudeRef
		{
			get { return m_GpsLongitudeRef; }
			internal set { m_GpsLongitudeRef = value; }
		}
		public string GPSMapDatum
		{
			get { return m_GPSMapDatum; }
			internal set { m_GPSMapDatum = value; }
		}
		public string GPSSpeed
		{
			get { return m_GPSSpeed; }
			internal set { m_GPSSpeed = value; }
		}
		public string GPSSpeedRef
		{
			get { return m_GPSSpeedRef; }
			internal set { m_GPSSpeedRef = value; }
		}
		public string GPSTrack
		{
			get { return m_GPSTrack; }
			internal set { m_GPSTrack = value; }
		}
		public string GPSTrackRef
		{
			get { return m_GPSTrackRef; }
			internal set { m_GPSTrackRef = value; }
		}
		/// <summary>
		/// Built by GetGPSVersion as four hex parts in brackets, such as "(2, 2, 0, 0)".
		/// </summary>
		public string GPSVersion
		{
			get { return m_GPSVersion; }
			internal set { m_GPSVersion = value; }
		}
		public string GrayResponseUnit
		{
			get { return m_GrayResponseUnit; }
			internal set { m_GrayResponseUnit = value; }
		}
		public string GPSDifferential
		{
			get { return m_GPSDifferential; }
			internal set { m_GPSDifferential = value; }
		}
		public string GPSDateStamp
		{
			get { return m_GPSDateStamp; }
			internal set { m_GPSDateStamp = value; }
		}
		public string HalftoneHints
		{
			get { return m_HalftoneHints; }
			internal set { m_HalftoneHints = value; }
		}
		public string HostComputer
		{
			get { return m_HostComputer; }
			internal set { m_HostComputer = value; }
		}
		public string ImageDescription
		{
			get { return m_ImageDescription; }
			internal set { m_ImageDescription = value; }
		}
		/// <summary>
		/// Set from 4-byte tag 257 through Convert.ToInt16. A height above 32767 throws inside
		/// SetSlongInt32PropertyValue, is logged, and leaves -1 in place.
		/// </summary>
		public int ImageHeight
		{
			get { return m_ImageHeight; }
			internal set { m_ImageHeight = value; }
		}
		public int ImageWidth
		{
			get { return m_ImageWidth; }
			internal set { m_ImageWidth = value; }
		}
		public string InkNames
		{
			get { return m_InkNames; }
			internal set { m_InkNames = value; }
		}
		public string Inkset
		{
			get{ return m_InkSet; }
			internal set { m_InkSet = value; }
		}
		public string JPEGProc
		{
			get { return m_JPEGProc; }
			internal set { m_JPEGProc = value; }
		}
		public string JPEGRestartInterval
		{
			get { return m_JPEGRestartInterval; }
			internal set { m_JPEGRestartInterval = value; }
		}
		public string NewSubfileType
		{
			get { return m_NewSubfileType; }
			internal set { m_NewSubfileType = value; }
		}
		public string NumberOfInks
		{
			get { return m_NumberOfInks; }
			internal set { m_NumberOfInks = value; }
		}
		/// <summary>
		/// Filled from 2-byte tag 274 through GetOrientation, which turns codes 1 to 8 into names
		/// and echoes anything else.
		/// </summary>
		public string Orientation
		{
			get { return m_Orientation; }
			internal set { m_Orientation = value; }
		}
		public string PhotometricInterp
		{
			get { return m_PhotometricInterp; }
			internal set { m_PhotometricInterp = value; }
		}
		public string PlanarConfig
		{
			get { return m_PlanarConfig; }
			internal set { m_PlanarConfig = value; }
		}
		public string Predictor
		{
			get { return m_Predictor; }
			internal set { m_Predictor = value; }
		}
		public string ResolutionUnit
		{
			get { return m_ResolutionUnit; }
			internal set { m_ResolutionUnit = value; }
		}
		public string RowsPerStrip
		{
			get { return m_RowsPerStrip; }
			internal set { m_RowsPerStrip = value; }
		}
		public string SampleFormat
		{
			get { return m_SampleFormat; }
			internal set { m_SampleFormat = value; }
		}
		public string SamplesPerPixel
		{
			get { return m_SamplesPerPixel; }
			internal set { m_SamplesPerPixel = value; }
		}
		public string SMaxSampleValue
		{
			get { return m_SMaxSampleValue; }
			internal set { m_SMaxSampleValue = value; }
		}
		public string SMinSampleValue
		{
			get { return m_SMinSampleValue; }
			internal set { m_SMinSampleValue = value; }
		}
		public string SoftwareUsed
		{
			get { return m_SoftwareUsed; }
			internal set { m_SoftwareUsed = value; }
		}
		public string StripBytesCount
		{
			get { return m_StripBytesCount; }
			internal set { m_StripBytesCount = value; }
		}
		public string StripOffsets
		{
			get { return m_StripOffsets; }
			internal set { m_StripOffsets = value; }
		}
		public string SceneCaptureType
		{
			get { return m_SceneCaptureType; }
			internal set { m_SceneCaptureType = value; }
		}
		public string Sharpness
		{
			get { return m_Sharpness; }
			internal set { m_Sharpness = value; }
		}
		public string T4Option
		{
			get { return m_T4Option; }
			internal set { m_T4Option = value; }
		}
		public string T6Option
		{
			get { return m_T6Option; }
			internal set { m_T6Option = value; }
		}
		public string TargetPrinter
		{
			get { return m_TargetPrinter; }
			internal set { m_TargetPrinter = value; }
		}
		public string ThreshHolding
		{
			get { return m_ThreshHolding; }
			internal set { m_ThreshHolding = value; }
		}
		public string TileByteCounts
		{
			get { return m_TileByteCounts; }
			internal set { m_TileByteCounts = value; }
		}
		public string TileLength
		{
			get { return m_TileLength; }
			internal set { m_TileLength = value; }
		}
		public string TileOffset
		{
			get { return m_TileOffset; }
			internal set { m_TileOffset = value; }
		}
		public string TileWidth
		{
			get { return m_TileWidth; }
			internal set { m_TileWidth = value; }
		}
		public string TransferRange
		{
			get { return m_TransferRange; }
			internal set { m_TransferRange = value; }
		}
		public string YCbCrPositioning
		{
			get { return m_YCbCrPositioning; }
			internal set { m_YCbCrPositioning = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Copies each metadata field from source onto this instance and returns true. A null
		/// source casts to null and gives false. An object of another type makes the cast throw
		/// InvalidCastException, which is logged and also gives false. Strings are shared by
		/// reference, which cannot leak changes because .NET strings are immutable. Fields of the
		/// base GenericDocumentItem, such as Size or Name, are not assigned here.
		/// </summary>
		public override bool Clone(object source)
		{
			try
			{
				ImageItem objSource = (ImageItem)source;

				if (objSource == null)
					return false;

				m_DateTime = objSource.DateTime;
				m_FocalPlaneResolutionUnit = objSource.FocalPlaneResolutionUnit;
				m_ISOSpeedRatings = objSource.ISOSpeedRatings;
				m_FocalPlaneXResolution = objSource.FocalPlaneXResolution;
				m_FocalPlaneYResolution = objSource.FocalPlaneYResolution;
				m_Compression = objSource.Compression;
				m_ExposureProgram = objSource.ExposureProgram;
				m_FileSource = objSource.FileSource;
				m_Flash = objSource.FileSource;
				m_Artist = objSource.Artist;
				m_BitsPerSample = objSource.BitsPerSample;
				m_Copyright = objSource.Copyright;
				m_CameraMake = objSource.CameraMake;
				m_CameraModel = objSource.CameraModel;
				m_Aperture = objSource.Aperture;
				m_Brightness = objSource.Brightness;
				m_ColorSpace = objSource.ColorSpace;
				m_CompressedBitsPerPixel = objSource.CompressedBitsPerPixel;
				m_ComponentConfiguration = objSource.ComponentsConfiguration;
				m_DateTimeDigitized = objSource.DateTimeDigitized;
				m_SubSecTimeDigitized = objSource.SubSecTimeDigitized;
				m_DateTimeOriginal = objSource.DateTimeOriginal;
				m_SubSecTimeOriginal = objSource.SubSecTimeOriginal;
				m_SubSecTime = objSource.SubSecTime;
				m_ExposureBiasValue = objSource.ExposureBiasValue;
				m_ExposureTime = objSource.ExposureTime;
				m_FlashEngery = objSource.FlashEnergy;
				m_FocalLength = objSource.FocalLength;
				m_FlashpixVersion = objSource.FlashpixVersion;
				m_LightSource = objSource.LightSource;
				m_MakerNote = objSource.MakerNote;
				m_MaxApertureValue = objSource.MaxApertureValue;
				m_MeteringMode = objSource.MeteringMode;
				m_RelatedSoundFile = objSource.RelatedSoundFile;
				m_SceneType = objSource.SceneType;
				m_SensingMethod = objSource.SensingMethod;
				m_ShutterSpeedValue = objSource.ShutterSpeedValue;
				m_SpectralSensitivity = objSource.SpectralSensitivity;
				m_SubjectDistance = objSource.SubjectDistance;
				m_SubjectLocation = objSource.SubjectLocation;
				m_UserComment = objSource.UserComment;
				m_ExifVersion = objSource.ExifVersion;
				m_ExtraSamples = objSource.ExtraSamples;
				m_FillOrder = objSource.FillOrder;
				m_GPSAltitude = objSource.GPSAltitude;
				m_GPSAltitudeRef = objSource.GPSAltitudeRef;
				m_GPSDestBearing = objSource.GPSDestBearing;
				m_GPSDestBearingRef = objSource.GPSDestBearingRef;
				m_GPSDestDistance = objSource.GPSDestDistance;
				m_GPSDestDistanceRef = objSource.GPSDestDistanceRef;
				m_GPSDestLatitude = objSource.GPSDestLatitude;
				m_GPSDestLatitudeRef = objSource.GPSDestLatitudeRef;
				m_GPSDestLongitude = objSource.GPSDestLongitude;
				m_GPSDestLongitudeRef = objSource.GPSDestLongitudeRef;
				m_GPSDOP = objSource.GPSDOP;
				m_GPSMeasureMode = objSource.GPSMeasureMode;
				m_GPSStatus = objSource.GPSStatus;
				m_GPSTimeStamp = objSource.GPSTimeStamp;
				m_GPSImgDirection = objSource.GPSImgDirection;
				m_GPSImgDirectionRef = objSource.GPSImgDirectionRef;
				m_GpsLatitude = objSource.GpsLatitude;
				m_GPSLatitudeRef = objSource.GPSLatitudeRef;
				m_GPSLongitude = objSource.GPSLongitude;
				m_GpsLongitudeRef = objSource.GpsLongitudeRef;
				m_GPSMapDatum = objSource.GPSMapDatum;
				m_GPSSpeed = objSource.GPSSpeed;
				m_GPSSpeedRef = objSource.GPSSpeedRef;
				m_GPSTrack = objSource.GPSTrack;
				m_GPSTrackRef = objSource.GPSTrackRef;
				m_GPSVersion = objSource.GPSVersion;
				m_GrayResponseUnit = objSource.GrayResponseUnit;
				m_GPSDifferential = objSource.GPSDifferential;
				m_GPSDateStamp = objSource.GPSDateStamp;
				m_HalftoneHints = objSource.HalftoneHints;
				m_HostComputer = objSource.HostComputer;
				m_ImageDescription = objSource.ImageDescription;
				m_InkNames = objSource.InkNames;
				m_InkSet = objSource.Inkset;
				m_JPEGProc = objSource.JPEGProc;
				m_JPEGRestartInterval = objSource.JPEGRestartInterval;
				m_NewSubfileType = objSource.NewSubfileType;
				m_NumberOfInks = objSource.NumberOfInks;
				m_Orientation = objSource.Orientation;
				m_PhotometricInterp = objSource.PhotometricInterp;
				m_PlanarConfig = objSource.PlanarConfig;
				m_Predictor = objSource.Predictor;
				m_ResolutionUnit = objSource.ResolutionUnit;
				m_RowsPerStrip = objSource.RowsPerStrip;
				m_SampleFormat = objSource.SampleFormat;
				m_SamplesPerPixel = objSource.SamplesPerPixel;
				m_SMaxSampleValue = objSource.SMaxSampleValue;
				m_SMinSampleValue = objSource.SMinSampleValue;
				m_SoftwareUsed = objSource.SoftwareUsed;
				m_StripBytesCount = objSource.StripBytesCount;
				m_StripOffsets = objSource.StripOffsets;
				m_SceneCaptureType = objSource.SceneCaptureType;
				m_Sharpness = objSource.Sharpness;
				m_T4Option = objSource.T4Option;
				m_T6Option = objSource.T6Option;
				m_TargetPrinter = objSource.TargetPrinter;
				m_ThreshHolding = objSource.ThreshHolding;
				m_TileByteCounts = objSource.TileByteCounts;
				m_TileLength = objSource.TileLength;
				m_TileOffset = objSource.TileOffset;
				m_TileWidth = objSource.TileWidth;
				m_TransferRange = objSource.TransferRange;
				m_YCbCrPositioning = objSource.YCbCrPositioning;
				m_ComponentsConfiguration = objSource.ComponentsConfiguration;
				// The dimension fields carry over -1 from a source that never read those tags, so
				// -1 keeps meaning unknown after a clone.
				m_CellHeight = objSource.CellHeight;
				m_CellWidth = objSource.CellWidth;
				m_ExposureIndex = objSource.ExposureIndex;
				m_ImageHeight = objSource.ImageHeight;
				m_ImageWidth = objSource.ImageWidth;
				m_IFD = objSource.IFD;
				m_Interop = objSource.Interop;
				m_PixelXDimension=objSource.PixelXDimension;
				m_PixelYDimension=objSource.PixelYDimension;
				m_GpsIFD=objSource.GpsIFD;
				m_CustomRendered=objSource.CustomRendered;
				m_WhiteBalance=objSource.WhiteBalance;
				m_GainControl=objSource.GainControl;
				// objSource.m_Flash can be read here because C# grants private access per type,
				// not per instance. This is the last write to m_Flash in the method, so it is what
				// the clone ends up holding.
				m_Flash = objSource.m_Flash;
				m_Contrast = objSource.m_Contrast;
				m_Saturation = objSource.Saturation;
				m_FNumber = objSource.FNumber;
				return true;
			}
			catch (Exception ex)
			{
				// The caller only sees false. Any field assigned before the exception keeps its
				// new value, because nothing here rolls the copy back.
				m_objLogFile.LogError("ImageItem", "Clone", ex);
				return false;
			}
		}

		/// <summary>
		/// This method is to convert image file to image document.
		/// </summary>
		/// <param name="ImageFilePath">Image file location.</param>
		/// <returns></returns>
		public ImageItem GetImageItem(string ImageFilePath)
		{
			// Returns null without logging for a null or empty path. Returns null after logging
			// when loading the Bitmap throws, as it does for a missing or unreadable file. On
			// success the returned item is a new ImageItem carrying the tag values, while the file
			// name, folder, dates, size and type are written on this instance. Callers that need
			// both must keep both objects.
			ImageItem ImageDocument = null;
			Image Img = null;
			try
			{
				if (!string.IsNullOrEmpty(ImageFilePath))
				{
					// The Bitmap keeps the file open until it is disposed. The finally block
					// disposes it on every path once it has been created.
					Img = new Bitmap(ImageFilePath);

					// File properties are set first so that this.Size already holds the file
					// length when GetImageMetaData checks it. That way the image is not re-encoded
					// just to measure it.
					SetFileProperties(ImageFilePath);

					ImageDocument = GetImageMetaData(Img);
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetImageItem", ex);
			}
			finally
			{
				if (Img != null)
				{
					Img.Dispose();
				}
				// Nulling the local and the parameter only clears this method's own references;
				// the Dispose call above is what releases the file.
				Img = null;
				ImageFilePath = null;
			}

			return ImageDocument;
		}

		/// <summary>
		/// Gets the image file system properties.
		/// </summary>
		/// <param name="ImageFilePath">Image file</param>
		private void SetFileProperties(string ImageFilePath)
		{
			// Fills this instance's base-class file fields from FileInfo and from the path text,
			// split at the last backslash. "C:\pics\a.jpg" gives Name "a.jpg" and FolderPath
			// "C:\pics". A path with no backslash makes Name the whole path, then Substring(0, -1)
			// throws ArgumentOutOfRangeException. That exception is logged, leaving FolderPath,
			// Size and SizeOnDisk unset while LastOpened, Modified and Name already hold values.
			// Forward slashes are not treated as separators.
			FileInfo objFileInfo = null;
			try
			{
				if (!string.IsNullOrEmpty(ImageFilePath))
				{
					objFileInfo = new FileInfo(ImageFilePath);

					// DateTime.ToString() formats with the thread's current culture, so the stored
					// text depends on the machine's regional settings.
					LastOpened = objFileInfo.LastAccessTime.ToString();
					Modified = objFileInfo.LastWriteTime.ToString();
                    Name = ImageFilePath.Substring(ImageFilePath.LastIndexOf('\\') + 1);
                    FolderPath = ImageFilePath.Substring(0, ImageFilePath.LastIndexOf('\\'));
					Size = objFileInfo.Length;
					// SizeOnDisk is set to the same byte length, with no rounding to the file
					// system's allocation size.
					SizeOnDisk = Size;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "SetFileProperties", ex);
			}
			finally
			{
				objFileInfo = null;
				ImageFilePath = null;
			}
		}

		/// <summary>
		/// This method is to convert image byte array to engine supported one.
		/// </summary>
		/// <param name="ImageContents">Image Byte array.</param>
		/// <returns></returns>
		public ImageItem GetImageItem(byte[] ImageContents)
		{
			// Decodes the bytes with byteArrayToImage and parses their tags. A null or empty
			// array, or bytes that do not decode, are logged with a message and give null.
			// SetFileProperties is not called on this path, so this instance's name, folder and
			// dates stay as they were. Size is filled by GetImageMetaData only while it is still 0
			// or less.
			ImageItem ImageDocument = null;
			Image Img = null;
			try
			{
				if (ImageContents != null && ImageContents.Length > 0)
				{
					//To convert to image object.
					Img = byteArrayToImage(ImageContents);
					// byteArrayToImage returns null instead of throwing when decoding fails, so
					// this check is the only failure signal on this path.
					if ( Img != null)
					{
						ImageDocument = GetImageMetaData(Img);						
					}
					else
					{
						m_objLogFile.LogError("ImageItem", "GetImageItem", "Imgage object is null.");
					}
				}
				else
				{
					m_objLogFile.LogError("ImageItem", "GetImageItem", "Imgage content is null.");
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetImageItem", ex);
			}
			finally
			{
				ImageContents = null;
				Img = null;
			}

			return ImageDocument;
		}

		public ImageItem GetImageItem(Image Image)
		{
			// Parses an Image the caller already owns. This method does not dispose it, so its
			// lifetime stays with the caller. A null Image is logged and gives null, and as with
			// the other overloads the tag values come back on a new ImageItem.
			ImageItem ImageDocument = null;
			try
			{
				if (Image != null)
				{
					ImageDocument = GetImageMetaData(Image);
				}
				else
				{
					m_objLogFile.LogError("ImageItem", "GetImageItem", "Imgage object is null.");
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetImageItem", ex);
			}
			finally
			{
				Image = null;
			}

			return ImageDocument;
		}

		/// <summary>
		/// This method is used to get the image item.
		/// </summary>
		/// <param name="img">Image object.</param>
		/// <returns>Image item object</returns>
		private ImageItem GetImageMetaData(Image img)
		{
			// Each call creates a fresh ImageItem for the tag values, so a parse never merges with
			// earlier results. The only fields of this instance it touches are Size, SizeOnDisk
			// and Type, plus Created through the ASCII setter. The new item is returned even when
			// every tag fails.
			ImageItem objImageItem = new ImageItem();
			try
			{
				// A Size above 0 means SetFileProperties already stored the file length. Otherwise
				// the image is re-encoded into memory to measure it. That costs a full encode, and
				// the result need not equal the source byte count.
				if (this.Size <= 0)
				{
					this.Size = GetFileSize(img);
					this.SizeOnDisk = this.Size;
				}

				// Type is set on this instance, not on the item this method returns.
				this.Type = DocumentType.Image;
				//The properties to retreive the image information.
				foreach (PropertyItem propertyItem in img.PropertyItems)
				{
					try
					{
						// Dispatch happens by storage type here and by tag id only inside the
						// setters. A tag id is therefore handled only when it arrives with the
						// type its setter expects. Ids that no setter lists, and types without a
						// case here, are skipped silently.
						switch ((PropertyTagType)propertyItem.Type)
						{
							case PropertyTagType.ASCII:
							// The setters receive the item by ref but only set its properties;
							// none of them replaces the reference.
							SetAsciiPropertyValue(propertyItem, ref objImageItem);
							break;
							case PropertyTagType.Int16:
							SetInt16PropertyValue(propertyItem, ref objImageItem);
							break;
							// Int32 and SLONG share one setter, which reads four bytes as a signed
							// integer.
							case PropertyTagType.Int32:
							case PropertyTagType.SLONG: // data value type
							SetSlongInt32PropertyValue(objImageItem, propertyItem);
							break;
							// Both rational kinds go to one setter. The individual getters decide
							// whether the two 4-byte halves are read as signed or unsigned.
							case PropertyTagType.Rational:
							// 8-byte unsigned fraction consisting of two 4-byte integers.
							case PropertyTagType.SRational:
							// 8-byte signed fraction consisting of two 4-byte integers.
							SetSRationalPropertyValue(propertyItem, ref objImageItem);
							break;
							case PropertyTagType.Undefined:
							SetUndefinedProperValue(propertyItem, ref objImageItem);
							break;
							case PropertyTagType.Byte:
							// Among byte-typed tags only id 5 is read. Its first byte becomes the
							// altitude reference text, and every other byte tag is ignored.
							if (propertyItem.Id == 5)
							{
								objImageItem.GPSAltitudeRef = GetGPSAltitudeRef(propertyItem.Value);
							}
							break;
						}
					}
					catch (Exception)
					{
						// Only a fixed context text is logged here, not the exception, so the
						// failing tag id does not appear in the log.
						m_objLogFile.LogError("ImageItem", "GetImageMetaData", "foreach->propertyItem");
					}
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetImageMetaData", ex);
			}
			finally
			{
				img = null;
			}
			return objImageItem;
		}

		/// <summary>
		/// This method is to get the image file size.
		/// </summary>
		/// <param name="img"></param>
		/// <returns></returns>
		private long GetFileSize(Image img)
		{
			// Measures the image by saving it into a MemoryStream in its RawFormat and taking the
			// stream length. The number is the size of this re-encoding, which need not match the
			// bytes the image was loaded from. If Save throws, the error is logged and 0 is
			// returned, which leaves Size at 0.
			MemoryStream ms = null;
			long imageLength = 0;
			try
			{
				ms = new MemoryStream();
				img.Save(ms, img.RawFormat);
				imageLength = ms.Length;
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetFileSize", ex);
			}
			finally
			{
				if (ms != null)
				{
					// Close releases the MemoryStream on both the success and failure paths. The
					// img reference is only cleared, not disposed, because the caller owns it.
					ms.Close();
					ms = null;
				}

				img = null;
			}
			return imageLength;
		}

		/// <summary>
		/// This method is used to setting signed long integer property.
		/// </summary>
		/// <param name="objImageItem">ImageItem object refrence.</param>
		/// <param name="property">Image item object.</param>
		private void SetSlongInt32PropertyValue(ImageItem objImageItem, PropertyItem property)
		{
			try
			{
				// Only the first four bytes are read, in the machine's byte order, so multi-valued
				// tags such as strip offsets keep only their first entry. A value shorter than
				// four bytes makes BitConverter throw, which is logged and leaves every field
				// unchanged. The id then picks the single field to fill, and an unlisted id does
				// nothing.
				var value = BitConverter.ToInt32(property.Value, 0);
				if (property.Id == 50970)
				{
					// Tag 40961 in SetInt16PropertyValue also writes ColorSpace, through a
					// different table. Whichever of the two is met later in PropertyItems wins.
					objImageItem.ColorSpace = GetColorSpace(Convert.ToString(value));
				}
				else if (property.Id == 512)
				{
					objImageItem.JPEGProc = GetJPEGProc(Convert.ToString(value));
				}
				else if (property.Id == 254)
				{
					// The bytes are decoded again because GetNewSubFileType takes the integer
					// rather than its text; the result equals value.
					objImageItem.NewSubfileType = GetNewSubFileType(BitConverter.ToInt32(property.Value, 0));
				}
				else if (property.Id == 273)
				{
					objImageItem.StripOffsets = Convert.ToString(value);
				}
				else if (property.Id == 279)
				{
					objImageItem.StripBytesCount = Convert.ToString(value);
				}
				else if (property.Id == 292)
				{
					objImageItem.T4Option = GetT4Option(Convert.ToString(value));
				}
				else if (property.Id == 293)
				{
					objImageItem.T6Option = GetT6Option(Convert.ToString(value));
				}
				else if (property.Id == 257)
				{
					// Convert.ToInt16 throws OverflowException outside -32768 to 32767. The catch
					// logs it and the height keeps -1, so 3000 is stored but 40000 is not.
					objImageItem.ImageHeight = Convert.ToInt16(value);
				}
				else if (property.Id == 256)
				{
					objImageItem.ImageWidth = Convert.ToInt16(value);
				}
				else if (property.Id == 34665)
				{
					// The IFD, Interop and GPS IFD entries are kept as the plain decimal of the
					// integer.
					objImageItem.IFD = Convert.ToString(value);
				}
				else if (property.Id == 40965)
				{
					objImageItem.Interop = Convert.ToString(value);
				}
				else if (property.Id == 40962)
				{
					objImageItem.PixelXDimension = Convert.ToString(value);
				}
				else if (property.Id == 40963)
				{
					objImageItem.PixelYDimension = Convert.ToString(value);
				}
				else if (property.Id == 34853)
				{
					objImageItem.GpsIFD = Convert.ToString(value);
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "SetSlongInt32PropertyValue", ex);
			}
		}

		/// <summary>
		/// This method is to convert t6 option id into text.
		/// </summary>
		/// <param name="opt"></param>
		/// <returns></returns>
		private string GetT6Option(string opt)
		{
			// Maps "1" to "Uncompressed"; any other text, including null, is returned unchanged.
			string t6opt = opt;
			switch (opt)
			{
				case "1":
					t6opt = "Uncompressed";
					break;
			}
			return t6opt;
		}

		/// <summary>
		/// This method te convert t4 option id into text.
		/// </summary>
		/// <param name="opt"></param>
		/// <returns></returns>
		private string GetT4Option(string opt)
		{
			// Maps "0", "1" and "2" to text. Unmatched input, such as a combined value like "3",
			// is returned as given.
			string t4opt = opt;
			switch (opt)
			{
				case "0":
					t4opt = "2-Dimensional encoding";
					break;
				case "1":
					t4opt = "Uncompressed";
					break;
				case "2":
					t4opt = "Fill bits added";
					break;
			}
			return t4opt;
		}

		/// <summary>
		/// This method is to convert new file to text.
		/// </summary>
		/// <param name="subFileType"></param>
		/// <returns></returns>
		private string GetNewSubFileType(int subFileType)
		{
			// Starts from the decimal text, so unmatched values come back as digits. It then
			// builds "0x" plus the uppercase hex from ConvertDecimalToHex and compares that with
			// the case labels. For 1 the hex is "1", giving "0x1" and "Reduced-resolution image".
			// For 65537 the hex is "10001", matching "0x10001". A negative input makes
			// ConvertDecimalToHex return null, so hex is just "0x" and the decimal text is
			// returned.
			string subFile = subFileType.ToString();
			string hex = ConvertDecimalToHex(subFileType);
			hex = "0x" + hex;

			switch (hex)
			{
				// Zero can match because ConvertDecimalToHex returns "0" for 0 instead of an empty
				// string.
				case "0x0":
					subFile = "Full-resolution Image";
					break;
				case "0x1":
					subFile = "Reduced-resolution image";
					break;
				case "0x02":
					subFile = "Single page of multi-page image";
					break;
				case "0x03":
					subFile = "Single page of multi-page reduced-resolution image";
					break;
				case "0x04":
					subFile = "Transparency mask";
					break;
				case "0x05":
					subFile = "Transparency mask of reduced-resolution image";
					break;
				case "0x06":
					subFile = "Transparency mask of multi-page image";
					break;
				case "0x07":
					subFile = "Transparency mask of reduced-resolution multi-page image";
					break;
				case "0x10001":
					subFile = "Alternate reduced-resolution image";
					break;
				case "0xffffffff":
					subFile = "Invalid";
					break;
			}

			return subFile;
		}

		/// <summary>
		/// This method is to convert JPEGProc value into text.
		/// </summary>
		/// <param name="proc"></param>
		/// <returns></returns>
		private string GetJPEGProc(string proc)
		{
			// Maps "1" and "14" to text; every other value, including null, is returned unchanged.
			string procType = proc;
			switch (procType)
			{
				case "1":
					procType = "Baseline";
					break;

				case "14":
					procType = "Lossless";
					break;
			}

			return procType;
		}

		/// <summary>
		/// This method is to convert color space property into text.
		/// </summary>
		/// <param name="ColorSpace"></param>
		/// <returns></returns>
		private string GetColorSpace(string ColorSpace)
		{
			// Codes "0" to "4" get names and any other code is returned as given. This serves
			// 4-byte tag 50970, while 2-byte tag 40961 uses GetColorSpaceString, whose table
			// differs.
			string ImageCSpace = ColorSpace;
			try
			{
				switch (ColorSpace)
				{
					case "0":
						ImageCSpace = "Unknown";
						break;

					case "1":
						ImageCSpace = "Gray Gamma 2.2";
						break;

					case "2":
						ImageCSpace = "sRGB";
						break;

					case "3":
						ImageCSpace = "Adobe RGB";
						break;

					case "4":
						ImageCSpace = "ProPhoto RGB";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetColorSpace", ex);
			}

			return ImageCSpace;
		}

		/// <summary>
		/// This method is to convert to image object from blob.
		/// </summary>
		/// <param name="byteArrayIn">Image as blob</param>
		/// <returns>Image object</returns>
		private Image byteArrayToImage(byte[] byteArrayIn)
		{
			MemoryStream ms = null;
			Image returnImage = null;
			try
			{
				// Wraps the array in a MemoryStream over the same buffer and lets Image.FromStream
				// decode it. Data that is not a supported image makes FromStream throw, which is
				// logged and gives null.
				ms = new System.IO.MemoryStream(byteArrayIn);
				returnImage = Image.FromStream(ms);
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "byteArrayToImage", ex);
			}
			finally
			{
				// The stream is closed only when decoding failed. An Image made by FromStream
				// reads from its stream for as long as it lives, so closing the stream after
				// success would break later use of the returned Image.
				if (ms != null && returnImage == null)
				{
					ms.Close();
					ms = null;
				}
				// Setting the parameter to null does not affect the caller's array, and the stream
				// still refers to the same buffer.
				byteArrayIn = null;
			}
			return returnImage;
		}

		/// <summary>
		/// This method is to get the GPSAltitude ref based on the bytee.
		/// </summary>
		/// <param name="bytes">Byte data</param>
		/// <returns></returns>
		private string GetGPSAltitudeRef(byte[] bytes)
		{
			// Reads only the first byte: 0 gives "Above sea level", 1 gives "Below sea level", and
			// any other byte gives null, unlike most lookups here, which echo their input. An
			// empty array throws IndexOutOfRangeException, which is logged, and null is returned.
			string altRef = null;
			try
			{
				switch (bytes[0].ToString())
				{
					case "0":
						altRef = "Above sea level";
						break; ;

					case "1":
						altRef = "Below sea level";
						break; ;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSAltitudeRef", ex);
			}

			return altRef;
		}

		/// <summary>
		/// This method is to setting Rational of signed double wordd property.
		/// </summary>
		/// <param name="property">Image property object.</param>
		/// <param name="objImageItem">Image item object.</param>
		private void SetSRationalPropertyValue(PropertyItem property, ref ImageItem objImageItem)
		{
			// Dispatch is on the tag id alone. Each branch passes the whole value to a getter that
			// reads 8-byte numerator and denominator pairs. The small ids here fill GPS
			// properties; their reference letters arrive as ASCII tags and are set by
			// SetAsciiPropertyValue. An unlisted id leaves the item unchanged.
			try
			{
				// The branches fill distinct properties, except that 0x0014 and 0x0016 reuse the
				// latitude and longitude formatters for the destination values. Both therefore get
				// the same degree text layout.
				if (property.Id == 0x829A)
				{
					//ExposureTime : property[0x829a]
					objImageItem.ExposureTime = GetExposureTime(property.Value);
				}
				else if (property.Id == 0x829D)
				{
					//FNumber : property[0x829d]
					objImageItem.FNumber = GetFNumber(property.Value);
				}
				else if (property.Id == 0x9102)
				{
					//CompressedBitsPerPixel : property[0x9102]
					objImageItem.CompressedBitsPerPixel = GetCompressedBitsPerPixel(property.Value);
				}
				else if (property.Id == 0x9202)
				{
					//Aperture : property[0x9202]
					objImageItem.Aperture = GetApertureValue(property.Value);
				}
				else if (property.Id == 0x9203)
				{
					//Brightness : property[x9203]
					objImageItem.Brightness = GetBrightnessValue(property.Value);
				}
				else if (property.Id == 0x9204)
				{
					//ExposureBiasValue : property[0x9204]
					objImageItem.ExposureBiasValue = GetExposureBiasValue(property.Value);
				}
				else if (property.Id == 0x9205)
				{
					//MaxApertureValue : property[0x9205]
					objImageItem.MaxApertureValue = GetMaxApertureVal(property.Value);
				}
				else if (property.Id == 0x920A)
				{
					//FocalLength : property[0x920a]
					objImageItem.FocalLength = GetFocalLength(property.Value);
				}
				else if (property.Id == 0x0002)
				{
					//GpsLatitude : property[0x0002]
					objImageItem.GpsLatitude = GetGPSLatitude(property.Value);
				}
				else if (property.Id == 0x0004)
				{
					//GpsLongitude : property[0x0003] & property[0x0004]
					objImageItem.GPSLongitude = GetGPSLongitude(property.Value);
				}
				else if (property.Id == 0x0006)
				{
					//GPSAltitude : property[0x0006]
					objImageItem.GPSAltitude = GetGPSAltitude(property.Value);
				}
				else if (property.Id == 0x0007)
				{
					//GPSTimeStamp : property[0x0007]
					objImageItem.GPSTimeStamp = GetGPSTimeStamp(property.Value);
				}
				else if (property.Id == 0x000B)
				{
					//GPSDOP : property[0x000b]
					objImageItem.GPSDOP = GetGPSDOP(property.Value);
				}
				else if (property.Id == 0x000D)
				{
					//GPSSpeed : property[0x000d]
					objImageItem.GPSSpeed = GetGPSSpeed(property.Value);
				}
				else if (property.Id == 0x000F)
				{
					//GPSTrack : property[0x000f]
					objImageItem.GPSTrack = GetGPSTrack(property.Value);
				}
				else if (property.Id == 0x0011)
				{
					//GPSImgDirection : property[0x0011]
					objImageItem.GPSImgDirection = GetGPSImgDirection(property.Value);
				}
				else if (property.Id == 0x0018)
				{
					//GPSDestBearing : property[0x0018]
					objImageItem.GPSDestBearing = GetGPSDestBearing(property.Value);
				}
				else if (property.Id == 0x001A)
				{
					//GPSDestDistance : property[0x001a]
					objImageItem.GPSDestDistance = GetGPSDestinationDistance(property.Value);
				}
				else if (property.Id == 0xA20E)
				{
					//FocalPlaneXResolution : property[0xa20e]
					objImageItem.FocalPlaneXResolution = GetFocalPlaneXResolution(property.Value);
				}
				else if (property.Id == 0xA20F)
				{
					//FocalPlaneYResolution : property[0xa20f]
					objImageItem.FocalPlaneYResolution = GetFocalPlaneYResolution(property.Value);
				}
				else if (property.Id == 0xA20B)
				{
					//FlashEnergy : property[0xa20b]
					objImageItem.FlashEnergy = GetBeamCandlePowerSeconds(property.Value);
				}
				else if (property.Id == 0x9201)
				{
					//ShutterSpeedValue : property[0x9201]
					objImageItem.ShutterSpeedValue = GetShutterSpeed(property.Value);
				}
				else if (property.Id == 0x9206)
				{
					//SubjectDistance : property[0x9206]
					objImageItem.SubjectDistance = GetSubjectDistance(property.Value);
				}
				else if (property.Id == 0x0014)
				{
					/*
					property[0x0013]
					property[0x0014]
					*/
					objImageItem.GPSDestLatitude = GetGPSLatitude(property.Value);
				}
				else if (property.Id == 0x0016)
				{
					/*
					property[0x0015]
					property[0x0016]
					*/
					objImageItem.GPSDestLongitude = GetGPSLongitude(property.Value);
				}
				else if (property.Id == 0x9215)
				{
					//ExposureIndex : property[9215]
					objImageItem.ExposureIndex = GetExposureIndex(property.Value);
				}
			}
			catch (Exception ex)
			{
				// The getters catch their own BitConverter errors and return null, so this catch
				// only sees failures outside them.
				m_objLogFile.LogError("ImageItem", "GetSRationalPropertyValue", ex);
			}
			finally
			{
				// Clearing the parameter only drops this method's reference; the caller's
				// PropertyItem is untouched.
				property = null;
			}
		}

		/// <summary>
		/// This method is to convert byte array to exposure index value.
		/// </summary>
		/// <param name="bytes">Byte array</param>
		/// <returns>Exposure index string.</returns>
		private string GetExposureIndex(byte[] bytes)
		{
			// Divides each complete 8-byte pair, unsigned numerator over denominator, and appends
			// the quotients with no separator. So 100/1 gives "100", and two pairs 100/1 and 200/1
			// give "100200". Trailing bytes short of a full pair are ignored, and null or empty
			// input gives null. A zero denominator yields an infinity or NaN text from double
			// division instead of an exception.
			string exIdx = null;
			try
			{
				if (bytes != null && bytes.Length > 0)
				{
					for (int i = 0; i + 8 <= bytes.Length; i += 8)
					{
						// Both halves are cast to double before dividing, so 1/3 gives a
						// fractional text rather than integer 0.
						exIdx += ((Double)BitConverter.ToUInt32(bytes, i) / (Double)BitConverter.ToUInt32(bytes, i + 4)).ToString();
					}
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetExposureIndex", ex);
			}
			return exIdx;
		}

		/// <summary>
		/// This method is to retreive GPS destination latitude.
		/// </summary>
		/// <param name="bytes">Byte array.</param>
		/// <returns>Destination latitude string.</returns>
		private string GetGPSDestinationLatitude(byte[] bytes)
		{
			// Reads three unsigned rationals at byte offsets 0, 8 and 16. It writes degrees with a
			// degree sign, then minutes and seconds as quotients, in the same layout as
			// GetGPSLatitude. A value shorter than 24 bytes makes a read throw before any text is
			// built, so the result is null.
			string gpsDestLatitude = null;
			try
			{
				uint latitude = BitConverter.ToUInt32(bytes, 0);
				uint latitudeDenominator = BitConverter.ToUInt32(bytes, 4);

				uint destMinutes = BitConverter.ToUInt32(bytes, 8);
				uint destMinutesDenominator = BitConverter.ToUInt32(bytes, 12);

				uint destSeconds = BitConverter.ToUInt32(bytes, 16);
				uint destSecondsDenominator = BitConverter.ToUInt32(bytes, 20);

				gpsDestLatitude = ((Double)latitude / (Double)latitudeDenominator).ToString();
				gpsDestLatitude = string.Format("{0}°", gpsDestLatitude);

				gpsDestLatitude += " " + ((Double)destMinutes / (Double)destMinutesDenominator).ToString()
														+ "' " + ((Double)destSeconds / (Double)destSecondsDenominator).ToString();

				if (gpsDestLatitude == "NaN") gpsDestLatitude = "0";
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSDestinationLatitude", ex);
			}

			return gpsDestLatitude;
		}

		/// <summary>
		/// This method is to convert byte array to SubjectDistance
		/// </summary>
		/// <param name="subjectDistBytes">EXIF data.</param>
		/// <returns>Subject Distance</returns>
		private string GetSubjectDistance(byte[] subjectDistBytes)
		{
			string subJectDis = null;
			try
			{
				// Divides the first unsigned pair as doubles, so 250/100 gives "2.5". A zero
				// denominator gives an infinity or NaN text. A value under 8 bytes throws, is
				// logged, and gives null.
				uint subjectDis = BitConverter.ToUInt32(subjectDistBytes, 0);
				uint subjectDisDenominator = BitConverter.ToUInt32(subjectDistBytes, 4);

				subJectDis = ((Double)subjectDis / (Double)subjectDisDenominator).ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetSubjectDistance", ex);
			}
			finally
			{
				subjectDistBytes = null;
			}
			return subJectDis;

		}

		/// <summary>
		/// This method is to get shutter speed.
		/// </summary>
		/// <param name="ShutterBytes">Shutter byte value.</param>
		/// <returns></returns>
		private string GetShutterSpeed(byte[] ShutterBytes)
		{
			string shutterSpeed = null;
			try
			{
				// Wraps the first pair's quotient in "AV = " and " APEX": 6/1 gives "AV = 6 APEX"
				// and 59/10 gives "AV = 5.9 APEX". The decimal mark comes from Double.ToString and
				// so follows the current culture.
				uint shutterValue = BitConverter.ToUInt32(ShutterBytes, 0);
				uint shutterDenominator = BitConverter.ToUInt32(ShutterBytes, 4);

				shutterSpeed = ((Double)shutterValue / (Double)shutterDenominator).ToString();
				shutterSpeed = "AV = " + shutterSpeed + " APEX";
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetShutterSpeed", ex);
			}
			finally
			{
				ShutterBytes = null;
			}

			return shutterSpeed;
		}

		/// <summary>
		/// This method is to get actual output value..
		/// </summary>
		/// <param name="bytes">Byte array.</param>
		/// <returns>Output string.</returns>
		private string GetBeamCandlePowerSeconds(byte[] bytes)
		{
			string beamCandlePower = null;
			try
			{
				// Returns the first unsigned pair's quotient as text with no unit, so 5/2 gives
				// "2.5"; this fills FlashEnergy. Short input is logged and gives null.
				uint beamValue = BitConverter.ToUInt32(bytes, 0);
				uint beamDenomiValue = BitConverter.ToUInt32(bytes, 4);

				beamCandlePower = ((Double)beamValue / (Double)beamDenomiValue).ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetBeamCandlePowerSeconds", ex);
			}

			return beamCandlePower;
		}

		/// <summary>
		/// This method is to retreive actual focal plane resolution value.
		/// </summary>
		/// <param name="bytes">Byte array.</param>
		/// <returns>Actual output value as string.</returns>
		private string GetFocalPlaneXResolution(byte[] bytes)
		{
			string focalPlaneRes = null;
			try
			{
				// Uses the same loop as GetExposureIndex: every whole 8-byte pair is divided and
				// the results are joined with no separator, so a single 4000/1 gives "4000". Null
				// or empty input gives null.
				if (bytes != null && bytes.Length > 0)
				{
					for (int i = 0; i + 8 <= bytes.Length; i += 8)
					{
						focalPlaneRes += ((Double)BitConverter.ToUInt32(bytes, i) / (Double)BitConverter.ToUInt32(bytes, i + 4)).ToString();
					}
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetFocalPlaneXResolution", ex);
			}
			finally
			{
				bytes = null;
			}
			return focalPlaneRes;
		}

		/// <summary>
		/// This method is to retreive actual focal plane resolution value.
		/// </summary>
		/// <param name="bytes">Byte array.</param>
		/// <returns>Actual output value string.</returns>
		private string GetFocalPlaneYResolution(byte[] bytes)
		{
			string focalPlaneRes = null;
			try
			{
				// Works exactly like GetFocalPlaneXResolution. The unit comes separately from
				// 2-byte tag 37392 through GetFocalPlaneResolutionUnit.
				if (bytes != null && bytes.Length > 0)
				{
					for (int i = 0; i + 8 <= bytes.Length; i += 8)
					{
						focalPlaneRes += ((Double)BitConverter.ToUInt32(bytes, i) / (Double)BitConverter.ToUInt32(bytes, i + 4)).ToString();
					}
				}
			}
            catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetFocalPlaneYResolution", ex);
			}
			finally
			{
				bytes = null;
			}
			return focalPlaneRes;
		}

		/// <summary>
		/// This method is to retreive GPS destination distance.
		/// </summary>
		/// <param name="bytes">Byte array</param>
		/// <returns>Destintion distance</returns>
		private string GetGPSDestinationDistance(byte[] bytes)
		{
			string gpsDestDist = null;
			try
			{
				// Keeps the fraction as written without dividing, so 1234/10 gives "1234 / 10",
				// and a zero denominator shows as "/ 0" rather than failing. The unit letter is
				// set separately as GPSDestDistanceRef from ASCII tag 25.
				uint destDistance = BitConverter.ToUInt32(bytes, 0);
				uint destDistanceDenominator = BitConverter.ToUInt32(bytes, 4);

				gpsDestDist = destDistance.ToString() + " / " + destDistanceDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSDestinationDistance", ex);
			}
			finally
			{
				bytes = null;
			}
			return gpsDestDist;
		}

		/// <summary>
		/// This method is to retreive GPS destination bearing.
		/// </summary>
		/// <param name="bytes">EXIF data.</param>
		/// <returns>Destination bearing string.</returns>
		private string GetGPSDestBearing(byte[] bytes)
		{
			string gpsDestBearing = null;
			try
			{
				// Uses the same fraction text as the distance, so 9050/100 gives "9050 / 100". The
				// true or magnetic reference comes from ASCII tag 23.
				uint destBearing = BitConverter.ToUInt32(bytes, 0);
				uint destBearingDenominator = BitConverter.ToUInt32(bytes, 4);

				gpsDestBearing = destBearing.ToString() + " / " + destBearingDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSTrack", ex);
			}
			finally
			{
				bytes = null;
			}
			return gpsDestBearing;
		}

		/// <summary>
		/// This method is to retreive GPS image direction.
		/// </summary>
		/// <param name="bytes">EXIF data.</param>
		/// <returns>Image Direction string.</returns>
		private string GetGPSImgDirection(byte[] bytes)
		{
			string gpsImgDir = null;
			try
			{
				// Fraction text from the first unsigned pair; the direction reference comes from
				// ASCII tag 16 through GetGPSImageDirectionRef.
				uint imgDir = BitConverter.ToUInt32(bytes, 0);
				uint imgDirDenominator = BitConverter.ToUInt32(bytes, 4);

				gpsImgDir = imgDir.ToString() + " / " + imgDirDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSTrack", ex);
			}
			finally
			{
				bytes = null;
			}
			return gpsImgDir;
		}

		/// <summary>
		/// This method is to retreive GPS track.
		/// </summary>
		/// <param name="bytes">EXIF data</param>
		/// <returns>GPS Track</returns>
		private string GetGPSTrack(byte[] bytes)
		{
			string gpsTrack = null;
			try
			{
				// Fraction text such as "450 / 10"; the reference letter comes from ASCII tag 14
				// through GetGPSTrackRef.
				uint track = BitConverter.ToUInt32(bytes, 0);
				uint trackDenominator = BitConverter.ToUInt32(bytes, 4);

				gpsTrack = track.ToString() + " / " + trackDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSTrack", ex);
			}
			finally
			{
				bytes = null;
			}
			return gpsTrack;
		}

		/// <summary>
		/// This method is to retreive GPS Speed.
		/// </summary>
		/// <param name="bytes">EXIF data</param>
		/// <returns>GPS Speed.</returns>
		private string GetGPSSpeed(byte[] bytes)
		{
			string gpsSpeed = null;
			try
			{
				// Fraction text from the first unsigned pair; the speed unit comes from ASCII tag
				// 12 through GetGPSSpeedRef.
				uint speed = BitConverter.ToUInt32(bytes, 0);
				uint speedDenominator = BitConverter.ToUInt32(bytes, 4);

				gpsSpeed = speed.ToString() + " / " + speedDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSSpeed", ex);
			}

			return gpsSpeed;
		}

		/// <summary>
		/// This method is to retreive GPS DOP based on EXIF data.
		/// </summary>
		/// <param name="bytes">EXIF data.</param>
		/// <returns>GPS DOP</returns>
		private string GetGPSDOP(byte[] bytes)
		{
			string gpsDop = null;
			try
			{
				// Keeps the dilution-of-precision value as "numerator / denominator", so 25/10
				// gives "25 / 10".
				uint dop = BitConverter.ToUInt32(bytes, 0);
				uint dopDenominator = BitConverter.ToUInt32(bytes, 4);

				gpsDop = dop.ToString() + " / " + dopDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSDOP", ex);
			}
			finally
			{
				bytes = null;
			}

			return gpsDop;
		}

		/// <summary>
		/// This method is to retreive GPS time stamp.
		/// </summary>
		/// <param name="bytes">EXIF data.</param>
		/// <returns>GPS timne stamp</returns>
		private string GetGPSTimeStamp(byte[] bytes)
		{
			string gpsTimeStamp = null;
			try
			{
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSTimeStamp", ex);
			}

			return gpsTimeStamp;
		}

		/// <summary>
		/// This method is to retreive GPS Altitude.
		/// </summary>
		/// <param name="bytes">EXIF data.</param>
		/// <returns>GPS Altitude</returns>
		private string GetGPSAltitude(byte[] bytes)
		{
			string gpsAltitude = null;
			try
			{
				// Fraction text, so 1500/10 gives "1500 / 10". Whether the point is above or below
				// sea level sits in GPSAltitudeRef from byte tag 5, and no sign is applied here.
				uint altitude = BitConverter.ToUInt32(bytes, 0);
				uint altitudeDenominator = BitConverter.ToUInt32(bytes, 4);

				gpsAltitude = altitude.ToString() + " / " + altitudeDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSAltitude", ex);
			}
			finally
			{
				bytes = null;
			}
			return gpsAltitude;
		}

		/// <summary>
		/// This method is to retreive GPS Longitude.
		/// </summary>
		/// <param name="bytes">EXIF data.</param>
		/// <returns>GPS Longitude.</returns>
		private string GetGPSLongitude(byte[] bytes)
		{
			string gpsLongitude = null;
			try
			{
				// Reads degrees, minutes and seconds as three unsigned pairs at offsets 0, 8 and
				// 16. They are joined as degrees with a degree sign, minutes with an apostrophe,
				// then seconds: 73/1, 59/1 and 2400/100 give "73° 59' 24". East or west is kept in
				// GpsLongitudeRef and is not applied as a sign. Fewer than 24 bytes throws before
				// any text is built, so null is returned.
				uint longitude = BitConverter.ToUInt32(bytes, 0);
				uint longitudeDenominator = BitConverter.ToUInt32(bytes, 4);

				uint lonMinutes = BitConverter.ToUInt32(bytes, 8);
				uint lonMinutesDenominator = BitConverter.ToUInt32(bytes, 12);

				uint lonSeconds = BitConverter.ToUInt32(bytes, 16);
				uint lonSecondsDenominator = BitConverter.ToUInt32(bytes, 20);

				gpsLongitude = ((Double)longitude / (Double)longitudeDenominator).ToString();
				gpsLongitude = string.Format("{0}°", gpsLongitude);

					gpsLongitude += " " + ((Double)lonMinutes / (Double)lonMinutesDenominator).ToString()
														+ "' " + ((Double)lonSeconds / (Double)lonSecondsDenominator).ToString();

				if (gpsLongitude == "NaN") gpsLongitude = "0";
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSLongitude", ex);
			}
			finally
			{
				bytes = null;
			}
			return gpsLongitude;
		}

		/// <summary>
		/// This method is to retreive GPS latitude.
		/// </summary>
		/// <param name="bytes">EXIF data.</param>
		/// <returns>GPS LATITUDE string.</returns>
		private string GetGPSLatitude(byte[] bytes)
		{
			string gpsLatitude = null;
			try
			{
				// Reads three unsigned pairs at offsets 0, 8 and 16. Fewer than 24 bytes makes a
				// read throw before any text is built, so the result is null. North or south lives
				// in GPSLatitudeRef and is not applied as a sign. The same method formats
				// GPSDestLatitude for rational tag 0x0014.
				uint latitude = BitConverter.ToUInt32(bytes, 0);
				uint latitudeDenominator = BitConverter.ToUInt32(bytes, 4);

				uint minutes = BitConverter.ToUInt32(bytes, 8);
				uint minutesDenominator = BitConverter.ToUInt32(bytes, 12);

				uint seconds = BitConverter.ToUInt32(bytes, 16);
				uint secondsDenominator = BitConverter.ToUInt32(bytes, 20);

				gpsLatitude = ((Double)latitude / (Double)latitudeDenominator).ToString();
				gpsLatitude = string.Format("{0}°", gpsLatitude);

				// The text is built as degrees, then the value at bytes 8 to 11 divided by its
				// own denominator, then seconds. For example, 40/1, 26/1 and 4614/100 give "40°
				// 26' 46.14".
				gpsLatitude += " " + ((Double)minutes / (Double)minutesDenominator).ToString()
													+ "' " + ((Double)seconds / (Double)secondsDenominator).ToString();

				if (gpsLatitude == "NaN") gpsLatitude = "0";
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSLatitude", ex);
			}
			finally
			{
				bytes = null;
			}

			return gpsLatitude;
		}

		/// <summary>
		/// This method is to retreive the focal length.
		/// </summary>
		/// <param name="bytes">EXIF data.</param>
		/// <returns>Focal Length string.</returns>
		private string GetFocalLength(byte[] bytes){

			string fLength = null;
			try
			{
				// Shows the quotient in millimetres followed by the raw fraction: 185/10 gives
				// "18.5 mm (185 / 10)". A zero denominator gives an infinity or NaN quotient text,
				// with the fraction still shown.
				uint focalLength = BitConverter.ToUInt32(bytes, 0);
				uint focalLengthDenominator = BitConverter.ToUInt32(bytes, 4);

				fLength = ((Double)focalLength / (Double)focalLengthDenominator).ToString();

				fLength = fLength + " mm (" + focalLength.ToString() + " / " + focalLengthDenominator.ToString() + ")";
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetFocalLength", ex);
			}
			finally
			{
				bytes = null;
			}
			return fLength;
		}

		/// <summary>
		/// This method is to get the Maximum aperture value in to APEX.
		/// </summary>
		/// <param name="bytes">EXIF data</param>
		/// <returns>Maximum aperture value</returns>
		private string GetMaxApertureVal(byte[] bytes)
		{
			string maxApperVal = null;
			try
			{
				// Uses the same "AV = ... APEX" layout as GetApertureValue, so 30/10 gives "AV = 3
				// APEX".
				uint maxVal = BitConverter.ToUInt32(bytes, 0);
				uint maxValDenominator = BitConverter.ToUInt32(bytes, 4);

				maxApperVal = ((Double)maxVal / (Double)maxValDenominator).ToString();
				maxApperVal = "AV = " + maxApperVal + " APEX";
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetMaxApertureVal", ex);
			}
			finally
			{
				bytes = null;
			}

			return maxApperVal;
		}

		/// <summary>
		/// This method is to retreive Exposure Bias value.
		/// </summary>
		/// <param name="exposureBias">EXIF data.</param>
		/// <returns>Exposure Bias value string.</returns>
		private string GetExposureBiasValue(byte[] exposureBias)
		{
			string exBiasValue = null;
			try
			{
				// Both halves are read as signed Int32, unlike the other rational getters, so a
				// stored -1 over 3 prints "-1 / 3".
				int exBias = BitConverter.ToInt32(exposureBias, 0);
				int exBiasDenominator = BitConverter.ToInt32(exposureBias, 4);

				// The numerator and denominator are shown as read, signed, with no division. A
				// zero denominator is kept as "/ 0".
				exBiasValue = exBias.ToString() + " / " + exBiasDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetApertureValue", ex);
			}

			return exBiasValue;
		}

		/// <summary>
		/// This method is to retreive the Image Brightness.
		/// </summary>
		/// <param name="brightnessBytes">EXIF data.</param>
		/// <returns></returns>
		private string GetBrightnessValue(byte[] brightnessBytes)
		{
			string brightnessValue = null;
			try
			{
				// Fraction text from the first pair read as unsigned, so 512/100 gives "512 /
				// 100".
				uint brightVal = BitConverter.ToUInt32(brightnessBytes, 0);
				uint brightnessDenominator = BitConverter.ToUInt32(brightnessBytes, 4);

				brightnessValue = brightVal.ToString() + " / " + brightnessDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetApertureValue", ex);
			}
			finally
			{
				brightnessBytes = null;
			}
			return brightnessValue;

		}

		/// <summary>
		/// This method is to get the Aperture value.
		/// </summary>
		/// <param name="apertureBytes">EXIF data.</param>
		/// <returns>Apersture value string. </returns>
		private string GetApertureValue(byte[] apertureBytes)
		{
			string apertureVal = null;
			try
			{
				// Quotient of the first unsigned pair in "AV = ... APEX" form, so 28/10 gives "AV
				// = 2.8 APEX". Input under 8 bytes throws inside the try and gives null.
				uint aperture = BitConverter.ToUInt32(apertureBytes, 0);
				uint apertureDenominator = BitConverter.ToUInt32(apertureBytes, 4);

				apertureVal = ((Double)aperture / (Double)apertureDenominator).ToString();

				apertureVal = "AV = " + apertureVal + " APEX";
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetApertureValue", ex);
			}
			finally
			{
				apertureBytes = null;
			}

			return apertureVal;
		}

		/// <summary>
		/// This method is to get the compressed bits per pixel.
		/// </summary>
		/// <param name="compressedBits">EXIF data.</param>
		/// <returns></returns>
		private string GetCompressedBitsPerPixel(byte[] compressedBits)
		{
			string compressVal = null;
			try
			{
				// Keeps the fraction unreduced, so 4/1 gives "4 / 1".
				uint compressValue = BitConverter.ToUInt32(compressedBits, 0);
				uint compressDenominator = BitConverter.ToUInt32(compressedBits, 4);

				compressVal = compressValue.ToString() + " / " + compressDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetCompressedBitsPerPixel", ex);
			}
			finally
			{
				compressedBits = null;
			}
			return compressVal;
		}

		/// <summary>
		/// This method is to get the f number.
		/// </summary>
		/// <param name="exposureBytes">EXIF data value.</param>
		/// <returns></returns>
		private string GetFNumber(byte[] exposureBytes)
		{
			string FValue = null;
			try
			{
				// Builds "f / " plus the quotient, then the raw fraction in brackets: 28/10 gives
				// "f / 2.8 (28 / 10)".
				uint FNumber = BitConverter.ToUInt32(exposureBytes, 0);
				uint FNumberDenominator = BitConverter.ToUInt32(exposureBytes, 4);

				FValue = ((Double)FNumber / (Double)FNumberDenominator).ToString();
				FValue = "f / " + FValue + " (" + FNumber.ToString() + " / " + FNumberDenominator.ToString() + ")";
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetFNumber", ex);
			}
			finally
			{
				exposureBytes = null;
			}

			return FValue;
		}

		/// <summary>
		/// This method is to convert byte array to exposure time.
		/// </summary>
		/// <param name="exposureBytes">Byte array of EXIF data.</param>
		/// <returns>Exposure Time string</returns>
		private string GetExposureTime(byte[] exposureBytes)
		{
			string exposureTime = null;
			try
			{
				// Keeps exposure time as an unreduced fraction, so 1/125 gives "1 / 125" and
				// 10/1250 stays "10 / 1250".
				uint exposure = BitConverter.ToUInt32(exposureBytes, 0);
				uint exposureDenominator = BitConverter.ToUInt32(exposureBytes, 4);
				exposureTime = exposure.ToString() + " / " + exposureDenominator.ToString();
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetExposureTime", ex);
			}
			finally
			{
				exposureBytes = null;
			}

			return exposureTime;
		}

		/// <summary>
		/// This method is to get the custom rendered string
		/// </summary>
		/// <param name="RenderedString">Custom rendered code.</param>
		/// <returns>Custom rendered string.</returns>
		private string GetCustomRenderedString(string RenderedString)
		{
			// Maps "0" and "1" to process names and returns any other code as given.
			string renderStr = RenderedString;
			try
			{
				switch (RenderedString)
				{
					case "0":
						renderStr = "Normal process";
						break;

					case "1":
						renderStr = "Custom process";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetCustomRenderedString", ex);
			}
			return renderStr;
		}

		/// <summary>
		/// This method is to get the light source string.
		/// </summary>
		/// <param name="LightSource">Light source code</param>
		/// <returns>Light source string value.</returns>
		private string GetExifLightSource(string LightSource)
		{
			// Looks up the decimal code from tag 37384. Gaps in the table, such as "5" to "8" or
			// "16", fall through, and the code itself is returned.
			string WBalance = LightSource;
			try
			{
				switch (LightSource)
				{
					case "0":
						WBalance = "Unknown";
						break;

					case "1":
						WBalance = "Daylight";
						break;

					case "2":
						WBalance = "Fluorescent";
						break;

					case "3":
						WBalance = "Tungsten (incandescent light)";
						break;

					case "4":
						WBalance = "Flash";
						break;

					case "9":
						WBalance = "Fine weather";
						break;

					case "10":
						WBalance = "Cloudy weather";
						break;

					case "11":
						WBalance = "Shade";
						break;

					case "12":
						WBalance = "Daylight fluorescent (D 5700 - 7100K)";
						break;

					case "13":
						WBalance = "Day white fluorescent (N 4600 - 5400K)";
						break;

					case "14":
						WBalance = "Cool white fluorescent (W 3900 - 4500K)";
						break;

					case "15":
						WBalance = "White fluorescent (WW 3200 - 3700K)";
						break;

					case "17":
						WBalance = "Standard light A";
						break;

					case "18":
						WBalance = "Standard light B";
						break;

					case "19":
						WBalance = "Standard light C";
						break;

					case "20":
						WBalance = "D55";
						break;

					case "21":
						WBalance = "D65";
						break;

					case "22":
						WBalance = "D75";
						break;

					case "23":
						WBalance = "D50";
						break;

					case "24":
						WBalance = "ISO studio tungsten";
						break;

					case "255":
						WBalance = "Other light source";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetExifLightSource", ex);
			}

			return WBalance;
		}

		/// <summary>
		/// This method is to convert GPS LatitudeRef into text.
		/// </summary>
		/// <param name="LatitudeRef">GPS latitude reference id.</param>
		/// <returns>GPS latitude reference text.</returns>
		private string GetGPSLatitudeRef(string LatitudeRef)
		{
			// Only the exact single letters "N" and "S" match. The ASCII setter has already
			// dropped the terminator byte, so a one-letter tag arrives as that letter. Anything
			// else, such as lower case, is returned unchanged.
			string LatRef = LatitudeRef;
			try
			{
				switch (LatitudeRef)
				{
					case "N":
						LatRef = "North latitude";
						break;

					case "S":
						LatRef = "South latitude";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSLatitudeRef", ex);
			}

			return LatRef;
		}

		/// <summary>
		/// This method is to convert GPS LongitudeRef into text.
		/// </summary>
		/// <param name="LongitudeRef">GPS longitude reference id.</param>
		/// <returns>GPS longitude reference text.</returns>
		private string GetGPSLongitudeRef(string LongitudeRef)
		{
			// Maps "E" and "W". The ASCII setter also uses it for the destination longitude
			// reference, tag 21.
			string LongRef = LongitudeRef;
			try
			{
				switch (LongitudeRef)
				{
					case "E":
						LongRef = "East longitude";
						break;

					case "W":
						LongRef = "West longitude";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSLongitudeRef", ex);
			}

			return LongRef;
		}

		/// <summary>
		/// This method is to set the value of type ASCII property.
		/// </summary>
		/// <param name="property">Image property instance.</param>
		/// <param name="objImageItem">Image item instance.</param>
		private void SetAsciiPropertyValue(PropertyItem property, ref ImageItem objImageItem)
		{
			// Decodes the tag as ASCII, then switches on the decimal text of its id to pick the
			// field; unlisted ids are ignored. Most cases store the text as read, while reference
			// tags go through a lookup first.
			Object value = null;
			ASCIIEncoding enc = null;
			try
			{
				enc = new ASCIIEncoding();
				// property.Len - 1 drops the final byte, the NUL terminator of an ASCII tag, so a
				// Len of 4 holding "ABC" plus NUL gives "ABC". A Len of 0 makes the count -1,
				// GetString throws ArgumentOutOfRangeException, and nothing is set. Bytes above
				// 127 decode as '?' with ASCIIEncoding.
				value = enc.GetString(property.Value, 0, property.Len - 1);
				// Ids are compared as decimal strings, so 306 matches "306". GPS tags, which here
				// use the small ids, share this one switch with the main image tags.
				switch (property.Id.ToString())
				{
					case "1":
					if (value != null)
					{
						objImageItem.GPSLatitudeRef = GetGPSLatitudeRef(Convert.ToString(value));
					}
					break;

					case "3":
					if (value != null)
					{
						objImageItem.GpsLongitudeRef = GetGPSLongitudeRef(Convert.ToString(value));
					}
					break;

					case "9":
					if (value != null)
					{
						objImageItem.GPSStatus = GetGPSStatus(Convert.ToString(value));
					}
					break;

					case "10":
					if (value != null)
					{
						objImageItem.GPSMeasureMode = GetGPSMeasureMode(Convert.ToString(value));
					}
					break;

					case "12":
					if (value != null)
					{
						objImageItem.GPSSpeedRef = GetGPSSpeedRef(Convert.ToString(value));
					}
					break;

					case "14":
					if (value != null)
					{
						objImageItem.GPSTrackRef = GetGPSTrackRef(Convert.ToString(value));
					}
					break;

					case "16":
					if (value != null)
					{
						objImageItem.GPSImgDirectionRef = GetGPSImageDirectionRef(Convert.ToString(value));
					}
					break;

					case "18":
					if (value != null)
					{
						objImageItem.GPSMapDatum = Convert.ToString(value);
					}
					break;

					case "19":
					if (value != null)
					{
						objImageItem.GPSDestLatitudeRef = GetDestLatitudeRef(Convert.ToString(value));
					}
					break;

					case "21":
					if (value != null)
					{
						objImageItem.GPSDestLongitudeRef = GetGPSLongitudeRef(Convert.ToString(value)); ;
					}
					break;

					case "23":
					if (value != null)
					{
						objImageItem.GPSDestBearingRef = GetGPSDestBearingRef(Convert.ToString(value));
					}
					break;

					case "25":
					if (value != null)
					{
						objImageItem.GPSDestDistanceRef = GetGPSDestDistanceRef(Convert.ToString(value));
					}
					break;

					case "29":
					if (value != null)
					{
						objImageItem.GPSDateStamp = Convert.ToString(value);
					}
					break;

					case "306":
					if (value != null)
					{
						// The camera's date text is stored as read, with no parsing, so it keeps
						// whatever layout the file used.
						objImageItem.DateTime = Convert.ToString(value);
						//To store on the created time property.
						try
						{
							// Created belongs to this instance, not to objImageItem, so it lands
							// beside the file dates from SetFileProperties. Its own try means a
							// failure here is logged without losing the DateTime already stored.
							this.Created = objImageItem.DateTime;
						}
						catch (Exception ex)
						{
							m_objLogFile.LogError("ImageItem", "SetAsciiPropertyValue", ex);
						}
					}
					break;

					case "315":
					if (value != null)
					{
						objImageItem.Artist = Convert.ToString(value);
					}
					break;

					case "33432":
					if (value != null)
					{
						objImageItem.Copyright = Convert.ToString(value);
					}
					break;

					case "271":
					if (value != null)
					{
						objImageItem.CameraMake = Convert.ToString(value);
					}
					break;

					case "272":
					if (value != null)
					{
						objImageItem.CameraModel = Convert.ToString(value);
					}
					break;

					case "36868":
					if (value != null)
					{
						objImageItem.DateTimeDigitized = Convert.ToString(value);
					}
					break;

					case "37522":
					if (value != null)
					{
						objImageItem.SubSecTimeDigitized = Convert.ToString(value);
					}
					break;

					case "36867":
					if (value != null)
					{
						objImageItem.DateTimeOriginal = Convert.ToString(value);
					}
					break;

					case "37521":
					if (value != null)
					{
						objImageItem.SubSecTimeOriginal = Convert.ToString(value);

					}
					break;

					case "37520":
					if (value != null)
					{
						objImageItem.SubSecTime = Convert.ToString(value);
					}
					break;

					case "40964":
					if (value != null)
					{
						objImageItem.RelatedSoundFile = Convert.ToString(value);
					}
					break;

					case "34852":
					if (value != null)
					{
						objImageItem.SpectralSensitivity = Convert.ToString(value);
					}
					break;

					case "316":
					if (value != null)
					{
						objImageItem.HostComputer = Convert.ToString(value);
					}
					break;

					case "270":
					if (value != null)
					{
						objImageItem.ImageDescription = Convert.ToString(value);
					}
					break;

					case "333":
					if (value != null)
					{
						objImageItem.InkNames = Convert.ToString(value);
					}
					break;

					case "305":
					if (value != null)
					{
						objImageItem.SoftwareUsed = Convert.ToString(value);
					}
					break;

					case "337":
					if (value != null)
					{
						objImageItem.TargetPrinter = Convert.ToString(value);
					}
					break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "SetAsciiPropertyValue", ex);
			}
			finally
			{
				property = null;
				value = null;
				enc = null;
			}
		}

		/// <summary>
		/// This method is to convert dest latitude in to text.
		/// </summary>
		/// <param name="latRef">Destination latitude reference.</param>
		/// <returns>Destination Latitude string.</returns>
		private string GetDestLatitudeRef(string latRef)
		{
			// Uses the same "N"/"S" table as GetGPSLatitudeRef but has no try/catch; any other
			// letter is returned unchanged.
			string DestLatRef = latRef;
			switch (latRef)
			{
				case "N":
					DestLatRef = "North latitude";
					break;

				case "S":
					DestLatRef = "South latitude";
					break;
			}

			return DestLatRef;
		}

		/// <summary>
		/// This method is to convert GPS Dest distance reference into text.
		/// </summary>
		/// <param name="DestDistRef">GPS dest distance reference.</param>
		/// <returns>GPS destination distance reference string.</returns>
		private string GetGPSDestDistanceRef(string DestDistRef)
		{
			// "K", "M" and "N" become kilometres, miles and knots; any other text is echoed.
			string destDistance = DestDistRef;
			try
			{
				switch (DestDistRef)
				{
					case "K":
						destDistance = "Kilometers";
						break;

					case "M":
						destDistance = "Miles";
						break;

					case "N":
						destDistance = "Knots";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GPSDestDistanceRef", ex);
			}

			return destDistance;
		}

		/// <summary>
		/// This method is to convert GPS track reference into text.
		/// </summary>
		/// <param name="TrackRef">GPS Track reference id value.</param>
		/// <returns>GPS Track Reference string.</returns>
		private string GetGPSTrackRef(string TrackRef)
		{
			// "T" and "M" become true and magnetic direction; other text is echoed.
			string destTrackRef = TrackRef;
			try
			{
				switch (TrackRef)
				{
					case "T":
						destTrackRef = "True direction";
						break;

					case "M":
						destTrackRef = "Magnetic direction";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSTrackRef", ex);
			}

			return destTrackRef;
		}

		/// <summary>
		/// This method is to convert destination bearing reference into text.
		/// </summary>
		/// <param name="DestBearingRef">Dest bearing reference</param>
		/// <returns>Dest bearing reference string.</returns>
		private string GetGPSDestBearingRef(string DestBearingRef)
		{
			// Uses the same true and magnetic table as the track and image-direction references;
			// unmatched text is returned as given.
			string destBearRef = DestBearingRef;
			try
			{
				switch (DestBearingRef)
				{
					case "T":
						destBearRef = "True direction";
						break;

					case "M":
						destBearRef = "Magnetic direction";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSDestBearingRef", ex);
			}

			return destBearRef;
		}

		/// <summary>
		/// This method is to get the image direction reference string.
		/// </summary>
		/// <param name="ImageDirRef">Image direction reference</param>
		/// <returns>Image direction reference.</returns>
		private string GetGPSImageDirectionRef(string ImageDirRef)
		{
			// Maps "T" and "M" for ASCII tag 16 and echoes anything else.
			string gpsDirRef = ImageDirRef;
			try
			{
				switch (ImageDirRef)
				{
					case "T":
						gpsDirRef = "True direction";
						break;

					case "M":
						gpsDirRef = "Magnetic direction";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSImageDirectionRef", ex);
			}

			return gpsDirRef;
		}

		/// <summary>
		/// This method is to convert speed reference code into text.
		/// </summary>
		/// <param name="GpsSpeedRef">Speed reference code.</param>
		/// <returns>Speed reference text.</returns>
		private string GetGPSSpeedRef(string GpsSpeedRef)
		{
			// "K", "M" and "N" give speed units per hour or knots; any other letter is returned as
			// given.
			string gpsSpeedRef = GpsSpeedRef;
			try
			{
				switch (GpsSpeedRef)
				{
					case "K":
						gpsSpeedRef = "Kilometers per hour";
						break;

					case "M":
						gpsSpeedRef = "Miles per hour";
						break;

					case "N":
						gpsSpeedRef = "Knots";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSSpeedRef", ex);
			}

			return gpsSpeedRef;
		}

		/// <summary>
		/// This method is to convert measure mode code into text.
		/// </summary>
		/// <param name="measureMode">Measure mode code</param>
		/// <returns>Measure mode text.</returns>
		private string GetGPSMeasureMode(string measureMode)
		{
			// Only "2" and "3" match; any other code comes back unchanged.
			string gpsMeasureMode = measureMode;
			try
			{
				switch (measureMode)
				{
					case "2":
						gpsMeasureMode = "2-dimensional measurement";
						break;

					case "3":
						gpsMeasureMode = "3-dimensional measurement";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSMeasureMode", ex);
			}

			return gpsMeasureMode;
		}

		/// <summary>
		/// This method is to get the color space string.
		/// </summary>
		/// <param name="colorSpace"></param>
		/// <returns></returns>
		private string GetColorSpaceString(string colorSpace)
		{
			// Unlike the other lookups this never echoes its input. "1" gives "sRGB", and every
			// other value, null included, gives "Uncalibrated", so the raw code of tag 40961 is
			// not preserved.
			string imageColSpace = null;
			try
			{
				switch (colorSpace)
				{
					case "1":
						imageColSpace = "sRGB";
						break;

					default:
						imageColSpace = "Uncalibrated";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetColorSpaceString", ex);
			}

			return imageColSpace;
		}

		/// <summary>
		/// This method is to set the property value of type int16.
		/// </summary>
		/// <param name="property">Image property object.</param>
		/// <param name="objImageItem">Image item object.</param>
		private void SetInt16PropertyValue(PropertyItem property, ref ImageItem objImageItem)
		{
			Object value = null;
			try
			{
				// Reads only the first two bytes as a signed Int16 in machine byte order.
				// Multi-valued tags therefore keep just their first entry, so BitsPerSample for
				// RGB shows one number. Stored values above 32767 come out negative, so 65535
				// becomes "-1". A value under two bytes throws, is logged, and nothing is set.
				value = BitConverter.ToInt16(property.Value, 0);

				// The id's decimal text selects the field. Cases that convert straight to text
				// store the number as is; the others pass it through a lookup that echoes unknown
				// codes.
				switch (property.Id.ToString())
				{
					case "259":
					if (value != null)
					{
						objImageItem.Compression = GetCompression(Convert.ToString(value));
					}
					break;

					case "258":
					if (value != null)
					{
						objImageItem.BitsPerSample = Convert.ToString(value);
					}
					break;

					case "30":
					if (value != null)
					{
						objImageItem.GPSDifferential = GetGPSDifferential(Convert.ToString(value));
					}
					break;

					case "34855":
					if (value != null)
					{
						objImageItem.ISOSpeedRatings = Convert.ToString(value);
					}
					break;

					case "37392":
					if (value != null)
					{
						objImageItem.FocalPlaneResolutionUnit = GetFocalPlaneResolutionUnit(Convert.ToString(value));
					}
					break;

					case "37383":
					if (value != null)
					{
						objImageItem.MeteringMode = GetMeteringModeString(value.ToString());
					}
					break;

					case "531":
					if (value != null)
					{
						objImageItem.YCbCrPositioning = GetYCbCrPositioningString(value.ToString());
					}
					break;

					case "34850":
					if (value != null)
					{
						objImageItem.ExposureProgram = GetExposureProgramString(value.ToString());
					}
					break;

					case "40961":
					if (value != null)
					{
						objImageItem.ColorSpace = GetColorSpaceString(value.ToString());
					}
					break;

					case "37385":
					if (value != null)
					{
						// The flash lookup takes the number rather than its text because it
						// compares a hex rendering of the bits.
						objImageItem.FlashStatus = GetFlashStatus(BitConverter.ToInt16(property.Value, 0));
					}
					break;

                    case "37399":
                    objImageItem.SensingMethod = GetSensingMethod(Convert.ToString(value));
					break;

                    case "37384":
					objImageItem.LightSource = GetExifLightSource(value.ToString());
					break;

                    case "37396":
					objImageItem.SubjectLocation = Convert.ToString(value);
					break;

                    case "41985":
					objImageItem.CustomRendered = GetCustomRenderedString(value.ToString());
					break;

                    case "41987":
					objImageItem.WhiteBalance = GetWhiteBalanceString(value.ToString());
					break;

                    case "41990":
					objImageItem.SceneCaptureType = GetSceneCaptureType(value.ToString());
					break;

                    case "41991":
					objImageItem.GainControl = GetGainControl(value.ToString());
					break;

                    case "41992":
					objImageItem.Contrast = GetContrast(value.ToString());
					break;

                    case "41993":
					objImageItem.Saturation = GetSaturation(value.ToString());
					break;

                    case "41994":
					objImageItem.Sharpness = GetSharpness(value.ToString());
					break;

                    case "41996":
					// This writes the same SubjectDistance property that rational tag 0x9206
					// fills. The text is either a distance quotient or a range name, depending on
					// which tag comes later.
					objImageItem.SubjectDistance = GetSubjectDistanceRange(value.ToString());
					break;

                    case "338":
					objImageItem.ExtraSamples = Convert.ToString(value);
					break;

                    case "266":
					if (value != null)
						objImageItem.FillOrder = GetFillOrder(Convert.ToString(value));
					break;

                    case "290":
					if (value != null)
						objImageItem.GrayResponseUnit = GetGrayResponseUnit(Convert.ToString(value));
					break;

                    case "321":
					objImageItem.HalftoneHints = Convert.ToString(value);
					break;

                    case "332":
					if (value != null)
						objImageItem.Inkset = GetInkSet(Convert.ToString(value));
					break;

                    case "515":
					objImageItem.JPEGRestartInterval = Convert.ToString(value);
					break;

                    case "334":
					objImageItem.NumberOfInks = Convert.ToString(value);
					break;

                    case "274":
					if (value != null)
						objImageItem.Orientation = GetOrientation(Convert.ToString(value));
					break;

                    case "262":
					if (value != null)
						objImageItem.PhotometricInterp = GetPhotometricInterp(Convert.ToString(value));
					break;

                    case "284":
					if (value != null)
						objImageItem.PlanarConfig = GetPlanarConfig(Convert.ToString(value));
					break;

                    case "317":
					if (value != null)
						objImageItem.Predictor = GetPredictor(Convert.ToString(value));
					break;

                    case "339":
					if (value != null)
						objImageItem.SampleFormat = GetSampleFormat(Convert.ToString(value));
					break;

                    case "277":
					objImageItem.SamplesPerPixel = Convert.ToString(value);
					break;

                    case "341":
					objImageItem.SMaxSampleValue = Convert.ToString(value);
					break;

                    case "340":
					objImageItem.SMinSampleValue = Convert.ToString(value);
					break;

                    case "263":
					if (value != null)
						objImageItem.ThreshHolding = GetThreshHolding(Convert.ToString(value));
					break;

                    case "325":
					objImageItem.TileByteCounts = Convert.ToString(value);
					break;

                    case "323":
					objImageItem.TileLength = Convert.ToString(value);
					break;

                    case "324":
					objImageItem.TileOffset = Convert.ToString(value);
					break;

                    case "322":
					objImageItem.TileWidth = Convert.ToString(value);
					break;

                    case "342":
					objImageItem.TransferRange = Convert.ToString(value);
					break;

                    case "265":
					// A boxed short always fits Convert.ToInt16, so the cell sizes set here cannot
					// overflow.
					objImageItem.CellHeight = Convert.ToInt16(value);
					break;

                    case "264":
					objImageItem.CellWidth = Convert.ToInt16(value);
					break;

				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "SetInt16PropertyValue", ex);
			}
			finally
			{
				property = null;
				value = null;
			}
		}

		/// <summary>
		/// This method is to convert the threshhold value into text.
		/// </summary>
		/// <param name="threshold">Threshhold value.</param>
		/// <returns>Threshhold type</returns>
		private string GetThreshHolding(string threshold)
		{
			// Codes "1" to "3" map to dithering names; other codes are echoed.
			string thresh = threshold;
			switch (threshold)
			{
				case "1":
					thresh = "No dithering or halftoning";
					break;
				case "2":
					thresh = "Ordered dither or halftone";
					break;
				case "3":
					thresh = "Randomized dither";
					break;
			}
			return thresh;
		}

		/// <summary>
		/// This methid is to convert sample format id into text.
		/// </summary>
		/// <param name="format">Sample format id.</param>
		/// <returns>Sample Format Type</returns>
		private string GetSampleFormat(string format)
		{
			// Codes "1" to "6" map to format names; the returned strings are used as they stand,
			// spaces included.
			string sampFormat = format;
			switch (format)
			{
				case "1":
					sampFormat = "Unsigned";
					break;
				case "2":
					sampFormat = "Signed ";
					break;
				case "3":
					sampFormat = "Float";
					break;
				case "4":
					sampFormat = "Undefined ";
					break;
				case "5":
					sampFormat = "Complex int";
					break;
				case "6":
					sampFormat = "Complex float";
					break;
			}
			return sampFormat;
		}

		/// <summary>
		/// Thie method is to convert predictor id into text.
		/// </summary>
		/// <param name="predictorVal"></param>
		/// <returns>Predictor type</returns>
		private string GetPredictor(string predictorVal)
		{
			// Maps "1" and "2"; any other predictor code is returned as given.
			string predictor = predictorVal;
			switch (predictorVal)
			{
				case "1":
					predictor = "None";
					break;
				case "2":
					predictor = "Horizontal differencing";
					break;
			}

			return predictor;
		}

		/// <summary>
		/// This method is to convert id into test.
		/// </summary>
		/// <param name="config">Config is.</param>
		/// <returns>Plan config value.</returns>
		private string GetPlanarConfig(string config)
		{
			// "1" gives "Chunky" and "2" gives "Planar"; other text is echoed.
			string configVal = config;
			switch (config)
			{
				case "1":
					configVal = "Chunky";
					break;
				case "2":
					configVal = "Planar";
					break;

			}
			return configVal;
		}

		/// <summary>
		/// This method is to convert photometric interpolation id into text.
		/// </summary>
		/// <param name="interp"></param>
		/// <returns>Photometic interpolation type</returns>
		private string GetPhotometricInterp(string interp)
		{
			// Looks up the photometric code; an unmatched code, such as "7", is echoed.
			string interpolation = interp;
			switch (interp)
			{
				case "0":
					interpolation = "WhiteIsZero";
					break;
				case "1":
					interpolation = "BlackIsZero";
					break;
				case "2":
					interpolation = "RGB";
					break;
				case "3":
					interpolation = "RGB Palette";
					break;
				case "4":
					interpolation = "Transparency Mask";
					break;
				case "5":
					interpolation = "CMYK";
					break;
				case "6":
					interpolation = "YCbCr";
					break;
				case "8":
					interpolation = "CIELab";
					break;
				case "9":
					interpolation = "ICCLab";
					break;
				case "10":
					interpolation = "ITULab";
					break;
				case "32803":
					interpolation = "Color Filter Array";
					break;
				case "32844":
					interpolation = "Pixar LogL";
					break;
				case "32845":
					interpolation = "Pixar LogLuv";
					break;
				case "34892":
					interpolation = "Linear Raw";
					break;
			}

			return interpolation;

		}

		/// <summary>
		/// This method is to convert orientation value into text.
		/// </summary>
		/// <param name="orientation"></param>
		/// <returns>Orientation type</returns>
		private string GetOrientation(string orientation)
		{
			// Codes "1" to "8" give the transform names; "0" or any other code is returned as
			// digits.
			string orien = orientation;
			switch (orientation)
			{
				case "1":
					orien = "Horizontal (normal)";
					break;
				case "2":
					orien = "Mirror horizontal";
					break;
				case "3":
					orien = "Rotate 180";
					break;
				case "4":
					orien = "Mirror vertical";
					break;
				case "5":
					orien = "Mirror horizontal and rotate 270 CW";
					break;
				case "6":
					orien = "Rotate 90 CW";
					break;
				case "7":
					orien = "Mirror horizontal and rotate 90 CW";
					break;
				case "8":
					orien = "Rotate 270 CW";
					break;
			}

			return orien;
		}

		/// <summary>
		/// This method is to convert id into text.
		/// </summary>
		/// <param name="inkSet">inkSet is.</param>
		/// <returns>Ink Set configuration</returns>
		private string GetInkSet(string inkSet)
		{
			// "1" gives "CMYK" and "2" gives "Not CMYK"; others are echoed.
			string inks = inkSet;
			switch (inkSet)
			{
				case "1":
					inks = "CMYK";
					break;
				case "2":
					inks = "Not CMYK";
					break;
			}

			return inks;
		}

		/// <summary>
		/// This method is to convert responce unit id into text.
		/// </summary>
		/// <param name="responceUnit">Responce Unit id.</param>
		/// <returns>Responce unit type</returns>
		private string GetGrayResponseUnit(string responceUnit)
		{
			// Replaces the unit code with a decimal fraction text, so "3" gives "0.0001" and "5"
			// gives "1e-06". Codes outside 1 to 5 are echoed.
			string grayResp = responceUnit;
			switch (responceUnit)
			{
				case "1":
					grayResp = "0.1";
					break;
				case "2":
					grayResp = "0.00";
					break;
				case "3":
					grayResp = "0.0001";
					break;
				case "4":
					grayResp = "1e-05";
					break;
				case "5":
					grayResp = "1e-06";
					break;
			}

			return grayResp;

		}

		/// <summary>
		/// This method is to convert order into text.
		/// </summary>
		/// <param name="order">Order is.</param>
		/// <returns>Fill Order Type</returns>
		private string GetFillOrder(string order)
		{
			// Maps "1" and "2"; unmatched codes are returned as given.
			string filOrder = order;
			try
			{
				switch (order)
				{
					case "1":
						filOrder = "Normal";
						break;
					case "2":
						filOrder = "Reserved";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetFillOrder", ex);
			}
			finally
			{
				order = null;
			}

			return filOrder;
		}

		/// <summary>
		/// This method is to convert sensing id into text.
		/// </summary>
		/// <param name="sensing">Sensing is.</param>
		/// <returns>Sensing Method Type</returns>
		private string GetSensingMethod(string sensing)
		{
			// Codes "1" to "8" give sensor layout names, such as "1" for "Monochrome area"; other
			// codes come back as digits.
			string sensMethod = sensing;
			try
			{
				switch (sensing)
				{
					case "1":
						sensMethod = "Monochrome area";
						break;
					case "2":
						sensMethod = "One-chip color area";
						break;
					case "3":
						sensMethod = "Two-chip color area";
						break;
					case "4":
						sensMethod = "Three-chip color area";
						break;
					case "5":
						sensMethod = "Color sequential area";
						break;
					case "6":
						sensMethod = "Monochrome linear";
						break;
					case "7":
						sensMethod = "Trilinear";
						break;
					case "8":
						sensMethod = "Color sequential linear";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetSensingMethod", ex);
			}

			return (sensMethod);
		}

		/// <summary>
		/// This method is to convert compression id into text.
		/// </summary>
		/// <param name="compression">Compression.</param>
		/// <returns>Compression Type</returns>
		private string GetCompression(string compression)
		{
			// Both "7" and "99" give "JPEG". The input arrives from SetInt16PropertyValue as the
			// text of a signed short, and unmatched codes are echoed.
			string compressType = compression;
			try
			{
				switch (compression)
				{
					case "1":
						compressType = "Uncompressed";
						break;
					case "2":
						compressType = "CCITT 1D";
						break;
					case "3":
						compressType = "T4/Group 3 Fax";
						break;
					case "4":
						compressType = "T6/Group 4 Fax";
						break;
					case "5":
						compressType = "LZW";
						break;
					case "6":
						compressType = "JPEG (old-style)";
						break;
					case "7":
						compressType = "JPEG";
						break;
					case "8":
						compressType = "Adobe Deflate";
						break;
					case "9":
						compressType = "JBIG B&W";
						break;
					case "10":
						compressType = "JBIG Color";
						break;
					case "99":
						compressType = "JPEG";
						break;
					case "262":
						compressType = "Kodak 262";
						break;
					case "32766":
						compressType = "Next";
						break;
					case "32767":
						compressType = "Sony ARW Compressed";
						break;
					case "32769":
						compressType = "Packed RAW";
						break;
					case "32770":
						compressType = "Samsung SRW Compressed";
						break;
					case "32771":
						compressType = "CCIRLEW";
						break;
					case "32773":
						compressType = "PackBits";
						break;
					case "32809":
						compressType = "Thunderscan";
						break;
					case "32867":
						compressType = "Kodak KDC Compressed";
						break;
					case "32895":
						compressType = "IT8CTPAD";
						break;
					case "32896":
						compressType = "IT8LW";
						break;
					case "32897":
						compressType = "IT8MP";
						break;
					case "32898":
						compressType = "IT8BL";
						break;
					case "32908":
						compressType = "PixarFilm";
						break;
					case "32909":
						compressType = "PixarLog";
						break;
					case "32946":
						compressType = "Deflate";
						break;
					case "32947":
						compressType = "DCS";
						break;
					case "34661":
						compressType = "JBIG";
						break;
					case "34676":
						compressType = "SGILog";
						break;
					case "34677":
						compressType = "SGILog24";
						break;
					case "34712":
						compressType = "JPEG 2000";
						break;
					case "34713":
						compressType = "Nikon NEF Compressed";
						break;
					case "34715":
						compressType = "JBIG2 TIFF FX";
						break;
					case "34718":
						compressType = "Microsoft Document Imaging (MDI) Binary Level Codec";
						break;
					case "34719":
						compressType = "Microsoft Document Imaging (MDI) Progressive Transform Codec";
						break;
					case "34720":
						compressType = "Microsoft Document Imaging (MDI) Vector";
						break;
					case "34892":
						compressType = "Lossy JPEG";
						break;
					case "65000":
						compressType = "Kodak DCR Compressed";
						break;
					case "65535":
						compressType = "Pentax PEF Compressed";
						break;

				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetCompression", ex);
			}
			return compressType;
		}

		/// <summary>
		/// This method is to convert focal plane resolution id into text.
		/// </summary>
		/// <param name="ResoultionUnit">Resoultion unit.</param>
		/// <returns>Focal Plane Resolution Unit Type</returns>
		private string GetFocalPlaneResolutionUnit(string ResoultionUnit)
		{
			// Codes "1" to "5" give unit names such as "cm"; other codes are echoed.
			string resUnit = ResoultionUnit;
			try
			{
				switch (ResoultionUnit)
				{
					case "1":
						resUnit = "None";
						break;
					case "2":
						resUnit = "inches";
						break;
					case "3":
						resUnit = "cm";
						break;
					case "4":
						resUnit = "mm";
						break;
					case "5":
						resUnit = "um";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetFocalPlaneResolutionUnit", ex);
			}
			finally
			{
				ResoultionUnit = null;
			}

			return resUnit;
		}

		/// <summary>
		/// This method is to convert differential type value into text.
		/// </summary>
		/// <param name="differentialType">Differential type.</param>
		/// <returns>GPS Differential Type</returns>
		private string GetGPSDifferential(string differentialType)
		{
			// "0" and "1" describe whether differential correction was applied; others are echoed.
			string gpsDif = differentialType;
			try
			{
				switch (differentialType)
				{
					case "0":
						gpsDif = "Measurement without differential correction";
						break;
					case "1":
						gpsDif = "Differential correction applied";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSDifferential", ex);
			}

			return gpsDif;
		}

		/// <summary>
		/// This method is to convert subject distance range into text.
		/// </summary>
		/// <param name="rangeType">Range type.</param>
		/// <returns>Subject Distance Range Type</returns>
		private string GetSubjectDistanceRange(string rangeType)
		{
			// Codes "0" to "3" give range names, and this result overwrites SubjectDistance.
			string distRange = rangeType;
			try
			{
				switch (rangeType)
				{
					case "0":
						distRange = "Unknown";
						break;
					case "1":
						distRange = "Macro";
						break;
					case "2":
						distRange = "Close view";
						break;
					case "3":
						distRange = "Distant view";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetSubjectDistanceRange", ex);
			}

			return distRange;
		}

		/// <summary>
		/// This method is to convert sharpness type id into text.
		/// </summary>
		/// <param name="SharpnessType">Sharpness type.</param>
		/// <returns>Sharpness Type</returns>
		private string GetSharpness(string SharpnessType)
		{
			// "0", "1" and "2" give "Normal", "Soft" and "Hard"; others are echoed.
			string sharpType = SharpnessType;
			try
			{
				switch (SharpnessType)
				{
					case "0":
						sharpType = "Normal";
						break;
					case "1":
						sharpType = "Soft";
						break;
					case "2":
						sharpType = "Hard";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetSharpness", ex);
			}

			return sharpType;
		}

		/// <summary>
		/// This method is to convert the saturation into text.
		/// </summary>
		/// <param name="SaturationType">Saturation type.</param>
		/// <returns>Saturation Type</returns>
		private string GetSaturation(string SaturationType)
		{
			// "0", "1" and "2" give saturation names; others are echoed.
			string satType = SaturationType;
			try
			{
				switch (SaturationType)
				{
					case "0":
						satType = "Normal";
						break;
					case "1":
						satType = "Low saturation";
						break;
					case "2":
						satType = "High saturation";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetSaturation", ex);
			}

			return satType;
		}

		/// <summary>
		/// This method is to convert contrast type id into text.
		/// </summary>
		/// <param name="ContrastType">Contrast type.</param>
		/// <returns>Contrast Type</returns>
		private string GetContrast(string ContrastType)
		{
			// Uses the same three-name table as GetSharpness and echoes unmatched codes.
			string conType = ContrastType;
			try
			{
				switch (ContrastType)
				{
					case "0":
						conType = "Normal";
						break;
					case "1":
						conType = "Soft";
						break;
					case "2":
						conType = "Hard";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetContrast", ex);
			}

			return conType;
		}

		/// <summary>
		/// This method is to convert scene capture type id into text.
		/// </summary>
		/// <param name="type">Capture type.</param>
		/// <returns>Scene Capture Type</returns>
		private string GetSceneCaptureType(string type)
		{
			// Codes "0" to "3" give scene names; others are echoed.
			string captureType = type;
			try
			{
				switch (type)
				{
					case "0":
						captureType = "Standard";
						break;
					case "1":
						captureType = "Landscape";
						break;
					case "2":
						captureType = "Portrait";
						break;
					case "3":
						captureType = "Night scene";
						break;
				}

			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetSceneCaptureType", ex);
			}
			return captureType;
		}

		/// <summary>
		/// This method is to convert or to covert gain control id into text.
		/// </summary>
		/// <param name="controlType">Control type.</param>
		/// <returns>Gain Control Type.</returns>
		private string GetGainControl(string controlType)
		{
			// Codes "0" to "4" give gain names; others are echoed.
			string gainType = controlType;
			try
			{
				switch (controlType)
				{
					case "0":
						gainType = "None";
						break;
					case "1":
						gainType = "Low gain up";
						break;
					case "2":
						gainType = "High gain up";
						break;
					case "3":
						gainType = "Low gain down";
						break;
					case "4":
						gainType = "High gain down";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGainControl", ex);
			}
			return gainType;
		}

		/// <summary>
		/// This method is to convert whit balance id into text.
		/// </summary>
		/// <param name="WhiteBalance">White balance id</param>
		/// <returns>White balance type.</returns>
		private string GetWhiteBalanceString(string WhiteBalance)
		{
			// "0" and "1" give auto or manual; others are echoed.
			string whBalance = WhiteBalance;
			try
			{
				switch (WhiteBalance)
				{
					case "0":
						whBalance = "Auto white balance";
						break;

					case "1":
						whBalance = "Manual white balance";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetWhiteBalanceString", ex);
			}

			return whBalance;
		}

		/// <summary>
		/// This method is to convert GPS status id into text.
		/// </summary>
		/// <param name="Status">Status is</param>
		/// <returns>GPS Status type</returns>
		private string GetGPSStatus(string Status)
		{
			// "A" and "V" are mapped to status text; any other letter is returned as given.
			string gpsStatus = Status;
			try
			{
				switch (Status)
				{
					case "A":
						gpsStatus = "Measurement is in progress";
						break;
					case "V":
						gpsStatus = "Measurement is Interoperability";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSStatus", ex);
			}
			return gpsStatus;
		}

		/// <summary>
		/// This method is to convert the exposure program string.
		/// </summary>
		/// <param name="GetExposureProgram">Exposure program id.</param>
		/// <returns>Exposure Program Type</returns>
		private string GetExposureProgramString(string GetExposureProgram)
		{
			// ToString() runs before the try, so a null argument would throw
			// NullReferenceException out to the caller's catch. From SetInt16PropertyValue the
			// argument is always the text of a number.
			string exposure = GetExposureProgram.ToString();
			try
			{
				switch (GetExposureProgram)
				{
					case "0":
						exposure = "Not defined";
						break;
					case "1":
						exposure = "Manual";
						break;
					case "2":
						exposure = "Normal program";
						break;
					case "3":
						exposure = "Aperture Priority";
						break;
					case "4":
						exposure = "Shutter Priority";
						break;
					case "5":
						exposure = "Creative program";
						break;
					case "6":
						exposure = "Action program";
						break;
					case "7":
						exposure = "Portrait mode";
						break;
					case "8":
						exposure = "Landscape mode";
						break;
					case "9":
						exposure = "Blub";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetExposureProgramString", ex);
			}
			return exposure;
		}

		/// <summary>
		/// This method is to convert decimal to hexa.
		/// </summary>
		/// <param name="DecimalNum">Decimal number.</param>
		/// <returns>Converted hex</returns>
		internal string ConvertDecimalToHex(int DecimalNum)
		{
			// Builds uppercase hex by taking the value mod 16, prepending that digit and dividing
			// by 16 until nothing is left. For 26 the remainder is 10 ("A") and then 1, giving
			// "1A"; 255 gives "FF". Zero is handled before the loop and gives "0". A negative
			// number skips both and returns null. No leading zeros are added, so GetFlashStatus
			// pads the result itself.
			string hexa = null;
			string hexaVal = null;
			try
			{
				if (DecimalNum == 0)
				{
					hexaVal = "0";
				}
				while (DecimalNum > 0)
				{
					int remainder = DecimalNum % 16;

					switch (remainder.ToString())
					{
						case "10":
							hexa = "A";
							break;
						case "11":
							hexa = "B";
							break;
						case "12":
							hexa = "C";
							break;
						case "13":
							hexa = "D";
							break;
						case "14":
							hexa = "E";
							break;
						case "15":
							hexa = "F";
							break;
						default:
							hexa = remainder.ToString();
							break;
					}
					hexaVal = (hexa + hexaVal);
					DecimalNum = DecimalNum / 16;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "ConvertDecimalToHex", ex);
			}
			return hexaVal;
		}

		/// <summary>
		/// This method is to convert YCbCr positioning id into text.
		/// </summary>
		/// <param name="YCbCrPositioning">YCbCr id.</param>
		/// <returns>YcbCr type</returns>
		private string GetYCbCrPositioningString(string YCbCrPositioning)
		{
			// "1" gives "Centered" and "2" gives "CoSited"; others are echoed.
			string YCbCrVal = YCbCrPositioning.ToString();
			try
			{
				switch (YCbCrPositioning)
				{
					case "1":
						YCbCrVal = "Centered";
						break;
					case "2":
						YCbCrVal = "CoSited";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetYCbCrPositioningString", ex);
			}

			return YCbCrVal;
		}

		/// <summary>
		/// This method is to convert metering type id into text.
		/// </summary>
		/// <param name="MeteringNum">Metering type id.</param>
		/// <returns>Metering Mode</returns>
		private string GetMeteringModeString(string MeteringNum)
		{
			// Codes "0" to "6" and "255" give metering names; other codes are returned as digits.
			string MeteringMode = MeteringNum.ToString();
			try
			{
				switch (MeteringNum)
				{
					case "0":
						MeteringMode = "Unknown";
						break;
					case "1":
						MeteringMode = "Average";
						break;
					case "2":
						MeteringMode = "CenterWeightedAverage";
						break;
					case "3":
						MeteringMode = "Spot";
						break;
					case "4":
						MeteringMode = "MultiSpot";
						break;
					case "5":
						MeteringMode = "Pattern";
						break;
					case "6":
						MeteringMode = "Partial";
						break;
					case "255":
						MeteringMode = "Other";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetMeteringModeString", ex);
			}
			return MeteringMode;
		}

		/// <summary>
		/// This method is to convert undefined properties into text.
		/// </summary>
		/// <param name="PropertyItem">Image property.</param>
		/// <param name="objImageItem">Image item object.</param>
		private void SetUndefinedProperValue(PropertyItem PropertyItem, ref ImageItem objImageItem)
		{
			// Handles undefined-type tags by id. Version and comment tags are decoded with
			// Encoding.Default, whose code page depends on the platform, and the whole value is
			// decoded, any extra bytes included. MakerNote is not decoded; only its length is
			// recorded, so a 1000-byte note gives "EXIF UNDEFINED (1000)".
			byte[] ByteVal = PropertyItem.Value;

			try
			{
				switch (PropertyItem.Id.ToString())
				{
					case "0":
						objImageItem.GPSVersion = GetGPSVersion(ByteVal);
						break;

					case "36864":
						objImageItem.ExifVersion = Encoding.Default.GetString(ByteVal);
						break;

					case "37121":
						objImageItem.ComponentsConfiguration = GetComponentsConfiguration(ByteVal);
						break;

					case "37500":
						objImageItem.MakerNote = "EXIF UNDEFINED (" + ByteVal.Length.ToString() + ")";
						break;

					case "37510":
						objImageItem.UserComment = Encoding.Default.GetString(ByteVal); ;
						break;

					case "40960":
						objImageItem.FlashpixVersion = Encoding.Default.GetString(ByteVal); ;
						break;

					case "41728":
						// The code is the value's single byte, compared as decimal text.
						objImageItem.FileSource = GetFileSource(ByteVal[0].ToString());
						break;

					case "41729":
						// As for FileSource, only the first byte is used; an empty value throws
						// and is logged by the catch below.
						objImageItem.SceneType = GetSceneType(ByteVal[0].ToString());
						break;

					default:
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetProperValue", ex);
			}
			finally
			{
				PropertyItem = null;
			}

		}

		/// <summary>
		/// This method is to convert scene type id into text.
		/// </summary>
		/// <param name="sceneType">Seen type.</param>
		/// <returns>Seen type</returns>
		private string GetSceneType(string sceneType)
		{
			// Only "1" is mapped; any other code is returned as given.
			string sType = sceneType;
			try
			{
				switch (sceneType)
				{
					case "1":
						sType = "Directly photographed.";
						break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetSceneType", ex);
			}
			return sType;
		}

		/// <summary>
		/// This method is to convert file source id into text.
		/// </summary>
		/// <param name="Source">Source id.</param>
		/// <returns>File Source Type</returns>
		private string GetFileSource(string Source)
		{
			// "1", "2" and "3" give scanner or camera names; others are echoed.
			string softWare = Source;
			switch (Source)
			{
				case "1":
					softWare = "Film Scanner";
					break;

				case "2":
					softWare = "Reflection Print Scanner";
					break;

				case "3":
					softWare = "Digital Camera";
					break;
			}

			Source = null;
			return softWare;

		}

		/// <summary>
		/// This method is to convert GPS version value into text.
		/// </summary>
		/// <param name="propValue">Property value</param>
		/// <returns>GPS version string</returns>
		private string GetGPSVersion(Byte[] propValue)
		{
			// Each of the first four bytes is turned into hex by ConvertDecimalToHex and joined
			// inside brackets. Bytes 2, 2, 0, 0 give "(2, 2, 0, 0)", and a byte of 10 would show
			// as "A". int.TryParse of a byte's decimal text always succeeds.
			int versionPart;
			string hexVersion = null;
			try
			{
				int.TryParse(propValue[0].ToString(), out versionPart);
				hexVersion = hexVersion + "(" + ConvertDecimalToHex(versionPart);

				int.TryParse(propValue[1].ToString(), out versionPart);
				hexVersion = hexVersion + ", " + ConvertDecimalToHex(versionPart);

				int.TryParse(propValue[2].ToString(), out versionPart);
				hexVersion = hexVersion + ", " + ConvertDecimalToHex(versionPart);

				// With fewer than four bytes, reading a missing byte throws. The catch logs it,
				// and the text built so far, such as "(2, 2", is returned without the closing
				// bracket.
				int.TryParse(propValue[3].ToString(), out versionPart);
				hexVersion = hexVersion + ", " + ConvertDecimalToHex(versionPart) + ")";
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetGPSVersion", ex);
			}
			finally
			{
				propValue = null;
			}


			return hexVersion;
		}

		/// <summary>
		/// This method is to convert component configuration string into text.
		/// </summary>
		/// <param name="componentsConfig">Components config.</param>
		/// <returns>Components configuration string</returns>
		private string GetComponentsConfiguration(byte[] componentsConfig)
		{
			// Decodes only when the first byte is 1. Otherwise, or for an empty array (which
			// throws and is logged), null is returned. Each byte adds a comma and a channel name,
			// so bytes 1, 2, 3, 0 give ",Y,Cb,Cr,(0)" before trimming. Bytes with any other value
			// add nothing.
			string configString = null;
			try
			{
				if (componentsConfig[0] == 1)
				{
					for (int i = 0; i < componentsConfig.Length; i++)
					{
						switch (componentsConfig[i].ToString())
						{
							case "0":
							configString += ",(0)";
							break;
							case "1":
							configString += ",Y";
							break;
							case "2":
							configString += ",Cb";
							break;
							case "3":
							configString += ",Cr";
							break;
							case "4":
							configString += ",R";
							break;
							case "5":
							configString += ",G";
							break;
							case "6":
							configString += ",B";
							break;
							case "Other":
							configString += ",reserved";
							break;
						}
					}

					if (!string.IsNullOrEmpty(configString))
					{
						// Trim(',') removes commas at both ends, which strips the leading comma
						// each entry added.
						configString = configString.Trim(',');
					}
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetComponentsConfiguration", ex);
			}

			return configString;
		}

		/// <summary>
		/// This method is to convert flash status into text.
		/// </summary>
		/// <param name="FlashStatus">Flash status.</param>
		/// <returns>Flash Status</returns>
		private string GetFlashStatus(int FlashStatus)
		{
			// Turns the flash bits into hex, left-pads to four digits and matches the padded text.
			// 25 is hex "19", padded "0019", giving "Flash fired, auto mode", and 0 becomes
			// "0000". Codes with no case return their decimal text. A negative value gives null
			// hex, skips the padding, and also falls through to the decimal text.
			string flashMode = null;
			try
			{
				string hexFlashStatus = ConvertDecimalToHex(FlashStatus);

				if (!string.IsNullOrEmpty(hexFlashStatus))
				{
					hexFlashStatus = hexFlashStatus.PadLeft(4, '0');
				}

				//To find out what the Flash is doing
				switch (hexFlashStatus)
				{
					case "0000":
					flashMode = "Flash did not fire";
					break;

					case "0001":
					flashMode = "Flash fired";
					break;

					case "0005":
					flashMode = "Strobe return light not detected";
					break;

					case "0007":
					flashMode = "Strobe return light detected";
					break;

					case "0009":
					flashMode = "Flash fired, compulsory flash mode";
					break;

					case "000D":
					flashMode = "Flash fired, compulsory flash mode, return light not detected";
					break;

					case "000F":
					flashMode = "Flash fired, compulsory flash mode, return light detected";
					break;

					case "0010":
					flashMode = "Flash did not fire, compulsory flash mode";
					break;

					case "0018":
					flashMode = "Flash did not fire, auto mode";
					break;

					case "0019":
					flashMode = "Flash fired, auto mode";
					break;

					case "001D":
					flashMode = "Flash fired, auto mode, return light not detected";
					break;

					case "001F":
					flashMode = "Flash fired, auto mode, return light detected";
					break;

					case "0020":
					flashMode = "No flash function";
					break;

					case "0041":
					flashMode = "Flash fired, red-eye reduction mode";
					break;

					case "0045":
					flashMode = "Flash fired, red-eye reduction mode, return light not detected";
					break;

					case "0047":
					flashMode = "Flash fired, red-eye reduction mode, return light detected";
					break;

					case "0049":
					flashMode = "Flash fired, compulsory flash mode, red-eye reduction mode";
					break;

					case "004D":
					flashMode = "Flash fired, compulsory flash mode, red-eye reduction mode, return light not detected";
					break;

					case "0000 ":
					flashMode = "Flash did not fire";
					break;

					case "004F":
					flashMode = "Flash fired, compulsory flash mode, red-eye reduction mode, return light detected";
					break;

					case "0059":
					flashMode = "Flash fired, auto mode, red-eye reduction mode";
					break;

					case "005D":
					flashMode = "Flash fired, auto mode, return light not detected, red-eye reduction mode";
					break;

					case "005F":
					flashMode = "Flash fired, auto mode, return light detected, red-eye reduction mode";
					break;

					default:
					flashMode = FlashStatus.ToString();
					break;
				}
			}
			catch (Exception ex)
			{
				m_objLogFile.LogError("ImageItem", "GetFlashStatus", ex);
			}

			return flashMode;
		}

		/// <summary>
		/// This method is to check the given id is number or not.
		/// </summary>
		/// <param name="tagId">Tag id</param>
		/// <returns>True | False</returns>
		private bool IsNumber(PropertyTagId tagId)
		{
			// For an enum value with no named member, Enum.ToString gives its number. This returns
			// true only when the text is non-empty and every character is a digit. A negative
			// number contains '-' and gives false.
			bool allDigits = false;
			string id = tagId.ToString();
			for (int i = 0; i < id.Length; i++)
			{
				if (!Char.IsDigit(id[i]))
				{
					return false;
				}

				allDigits = true;
			}

			return allDigits;
		}

		/// <summary>
		/// This method is to convert a number into an enum value.
		/// </summary>
		/// <typeparam name="T">Enum type</typeparam>
		/// <param name="number"></param>
		/// <returns></returns>
		T NumToEnum<T>(int number)
		{
			// Enum.ToObject wraps the number without checking that T defines it, so 999 gives a T
			// holding 999. A T that is not an enum makes it throw ArgumentException.
			return (T)Enum.ToObject(typeof(T), number);
		}
		#endregion
	}
}

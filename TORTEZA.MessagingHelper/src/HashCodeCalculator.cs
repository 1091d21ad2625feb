/*
 * Builds hex fingerprints of mail, appointment and document items, digests of files, and unhashed
 * keys for contact, calendar, journal, task and note items. Item fingerprints join chosen values
 * into one string, either from a caller's list of property names read by reflection or from a
 * fixed comma-separated field set. The joined text then goes to createMD5Hash, CreateSHA1Hash or
 * CreateSHA256Hash, which encode it as ASCII and return uppercase hex, or an empty string for
 * empty input. Dates inside the fixed fingerprints pass through createDateTime, while the unhashed
 * keys use ANSIDateFormat. File digests stream the file in ChunkSize blocks, and the hashing and
 * key methods catch their own exceptions, mostly logging them through the shared static logger, so
 * callers get an empty string, null or an empty dictionary rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Reflection;
using System.IO;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.MessagingHelper
{
    /// <summary>
    /// Holds no per-item state: besides the shared logger, its only field is ChunkSize, which is
    /// set once in the constructor. So one instance can fingerprint any number of items, and no
    /// call depends on an earlier one.
    /// </summary>
    class HashCodeCalculator
    {

        /// <summary>
        /// Created once for the type and shared by every instance. Each method passes the class
        /// name and its own label as the source of a log entry.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger("HashCodeCalculator");
        /// <summary>
        /// Block size in bytes for the two file-digest methods, set only by the constructor. Both
        /// methods allocate a fresh array of this size for every read.
        /// </summary>
        int ChunkSize;
        public HashCodeCalculator()
        {
            // The read block size is HASH_BUFFERSIZE multiplied by 1000 bytes, and each file hash
            // allocates two buffers of this size.
            ChunkSize = ConstantParameters.HASH_BUFFERSIZE * 1000;
        }

        /// <summary>
        /// Joins the string forms of the named public properties of pObj in list order, with no
        /// separator, and hashes them with the chosen algorithm. Names that do not exist, and null
        /// or empty values, add nothing. Because there is no separator, "ab"+"c" and "a"+"bc"
        /// produce the same input. If pHash is not MD5, SHA1 or SHA256, the unhashed concatenation
        /// is returned.
        /// </summary>
        internal string getHash(object pObj, List<string> pHashPropertiesList, 
            enum_hash pHash)
        {
            // sHash stays empty when the outer catch fires, for example on a null property list
            // whose Count throws, so the caller gets an empty string rather than null.
            string sHash = string.Empty;
            string sProperties = string.Empty;
            try
            {
                // Names are taken in list order, so reordering the list changes the digest even
                // when the same properties are named. A duplicate name appends its value twice:
                // ["Subject","Subject"] with a value of "Hi" joins to "HiHi".
                for (int iIndex = 0; iIndex < pHashPropertiesList.Count; iIndex++)
                {
                    try
                    {
                        // A null pObj makes GetType throw here. The inner catch logs it once per
                        // name and nothing is appended, so for a digest algorithm the result is an
                        // empty string, because the hash helpers return empty for empty input.
                        Type type = pObj.GetType();
                        // Property lookup is case-sensitive and uses only public instance
                        // properties of the runtime type.
                        if (type.GetProperty(pHashPropertiesList[iIndex]) != null)
                        {
                            // The property is looked up a second time to read its value.
                            // Convert.ToString turns a null value into an empty string, which the
                            // next check skips. It formats non-string values such as dates and
                            // numbers with the current culture, so the same item can hash
                            // differently under another culture setting. An indexed property
                            // throws on GetValue with no index and is logged by the inner catch.
                            string strProperty =
                                Convert.ToString(type.GetProperty(pHashPropertiesList[iIndex]).GetValue(pObj, null));
                            if (!string.IsNullOrEmpty(strProperty))
                                sProperties += strProperty;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the failing name is skipped. The loop goes on with the next name
                        // and keeps the text built so far.
                        m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode: While reading property in default case : property is :" + pHashPropertiesList[iIndex], ex);
                    }
                }
                // The algorithm is chosen only after all names are joined, so the joined text is
                // the same for every algorithm and only the final step differs.
                switch (pHash)
                {

                    case enum_hash.MD5:
                        // An empty join hashes to an empty string here, not to the digest of empty
                        // input, because the helpers skip null or empty text.
                        sHash = createMD5Hash(sProperties);
                        break;
                    case enum_hash.SHA1:
                        sHash = CreateSHA1Hash(sProperties);
                        break;
                    case enum_hash.SHA256:
                        sHash = CreateSHA256Hash(sProperties);
                        break;
                    default:
                        // This branch returns the raw joined text rather than a digest.
                        sHash = sProperties;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Reached for failures outside the per-name catch, such as a null list.
                m_objLogFile.LogError("HashCodeCalculator", " == getMD5Hash ", ex);
            }
            return sHash;
        }

        /// <summary>
        /// Returns the uppercase hex digest of the file, with no dashes, or an empty string when
        /// the file is absent, the algorithm is not MD5, SHA1 or SHA256, or hashing fails. The
        /// three cases differ only in the text written to the log.
        /// </summary>
        internal string getHash(string pFilePath, enum_hash pHash)
        {
            // Initialised empty, so every path that does not produce a digest returns an empty
            // string. That includes an algorithm value outside the three cases.
            string strFileHash = string.Empty;
            try
            {

                // File.Exists also returns false for a null, empty or malformed path and for a
                // file the process cannot see. Those cases take the logged else branch instead of
                // throwing.
                if (File.Exists(pFilePath))
                {
                    // There is no default case. An algorithm outside the three leaves the result
                    // empty and writes no log entry.
                    switch (pHash)
                    {

                        // Each case asks ComputeHashForFile for the raw digest and renders it with
                        // BitConverter, which writes pairs such as "0A-FF". Removing the dashes
                        // gives the same uppercase hex form that createMD5Hash produces.
                        case enum_hash.MD5:
                            try
                            {
                                // If ComputeHashForFile returns null, BitConverter throws. The
                                // exception is logged and the result stays empty.
                                strFileHash = BitConverter.ToString(ComputeHashForFile(pFilePath, pHash)).Replace("-", "");
                            }
                            catch (Exception ex)
                            {
                                // A failure here leaves the result empty and leaves the switch.
                                // The outer catch is not reached.
                                m_objLogFile.LogError("HashCodeCalculator", " ==> getHash ", ex);
                            }
                            break;
                        case enum_hash.SHA1:
                            try
                            {
                                // Same rendering as the MD5 case. A 20-byte SHA-1 digest becomes
                                // 40 hex characters.
                                strFileHash = BitConverter.ToString(ComputeHashForFile(pFilePath, pHash)).Replace("-", "");
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.LogError("HashCodeCalculator", " ==> getHash ", ex);
                            }
                            break;
                        case enum_hash.SHA256:
                            try
                            {
                                // A 32-byte SHA-256 digest becomes 64 hex characters.
                                strFileHash = BitConverter.ToString(ComputeHashForFile(pFilePath, pHash)).Replace("-", "");
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.LogError("HashCodeCalculator", " ==> getHash256 ", ex);
                            }
                            break;

                    }
                }
                else
                {
                    // The path itself is not written to this entry, only the fixed message and an
                    // empty detail.
                    m_objLogFile.LogError("HashCodeCalculator", " == getMD5Hash : File hash :- Hash is empty since file not present.", "");
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the per-case handlers and still returns the
                // empty result.
                m_objLogFile.LogError("HashCodeCalculator", " == getMD5Hash : File hash :- ", ex);
            }
            return strFileHash;
        }



        /// <summary>
        /// Streams a file through one hash algorithm in blocks of ChunkSize bytes and returns the
        /// raw digest. It returns null when pHash is not MD5, SHA1 or SHA256, or when any exception
        /// occurs, for example a missing or locked file. The file is opened with FileShare.Read, so
        /// other readers can keep it open during hashing.
        /// </summary>
        public  byte[] ComputeHashForFile(string pPath, enum_hash pHash)
        {
            // bytesRead holds the size of the block just read ahead. offset holds the size of the
            // block about to be hashed.
            int bytesRead;
            int offset;
            int sumRead = 0;
            // At most one of these is created, the one matching pHash. The others stay null and
            // are never touched, because every later switch uses the same cases.
            MD5 md5Hash = null;
            SHA1 sha1Hash = null;
            SHA256 sha256Hash = null;
            byte[] FirstChunk;
            byte[] SecondChunk;
            // Stays null on any failure or unsupported algorithm, and that null is what the caller
            // receives.
            byte[] FileHash = null;
            try
            {

                // With an algorithm outside the three, no hasher is created. The file is still
                // read to its end with no transform, and null is returned.
                switch (pHash)
                {

                    case enum_hash.MD5:
                        md5Hash = MD5.Create();
                        break;
                    case enum_hash.SHA1:
                        sha1Hash = SHA1.Create();
                        break;
                    case enum_hash.SHA256:
                        sha256Hash = SHA256.Create();
                        break;
                }
                // The loop reads one block ahead. A block is passed to TransformFinalBlock only
                // once the next read returns 0 bytes, which marks it as the last block. An empty
                // file reaches TransformFinalBlock with a count of 0, which still yields the
                // digest of empty input.
                SecondChunk = new byte[ChunkSize];
                // FileMode.Open throws for a missing file, and a locked file can throw as well.
                // Either exception lands in the silent catch below, so this method writes no log
                // entry of its own.
                Stream fileStream = new FileStream(pPath, FileMode.Open, FileAccess.Read,FileShare.Read);
                // The first read primes the read-ahead before the loop. For an empty file it
                // returns 0, so the loop body runs exactly once.
                bytesRead = fileStream.Read(SecondChunk, 0, SecondChunk.Length);
                sumRead += bytesRead;
                // Worked example for a 2,500,000-byte file with full reads of 1,024,000 bytes. The
                // first pass hashes 1,024,000 bytes with TransformBlock. The second pass hashes
                // another 1,024,000 while the read-ahead gets 452,000. The third pass reads 0 and
                // sends the final 452,000 bytes to TransformFinalBlock.
                do
                {
                    offset = bytesRead;
                    // A new buffer is allocated for every read, so the block being hashed is never
                    // overwritten by the read-ahead.
                    FirstChunk = SecondChunk;
                    SecondChunk = new byte[ChunkSize];
                    // A single Read may return fewer bytes than the buffer holds. Only the first
                    // offset bytes are hashed, so a short read does not add zero padding to the
                    // digest.
                    bytesRead = fileStream.Read(SecondChunk, 0, SecondChunk.Length);
                    sumRead += bytesRead;
                    // A read of zero bytes marks the end of the file, so the block held in
                    // FirstChunk is the last one.
                    if (bytesRead == 0)
                    {
                        switch (pHash)
                        {

                            case enum_hash.MD5:
                                // TransformFinalBlock adds the last offset bytes and completes the
                                // digest. No block may be added to this hasher after it.
                                md5Hash.TransformFinalBlock(FirstChunk, 0, offset);
                                break;
                            case enum_hash.SHA1:
                                sha1Hash.TransformFinalBlock(FirstChunk, 0, offset);
                                break;
                            case enum_hash.SHA256:
                                sha256Hash.TransformFinalBlock(FirstChunk, 0, offset);
                                break;
                        }
                    }
                    else
                    {

                        switch (pHash)
                        {

                            case enum_hash.MD5:
                                // TransformBlock adds the first offset bytes. Passing the same
                                // array and offset as the output buffer leaves the data unchanged.
                                md5Hash.TransformBlock(FirstChunk, 0, offset, FirstChunk, 0);
                                break;
                            case enum_hash.SHA1:
                                sha1Hash.TransformBlock(FirstChunk, 0, offset, FirstChunk, 0);
                                break;
                            case enum_hash.SHA256:
                                sha256Hash.TransformBlock(FirstChunk, 0, offset, FirstChunk, 0);
                                break;
                        }
                    }
                } while (bytesRead != 0);
                // The stream is closed only on the success path. If an exception is thrown, the
                // catch below leaves it unclosed.
                fileStream.Close();

                
                // Mirrors the switch that created the hasher, so the hasher read here is the
                // non-null one.
                switch (pHash)
                {

                    case enum_hash.MD5:
                        // The Hash property is valid only after TransformFinalBlock has run, which
                        // the loop guarantees on the success path.
                        FileHash = md5Hash.Hash;
                        break;
                    case enum_hash.SHA1:
                        FileHash = sha1Hash.Hash;
                        break;
                    case enum_hash.SHA256:
                         FileHash = sha256Hash.Hash;
                        break;
                }

            }
            catch (Exception )
            {
               
            }
            // Raw bytes: 16 for MD5, 20 for SHA-1 and 32 for SHA-256. getHash turns them into hex.
            return (FileHash);
        }

        /// <summary>
        /// Computes MD5, SHA-1 and SHA-256 in a single pass over the file, using the same
        /// read-ahead loop as ComputeHashForFile. Each digest is added to the dictionary as
        /// uppercase hex without dashes. If reading fails, the dictionary is returned empty. If one
        /// digest cannot be read, only that key is missing.
        /// </summary>
        public Dictionary<enum_hash, string> ComputeAllHashForFile(string pPath)
        {
            // Same read-ahead variables as ComputeHashForFile. The difference is that every block
            // feeds three hashers.
            int bytesRead;
            int offset;
            int sumRead = 0;
            MD5 md5Hash = null;
            SHA1 sha1Hash = null;
            SHA256 sha256Hash = null;
            byte[] FirstChunk;
            byte[] SecondChunk;
            // Created before the try, so the caller always gets a dictionary and never null.
            Dictionary<enum_hash, string> dicFileHash = new Dictionary<enum_hash, string>();
            try
            {
                // All three hashers are created up front, so one read of the file yields every
                // digest. A 2,500,000-byte file is read once rather than three times.
                md5Hash = MD5.Create();
                sha1Hash = SHA1.Create();
                sha256Hash = SHA256.Create();
                SecondChunk = new byte[ChunkSize];
                // A missing or locked file throws here, before any digest exists. The silent catch
                // then returns the dictionary with no keys.
                Stream fileStream = new FileStream(pPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                // Primes the read-ahead exactly as in ComputeHashForFile. An empty file gives 0
                // here and one pass of the loop.
                bytesRead = fileStream.Read(SecondChunk, 0, SecondChunk.Length);
                sumRead += bytesRead;
                do
                {
                    offset = bytesRead;
                    FirstChunk = SecondChunk;
                    SecondChunk = new byte[ChunkSize];
                    bytesRead = fileStream.Read(SecondChunk, 0, SecondChunk.Length);
                    sumRead += bytesRead;
                    if (bytesRead == 0)
                    {
                        // All three algorithms must receive identical blocks in the same order.
                        // Otherwise the digests would not describe the same bytes.
                        md5Hash.TransformFinalBlock(FirstChunk, 0, offset);
                        sha1Hash.TransformFinalBlock(FirstChunk, 0, offset);
                        sha256Hash.TransformFinalBlock(FirstChunk, 0, offset);
                    }
                    else
                    {
                        // Each hasher gets the same offset bytes from the shared FirstChunk. The
                        // output copy each call makes points back at the same array and offset, so
                        // the second and third hashers see unchanged data.
                        md5Hash.TransformBlock(FirstChunk, 0, offset, FirstChunk, 0);
                        sha1Hash.TransformBlock(FirstChunk, 0, offset, FirstChunk, 0);
                        sha256Hash.TransformBlock(FirstChunk, 0, offset, FirstChunk, 0);
                    }
                } while (bytesRead != 0);
                fileStream.Close();

                try
                {
                    // Each key is added in its own try, so a failure on one digest does not stop
                    // the others. The dictionary is new, so no Add can hit a duplicate key.
                    dicFileHash.Add(enum_hash.MD5, BitConverter.ToString(md5Hash.Hash).Replace("-", ""));
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("HashCodeCalculator", " ==> ComputeAllHashForFile ", ex);
                }
                try
                {
                    dicFileHash.Add(enum_hash.SHA1, BitConverter.ToString(sha1Hash.Hash).Replace("-", ""));
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("HashCodeCalculator", " ==> ComputeAllHashForFile ", ex);
                }
                try
                {
                    dicFileHash.Add(enum_hash.SHA256, BitConverter.ToString(sha256Hash.Hash).Replace("-", ""));
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("HashCodeCalculator", " ==> ComputeAllHashForFile ", ex);
                }
                       

            }
            catch (Exception)
            {
               
            }
            // May hold fewer than three keys, so each lookup needs a presence check such as
            // TryGetValue.
            return dicFileHash;
        }

        /// <summary>
        /// Builds a mail fingerprint from a configurable property list, in list order, with no
        /// separators between parts. The names "attachmentsfilename", "attachmentcount" and "body"
        /// are matched case-insensitively and get special handling. Every other name is read
        /// through reflection, which is case-sensitive. If nothing is appended, HashCode stays null
        /// and createMD5Hash returns an empty string.
        /// </summary>
        internal string getMailHashCode(Mail p_objMail, List<string> MD5PropertyList)
        {
            // HashCode starts as null, not empty. += on a null string acts like concatenation with
            // empty, so the first part appended becomes the whole value.
            string HashCode = null;
            string mailFrom = string.Empty;
            string sendDateTime = string.Empty;
            string attachment = string.Empty;
            string mySubject = string.Empty;
            try
            {
                // A null list is only logged. The foreach that follows then throws, and the outer
                // catch returns null.
                if (MD5PropertyList == null)
                    m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode: MD5PropertyList is null", "");
                // Entries are handled in list order, and each adds its part directly after the
                // previous one. A duplicate entry adds its part again.
                foreach (string propertyname in MD5PropertyList)
                {
                    try
                    {
                        // Only the three special names are compared after lowercasing, so "Body",
                        // "BODY" and "body" all take the body branch. The default branch below
                        // passes the name to reflection unchanged.
                        switch (propertyname.ToLower())
                        {
                            case "attachmentsfilename":
                                // A null attachments collection adds nothing and leaves the buffer
                                // as it was.
                                if (p_objMail.Attachments != null)
                                {
                                    // A null FileName joins as empty, so it adds nothing and does
                                    // not throw. A null element, or one that is not an Attachment,
                                    // throws. The per-entry catch then logs it, and this entry
                                    // adds nothing because the append comes after the loop.
                                    for (int i = 0; i < p_objMail.Attachments.Count; i++)
                                    {
                                        // Attachment file names are joined with no separator, so
                                        // ["a","bc"] and ["ab","c"] give the same text.
                                        attachment = attachment + ((Attachment)p_objMail.Attachments[i]).FileName;
                                    }
                                    if (!string.IsNullOrEmpty(attachment))
                                    {
                                        // Example: attachments named "a.pdf" and "b.txt" append
                                        // "a.pdfb.txt" directly after whatever earlier entries
                                        // added.
                                        HashCode += attachment;
                                    }

                                    // The buffer is reset to null. If the same name appears twice
                                    // in the list, the second pass starts from an empty value,
                                    // because null + string gives the string alone.
                                    attachment = null;
                                }
                                break;
                            case "attachmentcount":
                                // Zero attachments add nothing, so a count of 0 and an absent
                                // attachments collection fingerprint the same way.
                                if (p_objMail.Attachments != null && p_objMail.Attachments.Count > 0)
                                {
                                    // Convert.ToString of an int gives plain digits, so 3
                                    // attachments append "3".
                                    HashCode += Convert.ToString(p_objMail.Attachments.Count);
                                }
                                break;
                            case "body":
                                // The HTML body wins whenever it is non-empty. Otherwise only the
                                // first non-empty value is used, in this order: raw HTML bytes,
                                // RTF, plain body, body prefix. Adding or reordering sources
                                // changes existing fingerprints.
                                if (!string.IsNullOrEmpty(p_objMail.HTMLBody))
                                {
                                    // The HTML text is appended without trimming, so trailing
                                    // spaces or line ends change the digest.
                                    HashCode += (p_objMail.HTMLBody);
                                }
                                else
                                {
                                    if (p_objMail.ByteArrHtmlBody != null && p_objMail.ByteArrHtmlBody.Length > 0)
                                    {
                                        // The raw bytes are decoded as ASCII, so every non-ASCII
                                        // byte becomes '?'. Bodies that differ only in such bytes
                                        // hash alike.
                                        HashCode += Encoding.ASCII.GetString(p_objMail.ByteArrHtmlBody);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objMail.RTFBody))
                                    {
                                        HashCode += (p_objMail.RTFBody);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objMail.Body))
                                    {
                                        // The plain Body is used only when the HTML string, the
                                        // HTML bytes and the RTF are all null or empty.
                                        HashCode += (p_objMail.Body);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objMail.BodyPrefix))
                                    {
                                        HashCode += (p_objMail.BodyPrefix);
                                    }
                                }
                                break;
                           
                            // Reflection here is case-sensitive. A name that matches a public
                            // property only in a different case finds nothing and adds nothing,
                            // without any log entry.
                            default:
                                try
                                {
                                    // The runtime type is used, so public properties added by a
                                    // type derived from Mail can be named as well.
                                    Type type = p_objMail.GetType();
                                    if (type.GetProperty(propertyname) != null)
                                    {
                                        // A null or empty value adds nothing, and a DateTime is
                                        // formatted with the current culture.
                                        string strProperty = Convert.ToString(type.GetProperty(propertyname).GetValue(p_objMail, null));
                                        if (!string.IsNullOrEmpty(strProperty))
                                        HashCode += strProperty;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // This catch covers the reflection read. The per-entry catch
                                    // below covers the three special branches.
                                    m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode: While reading property in default case : property is :" + propertyname, ex);
                                }
                                break;
                        }
                    }

                    catch (Exception ex)
                    {
                        // Catches failures in the special branches, such as a null mail, and a
                        // null entry in the list, whose ToLower throws. That entry is skipped and
                        // the loop continues.
                        m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode in For each ", ex);
                    }

                }
                // Hashes once, after all entries. A null or empty join gives an empty string; any
                // other text gives 32 uppercase hex characters.
                HashCode = createMD5Hash(HashCode);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode in main", ex);
            }
            finally
            {
                // These locals are cleared here but never read in this method.
                mailFrom = null;
                sendDateTime = null;
                attachment = null;
                mySubject = null;
            }

            return HashCode;
        }

        /// <summary>
        /// The appointment counterpart of the configurable mail fingerprint, hashed with MD5. The
        /// body fallback order is HTML, then RTF, then plain body. There is no byte-array source or
        /// body prefix here.
        /// </summary>
        internal string GetCalendarHashCode(AppointmentItem p_objAppointmentItem,List<string> MD5PropertyList)
        {
            // Starts null, so the first part appended becomes the whole value, as in the mail
            // variant.
            string HashCode = null;
            string Invitee = string.Empty;
            string sendDateTime = string.Empty;
            string attachment = string.Empty;
            string mySubject = string.Empty;
            try
            {
                if(MD5PropertyList==null)
                    m_objLogFile.LogError("HashCodeCalculator", "GetCalendarHashCode: MD5PropertyList is null", "");
                // A null list makes this foreach throw. The outer catch logs it, and the method
                // returns null because HashCode was never set.
                foreach (string propertyname in MD5PropertyList)
                {
                    try
                    {
                        // The special names are matched after lowercasing, as in the mail variant.
                        // A null entry throws in ToLower and is logged by the per-entry catch.
                        switch (propertyname.ToLower())
                        {
                            case "attachmentsfilename":
                                // Attachment names are joined with no separator, and a null
                                // FileName adds nothing. A null element or a failed cast drops
                                // this entry's part through the per-entry catch.
                                if (p_objAppointmentItem.Attachments != null)
                                {
                                    for (int i = 0; i < p_objAppointmentItem.Attachments.Count; i++)
                                    {
                                        attachment = attachment + ((Attachment)p_objAppointmentItem.Attachments[i]).FileName;
                                    }
                                    if (!string.IsNullOrEmpty(attachment))
                                    {
                                        HashCode += attachment;
                                    }

                                    // Reset so that a repeated "attachmentsfilename" entry starts
                                    // from nothing again.
                                    attachment = null;
                                }
                                break;
                            case "attachmentcount":
                                if (p_objAppointmentItem.Attachments != null && p_objAppointmentItem.Attachments.Count > 0)
                                {
                                    // int + string concatenation: with a null HashCode and 3
                                    // attachments, this yields "3".
                                    HashCode = HashCode + p_objAppointmentItem.Attachments.Count;
                                }
                                break;
                            case "body":
                                // Body order is HTML, then RTF, then plain Body. Empty strings are
                                // skipped, and nothing is added when all three are empty.
                                if (!string.IsNullOrEmpty(p_objAppointmentItem.HTMLBody))
                                {
                                    HashCode += (p_objAppointmentItem.HTMLBody);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(p_objAppointmentItem.RTFBody))
                                    {
                                        HashCode += (p_objAppointmentItem.RTFBody);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objAppointmentItem.Body))
                                    {
                                        HashCode += (p_objAppointmentItem.Body);
                                    }
                                }
                                break;
                            default:
                                try
                                {
                                    // Reflection on the appointment's runtime type,
                                    // case-sensitive, with null values adding nothing.
                                    Type type = p_objAppointmentItem.GetType();
                                    if (type.GetProperty(propertyname) != null)
                                    {
                                        string strProperty = Convert.ToString(type.GetProperty(propertyname).GetValue(p_objAppointmentItem, null));
                                        if (!string.IsNullOrEmpty(strProperty))
                                        HashCode += strProperty;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError("HashCodeCalculator", "getCalendarHashCode: While reading property in default case : property is :" + propertyname, ex);
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("HashCodeCalculator", "getCalendarHashCode in For each ", ex);
                    }
                }
                // If no entry added anything, HashCode is null and the result is an empty string.
                HashCode = createMD5Hash(HashCode);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "getCalendarHashCode in main", ex);
            }
            finally
            {
                Invitee = null;
                sendDateTime = null;
                attachment = null;
                mySubject = null;
            }

            return HashCode;


        }

        /// <summary>
        /// Identical to GetCalendarHashCode except that the final digest is SHA-1. The property
        /// handling must stay in step across all three variants so the results describe the same
        /// input.
        /// </summary>
        internal string GetCalendarSHA1HashCode(AppointmentItem p_objAppointmentItem, List<string> MD5PropertyList)
        {
            // Preparation and accumulation match GetCalendarHashCode step for step. Only the final
            // helper differs, so a change to one variant needs the same change in the others.
            string HashCode = null;
            string Invitee = string.Empty;
            string sendDateTime = string.Empty;
            string attachment = string.Empty;
            string mySubject = string.Empty;
            try
            {
                if (MD5PropertyList == null)
                    m_objLogFile.LogError("HashCodeCalculator", "GetCalendarHashCode: MD5PropertyList is null", "");
                // A null list throws here, and the method returns null after logging.
                foreach (string propertyname in MD5PropertyList)
                {
                    try
                    {
                        switch (propertyname.ToLower())
                        {
                            case "attachmentsfilename":
                                if (p_objAppointmentItem.Attachments != null)
                                {
                                    for (int i = 0; i < p_objAppointmentItem.Attachments.Count; i++)
                                    {
                                        attachment = attachment + ((Attachment)p_objAppointmentItem.Attachments[i]).FileName;
                                    }
                                    if (!string.IsNullOrEmpty(attachment))
                                    {
                                        HashCode += attachment;
                                    }

                                    attachment = null;
                                }
                                break;
                            case "attachmentcount":
                                if (p_objAppointmentItem.Attachments != null && p_objAppointmentItem.Attachments.Count > 0)
                                {
                                    // int appended to a string: 2 attachments after "Team" give
                                    // "Team2".
                                    HashCode = HashCode + p_objAppointmentItem.Attachments.Count;
                                }
                                break;
                            case "body":
                                // HTML first, then RTF, then Body, as in the MD5 variant. None of
                                // them is trimmed.
                                if (!string.IsNullOrEmpty(p_objAppointmentItem.HTMLBody))
                                {
                                    HashCode += (p_objAppointmentItem.HTMLBody);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(p_objAppointmentItem.RTFBody))
                                    {
                                        HashCode += (p_objAppointmentItem.RTFBody);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objAppointmentItem.Body))
                                    {
                                        HashCode += (p_objAppointmentItem.Body);
                                    }
                                }
                                break;
                            default:
                                try
                                {
                                    Type type = p_objAppointmentItem.GetType();
                                    if (type.GetProperty(propertyname) != null)
                                    {
                                        string strProperty = Convert.ToString(type.GetProperty(propertyname).GetValue(p_objAppointmentItem, null));
                                        if (!string.IsNullOrEmpty(strProperty))
                                        HashCode += strProperty;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError("HashCodeCalculator", "getCalendarHashCode: While reading property in default case : property is :" + propertyname, ex);
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("HashCodeCalculator", "getCalendarHashCode in For each ", ex);
                    }
                }
                // Returns 40 uppercase hex characters, or an empty string when nothing was
                // appended.
                HashCode = CreateSHA1Hash(HashCode);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "getCalendarHashCode in main", ex);
            }
            finally
            {
                Invitee = null;
                sendDateTime = null;
                attachment = null;
                mySubject = null;
            }

            return HashCode;


        }

        /// <summary>
        /// Identical to GetCalendarHashCode except that the final digest is SHA-256.
        /// </summary>
        internal string GetCalendarSHA256HashCode(AppointmentItem p_objAppointmentItem, List<string> MD5PropertyList)
        {
            // Same steps as GetCalendarHashCode. Only the SHA-256 digest at the end differs.
            string HashCode = null;
            string Invitee = string.Empty;
            string sendDateTime = string.Empty;
            string attachment = string.Empty;
            string mySubject = string.Empty;
            try
            {
                if (MD5PropertyList == null)
                    m_objLogFile.LogError("HashCodeCalculator", "GetCalendarHashCode: MD5PropertyList is null", "");
                // A null list throws here, and the method returns null after logging.
                foreach (string propertyname in MD5PropertyList)
                {
                    try
                    {
                        switch (propertyname.ToLower())
                        {
                            case "attachmentsfilename":
                                if (p_objAppointmentItem.Attachments != null)
                                {
                                    for (int i = 0; i < p_objAppointmentItem.Attachments.Count; i++)
                                    {
                                        attachment = attachment + ((Attachment)p_objAppointmentItem.Attachments[i]).FileName;
                                    }
                                    if (!string.IsNullOrEmpty(attachment))
                                    {
                                        HashCode += attachment;
                                    }

                                    attachment = null;
                                }
                                break;
                            case "attachmentcount":
                                if (p_objAppointmentItem.Attachments != null && p_objAppointmentItem.Attachments.Count > 0)
                                {
                                    // A count of 12 after an empty HashCode appends "12". A count
                                    // of 0 skips the append.
                                    HashCode = HashCode + p_objAppointmentItem.Attachments.Count;
                                }
                                break;
                            case "body":
                                // Body order is HTML, RTF, then Body, with empty values skipped.
                                if (!string.IsNullOrEmpty(p_objAppointmentItem.HTMLBody))
                                {
                                    HashCode += (p_objAppointmentItem.HTMLBody);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(p_objAppointmentItem.RTFBody))
                                    {
                                        HashCode += (p_objAppointmentItem.RTFBody);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objAppointmentItem.Body))
                                    {
                                        HashCode += (p_objAppointmentItem.Body);
                                    }
                                }
                                break;
                            default:
                                try
                                {
                                    Type type = p_objAppointmentItem.GetType();
                                    if (type.GetProperty(propertyname) != null)
                                    {
                                        string strProperty = Convert.ToString(type.GetProperty(propertyname).GetValue(p_objAppointmentItem, null));
                                        if (!string.IsNullOrEmpty(strProperty))
                                        HashCode += strProperty;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError("HashCodeCalculator", "getCalendarHash256Code: While reading property in default case : property is :" + propertyname, ex);
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("HashCodeCalculator", "getCalendarHash256Code in For each ", ex);
                    }
                }
                // Returns 64 uppercase hex characters, or an empty string when nothing was
                // appended.
                HashCode = CreateSHA256Hash(HashCode);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "getCalendarHash256Code in main", ex);
            }
            finally
            {
                Invitee = null;
                sendDateTime = null;
                attachment = null;
                mySubject = null;
            }

            return HashCode;


        }

        /// <summary>
        /// Joins the named metadata properties read through reflection, in list order, with no
        /// separators, and returns their MD5. If none are found, the result is an empty string.
        /// </summary>
        internal string GetDocumentHashCode(MetaDataProperties p_objMetaDataProperties, List<string> MD5PropertyList)
        {
            // Starts null. Values are appended directly, with no separator between them.
            string HashCode = null;
            try
            {
                if (MD5PropertyList == null)
                    m_objLogFile.LogError("HashCodeCalculator", "getDocumentHashCode: MD5PropertyList is null", "");
                // A null list throws here, and the method returns null. A null metadata object
                // makes every entry fail in GetType, so the result is an empty string.
                foreach (string propertyname in MD5PropertyList)
                {
                    try
                    {
                        // Two nested catches wrap the same read. The inner one handles every
                        // failure of the read, so the outer one sees only an exception raised
                        // while the inner catch logs.
                        try
                        {
                            Type type = p_objMetaDataProperties.GetType();
                            // Names are matched case-sensitively against public properties of the
                            // runtime type. Unknown names add nothing.
                            if (type.GetProperty(propertyname) != null)
                            {
                                string strProperty = Convert.ToString(type.GetProperty(propertyname).GetValue(p_objMetaDataProperties, null));
                                if (!string.IsNullOrEmpty(strProperty))
                                    HashCode += strProperty;
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.LogError("HashCodeCalculator", "getDocumentHashCode : While reading property in default case : property is :" + propertyname, ex);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("HashCodeCalculator", "getDocumentHashCode  in For each ", ex);
                    }
                }
                // An empty join gives an empty string; any other text gives 32 hex characters.
                HashCode = createMD5Hash(HashCode);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "getDocumentHashCode in main", ex);
            }
            return HashCode;
        }

        /// <summary>
        /// Fixed-field mail fingerprint: "from,subject,received,count,attachments" followed by an
        /// MD5 of the trimmed body, all hashed again with MD5. Single quotes are doubled before
        /// hashing, so the digest matches text escaped that way rather than the raw value.
        /// </summary>
        internal string getMailHashCode(Mail p_objMail)
        {
            // Each part is prepared separately and then joined as
            // from,subject,received,count,attachments. The body digest is appended after that
            // without a comma.
            string subject = string.Empty;
            string from = string.Empty;
            string sentDateTime = null;
            string attachmentInfo = string.Empty;
            string bodyContent = string.Empty;
            string MailHash = string.Empty;
            try
            {
                try
                {
                    // The subject is trimmed before quotes are doubled, so surrounding spaces
                    // never reach the key; "It's " becomes "It''s".
                    if (string.IsNullOrEmpty(p_objMail.Subject))
                        subject = "";
                    else
                    {
                        subject = p_objMail.Subject;
                        subject = subject.Trim();
                        subject = subject.Replace("'", "''");
                    }
                    // The sender address is not trimmed here, but it is trimmed when joined, which
                    // gives the same result.
                    if (string.IsNullOrEmpty(p_objMail.SenderEmailAddress))
                        from = "";
                    else
                    {
                        from = p_objMail.SenderEmailAddress;
                        from = from.Replace("'", "''");
                    }
                    // ReceivedDateTime is compared to null. A non-nullable DateTime always takes
                    // this branch, so the else path never runs for it.
                    if (p_objMail.ReceivedDateTime != null)
                    {
                        // This ToString result is overwritten on the next line. Only the
                        // createDateTime form is hashed.
                        sentDateTime = p_objMail.ReceivedDateTime.ToString();
                        // createDateTime takes day, month, second, minute, hour and year in that
                        // order. A received time of 2020-01-15 09:15:00 is keyed as "2020-01-15
                        // 09:14:00", while 09:15:30 stays as it is.
                        sentDateTime = createDateTime(p_objMail.ReceivedDateTime.Day, p_objMail.ReceivedDateTime.Month, p_objMail.ReceivedDateTime.Second, p_objMail.ReceivedDateTime.Minute,
            p_objMail.ReceivedDateTime.Hour, p_objMail.ReceivedDateTime.Year);

                    }
                    else
                        sentDateTime = "";
                    // A null collection leaves attachmentInfo empty. Each file name is followed by
                    // a dash, and the trailing dashes are trimmed afterwards.
                    if (p_objMail.Attachments != null)
                    {
                        for (int i = 0; i < p_objMail.Attachments.Count; i++)
                        {
                            // A null FileName throws here. The catch then returns the empty
                            // MailHash.
                            attachmentInfo = attachmentInfo + (((Attachment)p_objMail.Attachments[i]).FileName.ToString()) + "-";
                        }
                    }
                    // Only the trailing dashes are stripped, which includes dashes that end the
                    // last real file name, for example "a-b-" becomes "a-b".
                    attachmentInfo = attachmentInfo.TrimEnd(new char[] { '-' });
                    MailHash = from.Trim() + "," +
                                subject.Trim() + "," +
                                sentDateTime.Trim() + "," +
                                p_objMail.AttachmentCount.ToString() + "," + 
                                attachmentInfo.Trim();
                    // Here the body order is HTML, then plain body, then RTF, then body prefix.
                    // Emptiness is not checked, so an empty HTMLBody still wins and contributes
                    // the empty result of createMD5Hash. This differs from the configurable
                    // variant.
                    if (p_objMail.HTMLBody != null)
                    {
                        // The 32-character body digest is appended straight after the attachment
                        // names with no comma, for example "x.pdf-y.txt" followed directly by the
                        // hex.
                        bodyContent = p_objMail.HTMLBody.Trim();
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    else if (p_objMail.Body != null)
                    {
                        // Trimmed before hashing, so bodies that differ only in leading or
                        // trailing whitespace give the same part.
                        bodyContent = p_objMail.Body.Trim();
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    else if (p_objMail.RTFBody != null)
                    {
                        bodyContent = p_objMail.RTFBody.Trim();
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    else if (p_objMail.BodyPrefix != null)
                    {
                        bodyContent = p_objMail.BodyPrefix.Trim();
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    // The outer MD5 always gets non-empty input, because the joined text holds at
                    // least four commas, so a successful run returns 32 hex characters.
                    MailHash = createMD5Hash(MailHash);

                }
                catch (Exception ex)
                {
                    // A failure before the join leaves MailHash empty. A null mail throws on the
                    // first property read and ends here.
                    m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode", ex);
                }

            }
            finally
            {
                subject = null;
                from = null;
                sentDateTime = null;
                attachmentInfo = null;
                bodyContent = null;
            }
            return MailHash;
        }
        /// <summary>
        /// Fixed-field appointment fingerprint: "from,subject,location,start,end,count,attachments"
        /// followed by an MD5 of the body, all hashed again with MD5. "from" is always empty here,
        /// so every key starts with a comma.
        /// </summary>
        internal string GetAppointmentHashCode(AppointmentItem p_objAppintmentItem)
        {
            // to holds the Location, and from is never assigned. The key is therefore
            // ",subject,location,start,end,count,attachments" followed by the body digest.
            string subject = string.Empty;
            string to = string.Empty;
            string from = string.Empty;
            string startDateTime = null; 
            string endDateTime = null;
            string attachmentInfo = string.Empty;
            string bodyContent = string.Empty;
            string AppointmentHash = string.Empty;
            try
            {
                // The subject is trimmed and its quotes doubled. An empty or null subject gives an
                // empty field.
                if (string.IsNullOrEmpty(p_objAppintmentItem.Subject))
                    subject = "";
                else
                {
                    subject = p_objAppintmentItem.Subject;
                    subject = subject.Trim();
                    subject = subject.Replace("'", "''");
                }
                // The location is trimmed and quote-doubled the same way.
                if (string.IsNullOrEmpty(p_objAppintmentItem.Location))
                    to = "";
                else
                {
                    to = p_objAppintmentItem.Location;
                    to = to.Trim();
                    to = to.Replace("'", "''");
                }
               
                // Start and End are both passed through createDateTime, so on-the-minute times
                // shift back by one minute before hashing.
                if (p_objAppintmentItem.Start != null)
                {
                    startDateTime = p_objAppintmentItem.Start.ToString();
                    startDateTime = createDateTime(p_objAppintmentItem.Start.Day, p_objAppintmentItem.Start.Month, p_objAppintmentItem.Start.Second, p_objAppintmentItem.Start.Minute,
                        p_objAppintmentItem.Start.Hour, p_objAppintmentItem.Start.Year);
                }
                else
                    startDateTime = "";
                if (p_objAppintmentItem.End != null)
                {
                    endDateTime = p_objAppintmentItem.End.ToString();
                    // End goes through the same conversion, so an end of 11:30:00 is keyed as
                    // 11:29:00.
                    endDateTime = createDateTime(p_objAppintmentItem.End.Day, p_objAppintmentItem.End.Month, p_objAppintmentItem.End.Second, p_objAppintmentItem.End.Minute,
                        p_objAppintmentItem.End.Hour, p_objAppintmentItem.End.Year);
                }
                else
                    endDateTime = "";

                // A null FileName throws on ToString here. The catch below then returns an empty
                // string, whereas in the configurable variants a null name adds nothing.
                if (p_objAppintmentItem.Attachments != null)
                {
                    for (int i = 0; i < p_objAppintmentItem.Attachments.Count; i++)
                    {
                        attachmentInfo = attachmentInfo + (((Attachment)p_objAppintmentItem.Attachments[i]).FileName.ToString()) + "-";
                    }
                }
                attachmentInfo = attachmentInfo.TrimEnd(new char[] { '-' });
                // Example: subject "Review", location "Room 1", start 2021-06-01 10:00:00, end
                // 11:30:00, no attachments. This gives ",Review,Room 1,2021-06-01
                // 10:00:00,2021-06-01 11:29:00,0," because a minute of 0 is not lowered.
                AppointmentHash = from.Trim() + "," +
                            subject.Trim() + "," +
                            to.Trim() + "," +
                            startDateTime.Trim() + "," +
                            endDateTime.Trim() + "," +
                            p_objAppintmentItem.AttachmentCount.ToString() + "," +
                            attachmentInfo.Trim();
                // Body order is HTML, then Body, then RTF, with no BodyPrefix. A null HTMLBody is
                // skipped, but an empty one is chosen and adds nothing.
                if (p_objAppintmentItem.HTMLBody != null)
                {
                    bodyContent = p_objAppintmentItem.HTMLBody.Trim();
                    AppointmentHash = AppointmentHash + createMD5Hash(bodyContent);
                    bodyContent = null;
                }
                else if (p_objAppintmentItem.Body != null)
                {
                    bodyContent = p_objAppintmentItem.Body.Trim();
                    AppointmentHash = AppointmentHash + createMD5Hash(bodyContent);
                    bodyContent = null;
                }
                else if (p_objAppintmentItem.RTFBody != null)
                {
                    bodyContent = p_objAppintmentItem.RTFBody.Trim();
                    AppointmentHash = AppointmentHash + createMD5Hash(bodyContent);
                    bodyContent = null;
                }
                // Outer MD5 of the whole key, always 32 hex characters because the key contains
                // commas.
                AppointmentHash = createMD5Hash(AppointmentHash);
            }
            catch (Exception ex)
            {
                // A null appointment throws on the first read, and the method returns an empty
                // string.
                m_objLogFile.LogError("HashCodeCalculator", "GetAppointmentHashCode", ex);
            }
            finally
            {
                subject = null;
                to = null;
                from = null;
                startDateTime = null;
                endDateTime = null;
                attachmentInfo = null;
                bodyContent = null;
            }
            return AppointmentHash;
        }
        /// <summary>
        /// MD5 of GetBasicProperty: "name,size,created,modified,accessed".
        /// </summary>
        internal string GetDocumentHashCode(MetaDataProperties p_objMetaDataProperties)
        {
            string sHashCode = string.Empty;
            try
            {
                // GetBasicProperty catches its own errors and returns an empty string, which
                // createMD5Hash turns into an empty result. A successful build has four commas and
                // so yields 32 hex characters.
                sHashCode = GetBasicProperty(p_objMetaDataProperties);
                sHashCode = createMD5Hash(sHashCode);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "GetDocumentHashCode", ex);
            }
            finally
            {
            }

            return sHashCode;
        }

        /// <summary>
        /// Builds the fixed metadata string used by the document fingerprints. Single quotes in the
        /// name are doubled. Each date goes through createDateTime, so a zero second lowers the
        /// minute. The last-accessed part is appended without Trim, unlike the others. On an
        /// exception the result is an empty string, which the callers then hash to an empty string.
        /// </summary>
        private string GetBasicProperty(MetaDataProperties p_objMetaDataProperties)
        {
            // Each field is prepared and then joined as name,size,created,modified,accessed.
            // Hashing is left to the callers.
            string strName = string.Empty;
            string strSize = string.Empty;
            string strCreatedDate = null;
            string strlastWrite = null;
            string strlastAccess = null;
            string strAttribute = "";
            try
            {
                // The file name is trimmed and its quotes doubled, so "O'Hara.doc" becomes
                // "O''Hara.doc".
                if(string.IsNullOrEmpty(p_objMetaDataProperties.FileName))
                    strName = "";
                else
                {
                    strName = p_objMetaDataProperties.FileName;
                    strName = strName.Trim();
                    strName = strName.Replace("'", "''");
                }
                // The string form of Size is trimmed and quote-doubled like a text field.
                if (string.IsNullOrEmpty(p_objMetaDataProperties.Size.ToString()))
                    strSize = "";
                else
                {
                    strSize = p_objMetaDataProperties.Size.ToString();
                    strSize = strSize.Trim();
                    strSize = strSize.Replace("'", "''");
                }
                
                // Same null test as the mail received time. Every date is converted by
                // createDateTime with its day, month, second, minute, hour, year argument order.
                if (p_objMetaDataProperties.CreationDate != null)
                {
                    strCreatedDate = p_objMetaDataProperties.CreationDate.ToString();
                    strCreatedDate = createDateTime(p_objMetaDataProperties.CreationDate.Day, p_objMetaDataProperties.CreationDate.Month, p_objMetaDataProperties.CreationDate.Second, p_objMetaDataProperties.CreationDate.Minute,
                        p_objMetaDataProperties.CreationDate.Hour, p_objMetaDataProperties.CreationDate.Year);
                }
                else
                    strCreatedDate = "";
                if (p_objMetaDataProperties.LastModifiedDate != null)
                {
                    strlastWrite = p_objMetaDataProperties.LastModifiedDate.ToString();
                    strlastWrite = createDateTime(p_objMetaDataProperties.LastModifiedDate.Day, p_objMetaDataProperties.LastModifiedDate.Month, p_objMetaDataProperties.LastModifiedDate.Second, p_objMetaDataProperties.LastModifiedDate.Minute,
                        p_objMetaDataProperties.LastModifiedDate.Hour, p_objMetaDataProperties.LastModifiedDate.Year);
                }
                else
                    strlastWrite = "";
                if (p_objMetaDataProperties.LastAccessTimeDate != null)
                {
                    strlastAccess = p_objMetaDataProperties.LastAccessTimeDate.ToString();
                    strlastAccess = createDateTime(p_objMetaDataProperties.LastAccessTimeDate.Day, p_objMetaDataProperties.LastAccessTimeDate.Month, p_objMetaDataProperties.LastAccessTimeDate.Second, p_objMetaDataProperties.LastAccessTimeDate.Minute,
                        p_objMetaDataProperties.LastAccessTimeDate.Hour, p_objMetaDataProperties.LastAccessTimeDate.Year);
                }
                else
                    strlastAccess = "";

                // Example with a size that prints as 2048: "report.doc,2048,2019-03-07
                // 14:29:00,2019-03-08 09:10:11,2019-03-09 08:00:05", where the created time was
                // 14:30:00.
                strAttribute = strName.Trim() + "," +
                        strSize.Trim() + "," +
                        strCreatedDate.Trim() + "," +
                        strlastWrite.Trim() + "," +
                        strlastAccess;


            }
            catch (Exception ex)
            {
                // A null metadata object throws on the first read, and strAttribute is still empty
                // when returned.
                m_objLogFile.LogError("HashCodeCalculator", "GetBasicProperty", ex);
            }
            finally
            {
            }
            return strAttribute;
        }

        /// <summary>
        /// Same fields as GetAppointmentHashCode, but both the body digest and the outer digest are
        /// SHA-1.
        /// </summary>
        internal string GetAppointmentSHA1HashCode(AppointmentItem p_objAppintmentItem)
        {
            // Field preparation matches GetAppointmentHashCode, with Location in to and an empty
            // from. Only the two digests differ.
            string subject = string.Empty;
            string to = string.Empty;
            string from = string.Empty;
            string startDateTime = null;
            string endDateTime = null;
            string attachmentInfo = string.Empty;
            string bodyContent = string.Empty;
            string AppointmentHash = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(p_objAppintmentItem.Subject))
                    subject = "";
                else
                {
                    subject = p_objAppintmentItem.Subject;
                    subject = subject.Trim();
                    subject = subject.Replace("'", "''");
                }
                if (string.IsNullOrEmpty(p_objAppintmentItem.Location))
                    to = "";
                else
                {
                    to = p_objAppintmentItem.Location;
                    to = to.Trim();
                    to = to.Replace("'", "''");
                }
               
                if (p_objAppintmentItem.Start != null)
                {
                    startDateTime = p_objAppintmentItem.Start.ToString();
                    startDateTime = createDateTime(p_objAppintmentItem.Start.Day, p_objAppintmentItem.Start.Month, p_objAppintmentItem.Start.Second, p_objAppintmentItem.Start.Minute,
                        p_objAppintmentItem.Start.Hour, p_objAppintmentItem.Start.Year);
                }
                else
                    startDateTime = "";
                if (p_objAppintmentItem.End != null)
                {
                    endDateTime = p_objAppintmentItem.End.ToString();
                    endDateTime = createDateTime(p_objAppintmentItem.End.Day, p_objAppintmentItem.End.Month, p_objAppintmentItem.End.Second, p_objAppintmentItem.End.Minute,
                        p_objAppintmentItem.End.Hour, p_objAppintmentItem.End.Year);
                }
                else
                    endDateTime = "";

                if (p_objAppintmentItem.Attachments != null)
                {
                    for (int i = 0; i < p_objAppintmentItem.Attachments.Count; i++)
                    {
                        attachmentInfo = attachmentInfo + (((Attachment)p_objAppintmentItem.Attachments[i]).FileName.ToString()) + "-";
                    }
                }
                attachmentInfo = attachmentInfo.TrimEnd(new char[] { '-' });
                AppointmentHash = from.Trim() + "," +
                            subject.Trim() + "," +
                            to.Trim() + "," +
                            startDateTime.Trim() + "," +
                            endDateTime.Trim() + "," +
                            p_objAppintmentItem.AttachmentCount.ToString() + "," +
                            attachmentInfo.Trim();
                if (p_objAppintmentItem.HTMLBody != null)
                {
                    bodyContent = p_objAppintmentItem.HTMLBody.Trim();
                    // The body digest here is SHA-1, so 40 hex characters follow the attachment
                    // names.
                    AppointmentHash = AppointmentHash + CreateSHA1Hash(bodyContent);
                    bodyContent = null;
                }
                else if (p_objAppintmentItem.Body != null)
                {
                    bodyContent = p_objAppintmentItem.Body.Trim();
                    AppointmentHash = AppointmentHash + CreateSHA1Hash(bodyContent);
                    bodyContent = null;
                }
                else if (p_objAppintmentItem.RTFBody != null)
                {
                    bodyContent = p_objAppintmentItem.RTFBody.Trim();
                    AppointmentHash = AppointmentHash + CreateSHA1Hash(bodyContent);
                    bodyContent = null;
                }
                // Outer SHA-1 of the whole key, 40 hex characters.
                AppointmentHash = CreateSHA1Hash(AppointmentHash);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "GetAppointmentSHA1HashCode", ex);
            }
            finally
            {
                subject = null;
                to = null;
                from = null;
                startDateTime = null;
                endDateTime = null;
                attachmentInfo = null;
                bodyContent = null;
            }
            return AppointmentHash;
        }

        /// <summary>
        /// Same fields as GetAppointmentHashCode. The body digest is SHA-1 and only the outer
        /// digest is SHA-256.
        /// </summary>
        internal string GetAppointmentSHA256HashCode(AppointmentItem p_objAppintmentItem)
        {
            // Field preparation matches GetAppointmentHashCode. Only the body and outer digests
            // differ.
            string subject = string.Empty;
            string to = string.Empty;
            string from = string.Empty;
            string startDateTime = null;
            string endDateTime = null;
            string attachmentInfo = string.Empty;
            string bodyContent = string.Empty;
            string AppointmentHash = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(p_objAppintmentItem.Subject))
                    subject = "";
                else
                {
                    subject = p_objAppintmentItem.Subject;
                    subject = subject.Trim();
                    subject = subject.Replace("'", "''");
                }
                if (string.IsNullOrEmpty(p_objAppintmentItem.Location))
                    to = "";
                else
                {
                    to = p_objAppintmentItem.Location;
                    to = to.Trim();
                    to = to.Replace("'", "''");
                }
               
                if (p_objAppintmentItem.Start != null)
                {
                    startDateTime = p_objAppintmentItem.Start.ToString();
                    startDateTime = createDateTime(p_objAppintmentItem.Start.Day, p_objAppintmentItem.Start.Month, p_objAppintmentItem.Start.Second, p_objAppintmentItem.Start.Minute,
                        p_objAppintmentItem.Start.Hour, p_objAppintmentItem.Start.Year);
                }
                else
                    startDateTime = "";
                if (p_objAppintmentItem.End != null)
                {
                    endDateTime = p_objAppintmentItem.End.ToString();
                    endDateTime = createDateTime(p_objAppintmentItem.End.Day, p_objAppintmentItem.End.Month, p_objAppintmentItem.End.Second, p_objAppintmentItem.End.Minute,
                        p_objAppintmentItem.End.Hour, p_objAppintmentItem.End.Year);
                }
                else
                    endDateTime = "";

                if (p_objAppintmentItem.Attachments != null)
                {
                    for (int i = 0; i < p_objAppintmentItem.Attachments.Count; i++)
                    {
                        attachmentInfo = attachmentInfo + (((Attachment)p_objAppintmentItem.Attachments[i]).FileName.ToString()) + "-";
                    }
                }
                attachmentInfo = attachmentInfo.TrimEnd(new char[] { '-' });
                AppointmentHash = from.Trim() + "," +
                            subject.Trim() + "," +
                            to.Trim() + "," +
                            startDateTime.Trim() + "," +
                            endDateTime.Trim() + "," +
                            p_objAppintmentItem.AttachmentCount.ToString() + "," +
                            attachmentInfo.Trim();
                if (p_objAppintmentItem.HTMLBody != null)
                {
                    bodyContent = p_objAppintmentItem.HTMLBody.Trim();
                    // A 40-character SHA-1 body part sits inside a SHA-256 key. Changing either
                    // algorithm changes every stored value.
                    AppointmentHash = AppointmentHash + CreateSHA1Hash(bodyContent);
                    bodyContent = null;
                }
                else if (p_objAppintmentItem.Body != null)
                {
                    bodyContent = p_objAppintmentItem.Body.Trim();
                    AppointmentHash = AppointmentHash + CreateSHA1Hash(bodyContent);
                    bodyContent = null;
                }
                else if (p_objAppintmentItem.RTFBody != null)
                {
                    bodyContent = p_objAppintmentItem.RTFBody.Trim();
                    AppointmentHash = AppointmentHash + CreateSHA1Hash(bodyContent);
                    bodyContent = null;
                }
                // The outer digest is 64 hex characters.
                AppointmentHash = CreateSHA256Hash(AppointmentHash);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "GetAppointmentSHA256HashCode", ex);
            }
            finally
            {
                subject = null;
                to = null;
                from = null;
                startDateTime = null;
                endDateTime = null;
                attachmentInfo = null;
                bodyContent = null;
            }
            return AppointmentHash;
        }

        /// <summary>
        /// Same as the configurable getMailHashCode with a final SHA-1 digest. Null entries in the
        /// list are skipped. A null mail is logged, and each entry then fails and is logged on its
        /// own.
        /// </summary>
        internal string getMailSHA1HashCode(Mail p_objMail, List<string> MD5PropertyList)
        {
            // Starts null. Parts are appended exactly as in the MD5 mail variant.
            string HashCode = null;
            string mailFrom = string.Empty;
            string sendDateTime = string.Empty;
            string attachment = string.Empty;
            string mySubject = string.Empty;
            try
            {
                if (MD5PropertyList == null)
                    m_objLogFile.LogError("HashCodeCalculator", "getMailHash256Code: MD5PropertyList is null", "");
                // After a null mail is logged, the special branches throw per entry and the
                // default branch fails in GetType. The result is then an empty string.
                if (p_objMail == null)
                    m_objLogFile.LogError("HashCodeCalculator", "getMailHash256Code: p_objMail is null", "");
                foreach (string propertyname in MD5PropertyList)
                {
                    try
                    {
                        // A null entry is skipped here with no log entry. The MD5 mail and
                        // calendar variants log it from their per-entry catch instead.
                        if (propertyname == null)
                        {
                            continue;
                        }
                        switch (propertyname.ToLower())
                        {
                            case "attachmentsfilename":
                                if (p_objMail.Attachments != null)
                                {
                                    for (int i = 0; i < p_objMail.Attachments.Count; i++)
                                    {
                                        attachment = attachment + ((Attachment)p_objMail.Attachments[i]).FileName;
                                    }
                                    if (!string.IsNullOrEmpty(attachment))
                                    {
                                        HashCode += attachment;
                                    }

                                    attachment = null;
                                }
                                break;
                            case "attachmentcount":
                                if (p_objMail.Attachments != null && p_objMail.Attachments.Count > 0)
                                {
                                    HashCode += Convert.ToString(p_objMail.Attachments.Count);
                                }
                                break;
                            case "body":
                                if (!string.IsNullOrEmpty(p_objMail.HTMLBody))
                                {
                                    HashCode += (p_objMail.HTMLBody);
                                }
                                else
                                {
                                    if (p_objMail.ByteArrHtmlBody != null && p_objMail.ByteArrHtmlBody.Length > 0)
                                    {
                                        // Decoded as ASCII, as in the MD5 variant, so both
                                        // variants see the same text for the same bytes.
                                        HashCode += Encoding.ASCII.GetString(p_objMail.ByteArrHtmlBody);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objMail.RTFBody))
                                    {
                                        HashCode += (p_objMail.RTFBody);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objMail.Body))
                                    {
                                        HashCode += (p_objMail.Body);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objMail.BodyPrefix))
                                    {
                                        HashCode += (p_objMail.BodyPrefix);
                                    }
                                }
                                break;
                            default:
                                try
                                {
                                    Type type = p_objMail.GetType();
                                    if (type.GetProperty(propertyname) != null)
                                    {
                                        string strProperty = Convert.ToString(type.GetProperty(propertyname).GetValue(p_objMail, null));
                                        if (!string.IsNullOrEmpty(strProperty))
                                            HashCode += strProperty;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode: While reading property in default case : property is :" + propertyname, ex);
                                }
                                break;
                        }
                    }

                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode in For each ", ex);
                    }

                }
                // Returns 40 uppercase hex characters, or an empty string when nothing was
                // appended.
                HashCode = CreateSHA1Hash(HashCode);
            }
            catch (Exception ex)
            {
                // Reached for a null list. HashCode is still null, so null is returned.
                m_objLogFile.LogError("HashCodeCalculator", "getMailHash1Code in main", ex);
            }
            finally
            {
                mailFrom = null;
                sendDateTime = null;
                attachment = null;
                mySubject = null;
            }

            return HashCode;
        }

        /// <summary>
        /// Same as getMailSHA1HashCode with a final SHA-256 digest.
        /// </summary>
        internal string getMailSHA256HashCode(Mail p_objMail, List<string> MD5PropertyList)
        {
            // Same steps as getMailSHA1HashCode. Only the SHA-256 digest at the end differs.
            string HashCode = null;
            string mailFrom = string.Empty;
            string sendDateTime = string.Empty;
            string attachment = string.Empty;
            string mySubject = string.Empty;
            try
            {
                if (MD5PropertyList == null)
                    m_objLogFile.LogError("HashCodeCalculator", "getMailHash256Code: MD5PropertyList is null", "");
                if (p_objMail == null)
                    m_objLogFile.LogError("HashCodeCalculator", "getMailHash256Code: p_objMail is null", "");
                foreach (string propertyname in MD5PropertyList)
                {
                    try
                    {
                        // A null entry is skipped without a log entry.
                        if (propertyname == null)
                        {
                            continue;
                        }
                        switch (propertyname.ToLower())
                        {
                            case "attachmentsfilename":
                                if (p_objMail.Attachments != null)
                                {
                                    for (int i = 0; i < p_objMail.Attachments.Count; i++)
                                    {
                                        attachment = attachment + ((Attachment)p_objMail.Attachments[i]).FileName;
                                    }
                                    if (!string.IsNullOrEmpty(attachment))
                                    {
                                        HashCode += attachment;
                                    }

                                    attachment = null;
                                }
                                break;
                            case "attachmentcount":
                                if (p_objMail.Attachments != null && p_objMail.Attachments.Count > 0)
                                {
                                    HashCode += Convert.ToString(p_objMail.Attachments.Count);
                                }
                                break;
                            case "body":
                                if (!string.IsNullOrEmpty(p_objMail.HTMLBody))
                                {
                                    HashCode += (p_objMail.HTMLBody);
                                }
                                else
                                {
                                    if (p_objMail.ByteArrHtmlBody != null && p_objMail.ByteArrHtmlBody.Length > 0)
                                    {
                                        HashCode += Encoding.ASCII.GetString(p_objMail.ByteArrHtmlBody);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objMail.RTFBody))
                                    {
                                        HashCode += (p_objMail.RTFBody);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objMail.Body))
                                    {
                                        HashCode += (p_objMail.Body);
                                    }
                                    else if (!string.IsNullOrEmpty(p_objMail.BodyPrefix))
                                    {
                                        HashCode += (p_objMail.BodyPrefix);
                                    }
                                }
                                break;
                            default:
                                try
                                {
                                    Type type = p_objMail.GetType();
                                    if (type.GetProperty(propertyname) != null)
                                    {
                                        string strProperty = Convert.ToString(type.GetProperty(propertyname).GetValue(p_objMail, null));
                                        if (!string.IsNullOrEmpty(strProperty))
                                            HashCode += strProperty;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode: While reading property in default case : property is :" + propertyname, ex);
                                }
                                break;
                        }
                    }

                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode in For each ", ex);
                    }

                }
                // Returns 64 uppercase hex characters, or an empty string when nothing was
                // appended.
                HashCode = CreateSHA256Hash(HashCode);
            }
            catch (Exception ex)
            {
                // Reached for a null list, in which case the method returns null.
                m_objLogFile.LogError("HashCodeCalculator", "getMailHash256Code in main", ex);
            }
            finally
            {
                mailFrom = null;
                sendDateTime = null;
                attachment = null;
                mySubject = null;
            }

            return HashCode;
        }

        /// <summary>
        /// Same as the configurable GetDocumentHashCode with a final SHA-1 digest.
        /// </summary>
        internal string GetDocumentSHA1HashCode(MetaDataProperties p_objMetaDataProperties, List<string> MD5PropertyList)
        {
            // Same reflection join as the configurable GetDocumentHashCode.
            string HashCode = null;
            try
            {
                if (MD5PropertyList == null)
                    m_objLogFile.LogError("HashCodeCalculator", "GetDocumentSHA1HashCode  : MD5PropertyList is null", "");
                // A null list throws here and the method returns null. A null metadata object
                // fails per entry and gives an empty string.
                foreach (string propertyname in MD5PropertyList)
                {
                    try
                    {
                        try
                        {
                            Type type = p_objMetaDataProperties.GetType();
                            if (type.GetProperty(propertyname) != null)
                            {
                                string strProperty = Convert.ToString(type.GetProperty(propertyname).GetValue(p_objMetaDataProperties, null));
                                if (!string.IsNullOrEmpty(strProperty))
                                    HashCode += strProperty;
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.LogError("HashCodeCalculator", "GetDocumentSHA1HashCode : While reading property in default case : property is :" + propertyname, ex);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("HashCodeCalculator", "GetDocumentSHA1HashCode in For each ", ex);
                    }
                }
                // Returns 40 hex characters, or an empty string when nothing matched.
                HashCode = CreateSHA1Hash(HashCode);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "GetDocumentSHA1HashCode in main", ex);
            }
            finally
            {

            }
            return HashCode;
        }

        /// <summary>
        /// Same as the configurable GetDocumentHashCode with a final SHA-256 digest.
        /// </summary>
        internal string GetDocumentSHA256HashCode(MetaDataProperties p_objMetaDataProperties, List<string> MD5PropertyList)
        {
            // Same reflection join as the configurable GetDocumentHashCode.
            string HashCode = null;
            try
            {
                if (MD5PropertyList == null)
                    m_objLogFile.LogError("HashCodeCalculator", "GetDocumentSHA256HashCode  : MD5PropertyList is null", "");
                // A null list throws here and the method returns null.
                foreach (string propertyname in MD5PropertyList)
                {
                    try
                    {
                        try
                        {
                            Type type = p_objMetaDataProperties.GetType();
                            if (type.GetProperty(propertyname) != null)
                            {
                                string strProperty = Convert.ToString(type.GetProperty(propertyname).GetValue(p_objMetaDataProperties, null));
                                if (!string.IsNullOrEmpty(strProperty))
                                    HashCode += strProperty;
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.LogError("HashCodeCalculator", "GetDocumentSHA256HashCode : While reading property in default case : property is :" + propertyname, ex);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("HashCodeCalculator", "GetDocumentSHA256HashCode in For each ", ex);
                    }
                }
                // Returns 64 hex characters, or an empty string when nothing matched.
                HashCode = CreateSHA256Hash(HashCode);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "GetDocumentSHA256HashCode in main", ex);
            }
            finally
            {

            }
            return HashCode;
        }

        /// <summary>
        /// Same fields as the fixed getMailHashCode. The body part is still an MD5 hex string, and
        /// only the outer digest is SHA-1.
        /// </summary>
        internal string getMailSHA1HashCode(Mail p_objMail)
        {
            // Prepares the same from,subject,received,count,attachments key as the MD5 fixed
            // variant.
            string subject = string.Empty;
            string from = string.Empty;
            string sentDateTime = null;
            string attachmentInfo = string.Empty;
            string bodyContent = string.Empty;
            string MailHash = string.Empty;
            try
            {
                try
                {
                    if (string.IsNullOrEmpty(p_objMail.Subject))
                        subject = "";
                    else
                    {
                        subject = p_objMail.Subject;
                        subject = subject.Trim();
                        subject = subject.Replace("'", "''");
                    }
                    if (string.IsNullOrEmpty(p_objMail.SenderEmailAddress))
                        from = "";
                    else
                    {
                        from = p_objMail.SenderEmailAddress;
                        from = from.Replace("'", "''");
                    }
                    if (p_objMail.ReceivedDateTime != null)
                    {
                        sentDateTime = p_objMail.ReceivedDateTime.ToString();
                        // The same day, month, second, minute, hour, year order, so 09:15:00 is
                        // keyed as 09:14:00 here too.
                        sentDateTime = createDateTime(p_objMail.ReceivedDateTime.Day, p_objMail.ReceivedDateTime.Month, p_objMail.ReceivedDateTime.Second, p_objMail.ReceivedDateTime.Minute,
            p_objMail.ReceivedDateTime.Hour, p_objMail.ReceivedDateTime.Year);

                    }
                    else
                        sentDateTime = "";
                    if (p_objMail.Attachments != null)
                    {
                        for (int i = 0; i < p_objMail.Attachments.Count; i++)
                        {
                            attachmentInfo = attachmentInfo + (((Attachment)p_objMail.Attachments[i]).FileName.ToString()) + "-";
                        }
                    }
                    attachmentInfo = attachmentInfo.TrimEnd(new char[] { '-' });
                    MailHash = from.Trim() + "," +
                                subject.Trim() + "," +
                                sentDateTime.Trim() + "," +
                                p_objMail.AttachmentCount.ToString() + "," +
                                attachmentInfo.Trim();
                    if (p_objMail.HTMLBody != null)
                    {
                        bodyContent = p_objMail.HTMLBody.Trim();
                        // The body part stays MD5, so this key and the one in getMailHashCode are
                        // the same text, and only the outer step differs.
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    else if (p_objMail.Body != null)
                    {
                        bodyContent = p_objMail.Body.Trim();
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    else if (p_objMail.RTFBody != null)
                    {
                        bodyContent = p_objMail.RTFBody.Trim();
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    else if (p_objMail.BodyPrefix != null)
                    {
                        bodyContent = p_objMail.BodyPrefix.Trim();
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    // Returns 40 hex characters, always non-empty on success because the key holds
                    // commas.
                    MailHash = CreateSHA1Hash(MailHash);

                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode", ex);
                }
            }
            finally
            {
                subject = null;
                from = null;
                sentDateTime = null;
                attachmentInfo = null;
                bodyContent = null;
            }
            return MailHash;
        }

        /// <summary>
        /// Same fields as the fixed getMailHashCode. The body part is still MD5, and only the outer
        /// digest is SHA-256.
        /// </summary>
        internal string getMailSHA256HashCode(Mail p_objMail)
        {
            // Prepares the same key as the MD5 fixed variant.
            string subject = string.Empty;
            string from = string.Empty;
            string sentDateTime = null;
            string attachmentInfo = string.Empty;
            string bodyContent = string.Empty;
            string MailHash = string.Empty;
            try
            {
                try
                {
                    if (string.IsNullOrEmpty(p_objMail.Subject))
                        subject = "";
                    else
                    {
                        subject = p_objMail.Subject;
                        subject = subject.Trim();
                        subject = subject.Replace("'", "''");
                    }
                    if (string.IsNullOrEmpty(p_objMail.SenderEmailAddress))
                        from = "";
                    else
                    {
                        from = p_objMail.SenderEmailAddress;
                        from = from.Replace("'", "''");
                    }
                    if (p_objMail.ReceivedDateTime != null)
                    {
                        sentDateTime = p_objMail.ReceivedDateTime.ToString();
                        sentDateTime = createDateTime(p_objMail.ReceivedDateTime.Day, p_objMail.ReceivedDateTime.Month, p_objMail.ReceivedDateTime.Second, p_objMail.ReceivedDateTime.Minute,
            p_objMail.ReceivedDateTime.Hour, p_objMail.ReceivedDateTime.Year);

                    }
                    else
                        sentDateTime = "";
                    if (p_objMail.Attachments != null)
                    {
                        for (int i = 0; i < p_objMail.Attachments.Count; i++)
                        {
                            attachmentInfo = attachmentInfo + (((Attachment)p_objMail.Attachments[i]).FileName.ToString()) + "-";
                        }
                    }
                    attachmentInfo = attachmentInfo.TrimEnd(new char[] { '-' });
                    MailHash = from.Trim() + "," +
                                subject.Trim() + "," +
                                sentDateTime.Trim() + "," +
                                p_objMail.AttachmentCount.ToString() + "," +
                                attachmentInfo.Trim();
                    if (p_objMail.HTMLBody != null)
                    {
                        bodyContent = p_objMail.HTMLBody.Trim();
                        // The body part is a 32-character MD5 hex string inside a key that is
                        // hashed with SHA-256.
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    else if (p_objMail.Body != null)
                    {
                        bodyContent = p_objMail.Body.Trim();
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    else if (p_objMail.RTFBody != null)
                    {
                        bodyContent = p_objMail.RTFBody.Trim();
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    else if (p_objMail.BodyPrefix != null)
                    {
                        bodyContent = p_objMail.BodyPrefix.Trim();
                        MailHash = MailHash + createMD5Hash(bodyContent);
                        bodyContent = null;
                    }
                    // Returns 64 hex characters on success.
                    MailHash = CreateSHA256Hash(MailHash);

                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode", ex);
                }
            }
            finally
            {
                subject = null;
                from = null;
                sentDateTime = null;
                attachmentInfo = null;
                bodyContent = null;
            }
            return MailHash;
        }

        /// <summary>
        /// SHA-1 of the same name,size,created,modified,accessed string as the MD5 document
        /// variant. Returns an empty string when GetBasicProperty returns empty.
        /// </summary>
        internal string GetDocumentSHA1HashCode(MetaDataProperties p_objMetaDataProperties)
        {

            string sHashCode = string.Empty;
            try
            {
                sHashCode = GetBasicProperty(p_objMetaDataProperties);
                sHashCode = CreateSHA1Hash(sHashCode);

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "GetDocumentSHA1HashCode", ex);
            }
            finally
            {

            }
            return sHashCode;
        }

        /// <summary>
        /// SHA-256 of the same name,size,created,modified,accessed string as the MD5 document
        /// variant. Returns an empty string when GetBasicProperty returns empty.
        /// </summary>
        internal string GetDocumentSHA256HashCode(MetaDataProperties p_objMetaDataProperties)
        {

            string sHashCode = string.Empty;
            try
            {
                sHashCode = GetBasicProperty(p_objMetaDataProperties);
                sHashCode = CreateSHA256Hash(sHashCode);

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "GetDocumentSHA256HashCode", ex);
            }
            finally
            {

            }
            return sHashCode;
        }

        /// <summary>
        /// Returns the unhashed key "fullname,email,fileas", with single quotes doubled. On an
        /// exception it returns an empty string.
        /// </summary>
        internal string getContactHashCode(ContactItem p_objContact)
        {
            // Initialised empty, so a null contact, which throws on the first read, returns an
            // empty string.
            string FullName = "";
            string Email = "";
      
            string FileAs = "";
            string ContactHash = "";
            try
            {
                // Quotes in FullName are doubled before the join trims it, so " O'Neil " becomes
                // "O''Neil".
                if (string.IsNullOrEmpty(p_objContact.FullName))
                    FullName = "";
                else
                {
                    FullName = p_objContact.FullName;
                    FullName = FullName.Replace("'", "''");
                }
                // Only Email1Address is used, so other addresses of the contact do not affect the
                // key.
                if (string.IsNullOrEmpty(p_objContact.Email1Address))
                    Email = "";
                else
                {
                    Email = p_objContact.Email1Address;
                    Email = Email.Replace("'", "''");
                }               
                if (string.IsNullOrEmpty(p_objContact.FileAs))
                    FileAs = "";
                else
                {
                    FileAs = p_objContact.FileAs;
                    FileAs = FileAs.Replace("'", "''");
                }
                //Concatenate the message properties for calculate the hash code
                ContactHash = FullName.Trim() + "," +
                              Email.Trim() + "," +
                              FileAs.Trim() ;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "getContactHashCode", ex);
            }
            finally
            {
            }
            return ContactHash;
        }

        /// <summary>
        /// Returns the unhashed key "location,start,subject". Unlike the fingerprints above, the
        /// start time is formatted through ANSIDateFormat with no minute shift.
        /// </summary>
        internal string getCalenderHashCode(AppointmentItem p_objCalender)
        {
            // subject and location start null, but every path assigns them before use.
            string subject = null;
            string location= null;
            string start = "";
            try
            {
                if (string.IsNullOrEmpty(p_objCalender.Subject))
                    subject = "";
                else
                {
                    subject = p_objCalender.Subject;
                    subject = subject.Trim();
                    subject = subject.Replace("'", "''");
                }
                // Location is quote-doubled but not trimmed, and the join does not trim it either,
                // so " Room 4 " keeps its spaces in the key.
                if (string.IsNullOrEmpty(p_objCalender.Location))
                    location = "";
                else
                {
                    location = p_objCalender.Location;
                    location = location.Replace ("'","''");
                }
         
                // Start is formatted exactly by ANSIDateFormat, so 09:15:00 stays "09:15:00" here,
                // whereas the fixed fingerprints would key it as 09:14:00.
                DateTime dtCal = p_objCalender.Start;                                        
                string strTDate = ANSIDateFormat(dtCal.Year, dtCal.Month, dtCal.Day, dtCal.Hour, dtCal.Minute, dtCal.Second, false);
                    // Example: "Room 4,2021-06-01 09:15:00,Review". Unlike the other keys here,
                    // location comes first.
                    start = location + "," +
                              strTDate + "," +
                              subject.Trim();
                
            }
            catch (Exception ex)
            {

                // A null item throws on the first read, and start is still empty when returned.
                m_objLogFile.LogError("HashCodeCalculator", "getCalenderHashCode", ex);
            }
            finally
            {
            }
            return start;
        }
        /// <summary>
        /// Returns the unhashed key "subject,type,start" for a journal item.
        /// </summary>
        internal string getJournalHashCode(JournalItem p_objJournal)
        {
            // Initialised empty, so a null journal item returns an empty string.
            string subject = "";
            string type= "";
            string start = "";
            try
            {
                if (string.IsNullOrEmpty(p_objJournal.Subject))
                    subject = "";
                else
                {
                    // Quotes in the subject are doubled here, and the join trims it.
                    subject = p_objJournal.Subject;
                    subject = subject.Replace ("'","''");
                }
                if (String.IsNullOrEmpty(p_objJournal.Type))
                    type = "";
                else
                {
                    // Type is used as it stands, without quote doubling, and is trimmed at the
                    // join.
                    type = p_objJournal.Type;
                }
                DateTime dtJournal = p_objJournal.Start;                                        
                // AddSeconds(0) leaves the value unchanged.
                DateTime dtJ = dtJournal.AddSeconds(0);
                string strTDate = ANSIDateFormat(dtJ.Year, dtJ.Month, dtJ.Day, dtJ.Hour, dtJ.Minute, dtJ.Second, false);
                // Example: "Call,Meeting,2021-06-01 14:05:09", with the time taken exactly as
                // stored.
                start = subject.Trim() + "," +
                                  type.Trim() + "," +
                                  strTDate;                
            }
            catch (Exception ex)
            {

                m_objLogFile.LogError("HashCodeCalculator", "getJournalHashCode", ex);
            }
            finally
            {
            }
            return start;
        }

        /// <summary>
        /// Returns the unhashed key "subject,categories,owner,start" for a task.
        /// </summary>
        internal string getTaskHashCode(TaskItem p_objTask)
        {
            // Initialised empty, so a null task returns an empty string.
            string subject ="";
            string categories= "";
            string owner= "";
            string start = "";
            try
            {
                if (string.IsNullOrEmpty(p_objTask.Subject))
                    subject = "";
                else
                {
                    subject = p_objTask.Subject;
                    subject = subject.Replace ("'","''");
                }
                // Categories and Owner are taken without quote doubling. Only Subject is escaped.
                if (string.IsNullOrEmpty(p_objTask.Categories))
                    categories = "";
                else
                {
                    categories = p_objTask.Categories;
                }
                if (string.IsNullOrEmpty(p_objTask.Owner))
                    owner = "";
                else
                {
                    owner = p_objTask.Owner;
                }
          
                // StartDate is formatted exactly, with no minute shift.
                DateTime dtTask = p_objTask.StartDate;                                        
                DateTime dtT = dtTask.AddSeconds(0);
                string strTDate = ANSIDateFormat(dtT.Year, dtT.Month, dtT.Day, dtT.Hour, dtT.Minute, dtT.Second, false);
                // Example: "Report,Work,owner1,2021-06-01 00:00:00".
                start = subject.Trim() + "," +
                          categories.Trim() + "," +
                          owner.Trim() + "," +
                          strTDate;
            }
            catch (Exception ex)
            {

                m_objLogFile.LogError("HashCodeCalculator", "getTaskHashCode",ex);
            }
            finally
            {
            }
            return start;
        }

        /// <summary>
        /// Builds the plain-text key for a note from its received time and subject. Two timestamps
        /// are formed: one with the second lowered by one and one with the second raised by one.
        /// Only the raised one ends up in the returned key, "yyyy-MM-dd HH:mm:(s+1),subject". The
        /// result is not hashed.
        /// </summary>
        internal string getNoteHashCode(NoteItem p_objNote)
        {
            // Every part is built from the ReceivedTime fields and padded by hand to two digits.
            int iRecDay =0;
            int iRecMonth = 0;
            int iRecMinute = 0;
            int iRecSecond = 0;
            int iRecHour = 0;
            int iFromSecond = 0;
            int iToSecond = 0;
            string subject ="";
            string strReceHour  = "";
            string sFromdate = "";
            string sTodate = "";
            string strRecDay  = "";
            string strRecMonth = "";
            string strRecMinute = "";
            string strFromSecond = "";
            string strToSecond = "";
            string start = "";
            try
            {
                if (string.IsNullOrEmpty(p_objNote.Subject))
                    subject = "";
                else
                {
                    subject = p_objNote.Subject;
                    subject = subject.Replace("'", "''");
                }

                // ReceivedTime is read one field at a time. The year is read again when the
                // strings are formatted.
                iRecDay = p_objNote.ReceivedTime.Day;
                iRecMonth = p_objNote.ReceivedTime.Month;
                iRecMinute = p_objNote.ReceivedTime.Minute;
                iRecSecond = p_objNote.ReceivedTime.Second;
                iRecHour = p_objNote.ReceivedTime.Hour;
                // Hour and minute are padded to two digits, so 9 becomes "09".
                if (iRecHour < 10)
                {
                    strReceHour = "0" + iRecHour.ToString();
                }
                else
                {
                    strReceHour = iRecHour.ToString();
                }
                
                if (iRecMinute < 10)
                {
                    strRecMinute = "0" + iRecMinute.ToString();
                }
                else
                {
                    strRecMinute = iRecMinute.ToString();
                }

                // With a received second of 0 the "from" second stays "00". Otherwise it is the
                // received second minus one, for example 15 becomes "14".
                if (iRecSecond > 0)
                {
                    iFromSecond = iRecSecond - 1;
                    if (iFromSecond < 10)
                    {
                        strFromSecond = "0" + iFromSecond.ToString();
                    }
                    else
                    {
                        strFromSecond = iFromSecond.ToString();
                    }
                }
                else
                {
                    iFromSecond = iRecSecond;
                    strFromSecond = "0" + iFromSecond.ToString();
                }
                //Etended the time by 1 second to accommodate for slight differences in log time for first start and last end
                if (iRecSecond <59)
                {
                    // A second of 5 gives a to second of "06", and a second of 9 gives "10".
                    iToSecond = iRecSecond + 1;
                    if (iToSecond < 10)
                    {
                        strToSecond = "0" + iToSecond.ToString();
                    }
                    else
                    {
                        strToSecond = iToSecond.ToString();
                    }
                }
                else
                {
                    // With a second of 59, iToSecond is still 0, so the to second is "00". A note
                    // received at 09:07:59 is keyed as "...09:07:00".
                    iFromSecond = iRecSecond;
                    strToSecond = "0" + iToSecond.ToString();
                }
                // Day and month are padded to two digits, so May 4 gives "05" and "04".
                if (iRecDay < 10)
                {
                    strRecDay = "0" + iRecDay.ToString();
                }
                else
                {
                    strRecDay = iRecDay.ToString();
                }
                if (iRecMonth < 10)
                {
                    strRecMonth = "0" + iRecMonth.ToString();
                }
                else
                {
                    strRecMonth = iRecMonth.ToString();
                }
                StringBuilder sbfromDate = new StringBuilder(100);
                StringBuilder sbToDate = new StringBuilder(100);
                    
                    // The layout is year-month-day hour:minute:second with an unpadded year, for
                    // example "2021-05-04 09:07:06".
                    sbfromDate.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                         p_objNote.ReceivedTime.Year,  strRecMonth, strRecDay, strReceHour, strRecMinute,strFromSecond);

                    sbToDate.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                         p_objNote.ReceivedTime.Year, strRecMonth, strRecDay, strReceHour, strRecMinute, strToSecond);
                
                    sFromdate =sbfromDate.ToString();
                    sTodate = sbToDate.ToString();
                    // Only the "to" timestamp goes into the key, in the form "time,subject".
                    // sFromdate and sTodate are not used after this point.
                    start = sbToDate.ToString() + "," +subject.Trim();
            }
            catch (Exception ex)
            {

                // A null note throws on the first read, and start is returned empty.
                m_objLogFile.LogError("HashCodeCalculator", "getNoteHashCode", ex);
            }
            finally
            {
            }
            return start;
        }

        /// <summary>
        /// Formats a timestamp as "yyyy-MM-dd HH:mm:ss" with two-digit padding, for use inside a
        /// fingerprint. Arguments come in the order day, month, second, minute, hour, year, which
        /// differs from ANSIDateFormat. When the second is zero, the minute is lowered by one (if
        /// it is above zero) and the second stays "00". For example, 2019-03-07 14:30:00 becomes
        /// "2019-03-07 14:29:00", while 14:30:05 stays "14:30:05". Every fingerprint that embeds a
        /// date depends on this exact output, so changing it changes all stored hashes.
        /// </summary>
        private string createDateTime(int p_iDay, int p_iMonth, int p_iSec, int p_iMin, int p_iHr, int p_iYear)
        {
            // Works on copies of the arguments. Only the minute copy can change.
            int iDay = 0;
            int iMonth = 0;
            int iRecSecond = 0;
            int iRecMinute = 0;
            int iRecHour = 0;
            int iTempSecond = 0;
            string strRecDay = "";
            string strRecMonth = "";
            string strRecSecond = "";
            string strRecMinute = "";
            string strReceHour = "";
            string strRecYear = "";
            string strDateTime = "";
            try
            {
                iDay = p_iDay;
                iMonth = p_iMonth;
                iRecSecond = p_iSec;
                iRecMinute = p_iMin;
                iRecHour = p_iHr;
                // The year is printed without padding.
                strRecYear = p_iYear.ToString();
                // A nonzero second is kept unchanged. Only a zero second triggers the minute
                // adjustment in the else branch.
                if (iRecSecond > 0)
                {
                    iTempSecond = iRecSecond;
                    if (iTempSecond < 10)
                    {
                        strRecSecond = "0" + iTempSecond.ToString();
                    }
                    else
                    {
                        strRecSecond = iTempSecond.ToString();
                    }
                }
                else
                {
                    iTempSecond = iRecSecond;
                    // The minute is never lowered below zero, and the hour is never adjusted, so
                    // 14:00:00 becomes "14:00:00" and not "13:59:00".
                    if (iRecMinute > 0)
                        iRecMinute--;
                    strRecSecond = "0" + iTempSecond.ToString();
                }

                // Padded to two digits: 5 becomes "05", and values of 10 or more are printed as
                // they are.
                if (iRecMinute < 10)
                {
                    strRecMinute = "0" + iRecMinute.ToString();
                }
                else
                {
                    strRecMinute = iRecMinute.ToString();
                }
                if (iRecHour < 10)
                {
                    strReceHour = "0" + iRecHour.ToString();
                }
                else
                {
                    strReceHour = iRecHour.ToString();
                }
                if (iDay < 10)
                {
                    strRecDay = "0" + iDay.ToString();
                }
                else
                {
                    strRecDay = iDay.ToString();
                }
                if (iMonth < 10)
                {
                    strRecMonth = "0" + iMonth.ToString();
                }
                else
                {
                    strRecMonth = iMonth.ToString();
                }
                StringBuilder sb = new StringBuilder(100);
                // Date parts are joined by dashes and time parts by colons, with a single space
                // between the date and the time.
                sb.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                     strRecYear, strRecMonth, strRecDay, strReceHour, strRecMinute, strRecSecond);
                strDateTime = sb.ToString();

            }
            catch (Exception ex)
            {

                // Any failure returns an empty string, which leaves an empty date field in the
                // caller's key.
                m_objLogFile.LogError("HashCodeCalculator", "createDateTime", ex);
            }

            return strDateTime;
        }
        /// <summary>
        /// This function is used to generate hashcode
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string createMD5Hash(string input)
        {
            // The output is uppercase hex built one byte at a time. The builder stays empty when
            // the input is null or empty or hashing fails.
            StringBuilder Hash = new StringBuilder();
            try
            {
                // Null and empty input return an empty string rather than a 32-character digest.
                // Every fingerprint above relies on this to give empty for "nothing to hash".
                if (!string.IsNullOrEmpty(input))
                {
                    MD5 md5 = System.Security.Cryptography.MD5.Create();
                    // ASCII encoding replaces every non-ASCII character with '?', so "café" and
                    // "caf?" hash alike, as do two texts that differ only in such characters.
                    byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                    byte[] hash = md5.ComputeHash(inputBytes);

                    for (int i = 0; i < hash.Length; i++)
                    {
                        // X2 writes two uppercase hex digits per byte, so 16 bytes give 32
                        // characters.
                        Hash.Append(hash[i].ToString("X2"));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged, and whatever was built so far is returned.
                m_objLogFile.LogError("HashCodeCalculator", "createMD5Hash", ex);
            }
            return Hash.ToString();
        }

        /// <summary>
        /// Same rules as createMD5Hash. Output is 40 uppercase hex characters.
        /// </summary>
        public string CreateSHA1Hash(string input)
        {
            StringBuilder Hash = null;
            SHA1 sha1 = null;
            byte[] bytes = null;
            byte[] hash = null;
            Hash = new StringBuilder();
            try
            {
                // Null or empty input returns an empty string, not a digest.
                if (!string.IsNullOrEmpty(input))
                {
                    sha1 = SHA1.Create();
                    // ASCII as in createMD5Hash, so non-ASCII characters become '?'.
                    bytes = Encoding.ASCII.GetBytes(input);
                    hash = sha1.ComputeHash(bytes);

                    for (int i = 0; i < hash.Length; i++)
                    {
                        // 20 bytes at two hex digits each.
                        Hash.Append(hash[i].ToString("X2"));
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "CreateSHA1Hash", ex);
            }
            return Hash.ToString();
        }

        /// <summary>
        /// Same rules as createMD5Hash. Output is 64 uppercase hex characters.
        /// </summary>
        public string CreateSHA256Hash(string input)
        {
            StringBuilder Hash = null;
            SHA256 sha256 = null;
            byte[] bytes = null;
            byte[] hash = null;
            Hash = new StringBuilder();
            try
            {
                // Null or empty input returns an empty string, not a digest.
                if (!string.IsNullOrEmpty(input))
                {
                    sha256 = SHA256.Create();
                    // ASCII as in createMD5Hash, so non-ASCII characters become '?'.
                    bytes = Encoding.ASCII.GetBytes(input);
                    hash = sha256.ComputeHash(bytes);

                    for (int i = 0; i < hash.Length; i++)
                    {
                        // 32 bytes at two hex digits each.
                        Hash.Append(hash[i].ToString("X2"));
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("HashCodeCalculator", "CreateSHA256Hash", ex);
            }
            return Hash.ToString();
        }
        /// <summary>
        /// Formats a timestamp as "yyyy-MM-dd HH:mm:ss", or as "yyyy-MM-dd" when OnlyDate is true.
        /// The arguments are taken as given, with no seconds or minutes shifting. For example,
        /// (2019, 3, 7, 9, 5, 0) gives "2019-03-07 09:05:00". The year is not padded, so year 999
        /// prints as "999".
        /// </summary>
        private string ANSIDateFormat(int p_iYear, int p_iMonth, int p_iDay, int p_iHr, int p_iMin, int p_iSec, bool OnlyDate)
        {
            int iDay = 0;
            int iMonth = 0;
            int iRecSecond = 0;
            int iRecMinute = 0;
            int iRecHour = 0;
            string strRecDay = "";
            string strRecMonth = "";
            string strRecSecond = "";
            string strRecMinute = "";
            string strReceHour = "";
            string strRecYear = "";
            string strANSIDateTime = "";
            try
            {
                iMonth = p_iMonth;
                iDay = p_iDay;
                iRecHour = p_iHr;
                iRecMinute = p_iMin;
                iRecSecond = p_iSec;
                strRecYear = p_iYear.ToString();
                // Month, day, hour, minute and second are each padded to two digits, so 7 becomes
                // "07". The year is not padded.
                if (iMonth < 10)
                {
                    strRecMonth = "0" + iMonth.ToString();
                }
                else
                {
                    strRecMonth = iMonth.ToString();
                }
                if (iDay < 10)
                {
                    strRecDay = "0" + iDay.ToString();
                }
                else
                {
                    strRecDay = iDay.ToString();
                }
                if (iRecHour < 10)
                {
                    strReceHour = "0" + iRecHour.ToString();
                }
                else
                {
                    strReceHour = iRecHour.ToString();
                }
                if (iRecMinute < 10)
                {
                    strRecMinute = "0" + iRecMinute.ToString();
                }
                else
                {
                    strRecMinute = iRecMinute.ToString();
                }
                if (iRecSecond < 10)
                {
                    strRecSecond = "0" + iRecSecond.ToString();
                }
                else
                {
                    strRecSecond = iRecSecond.ToString();
                }
                StringBuilder sb = new StringBuilder(100);
                // Every caller in this class passes false, so the time part is always present in
                // these keys.
                if (OnlyDate)
                {
                    sb.AppendFormat("{0}-{1}-{2}", strRecYear, strRecMonth,  strRecDay);

                }
                else
                {
                    sb.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}",
                      strRecYear, strRecMonth, strRecDay, strReceHour, strRecMinute, strRecSecond);
                }
                    strANSIDateTime = sb.ToString();
                

            }
            catch (Exception ex)
            {

                // Any failure returns an empty string, which then leaves an empty date field in
                // the caller's key.
                m_objLogFile.LogError("HashCodeCalculator", "ANSIDateFormat", ex);
            }

            return strANSIDateTime;
        }
    }
}

/*
 * Builds identity strings for messaging items (mail, contacts, appointments, journal entries,
 * tasks, notes). Each one joins selected fields with commas, doubles single quotes and writes
 * dates as zero-padded year-month-day hour:minute:second text. Mail and appointment strings are
 * then turned into uppercase hex MD5 digests. Contact, journal, task and note strings are returned
 * without hashing. Each public method catches its own exceptions, logs them through the static
 * logger the constructor assigns, and returns whatever it had built so far, so callers get a
 * possibly empty string instead of an exception.
 */
using System;
using System.Text;
using System.Security.Cryptography;

using Logger;
using TORTEZA.SysMessagingItems;

namespace RalneLio.Tools.OutlookComponent.Classes
{
  internal class HashCodeCalculator
  {
    #region DECLARATION
    /// <summary>
    /// Static, so every instance shares the logger last assigned by any constructor; all catch
    /// blocks call LogError on it, so an instance must be constructed before a failure can be
    /// logged.
    /// </summary>
    public static ExceptionLogger m_objLogFile;
    OutlookCompCommonStructures m_objCommonStruct;
    #endregion DECLARATION

    #region CONSTRUCTOR
    public HashCodeCalculator()
    {
      // The logger comes from the object returned by OutlookCompCommonStructures.GetInstance()
      // rather than being created here.
      m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
      m_objLogFile = m_objCommonStruct.GetLoggerInstance();
    }
    #endregion CONSTRUCTOR

    #region PUBLIC FUNCTION
    /// <summary>
    /// Returns a 32-character uppercase hex MD5 of "sender,subject,received time,attachment
    /// count,attachment names", followed by a digest for each body text present; if an exception
    /// occurs it logs and returns the partly built value, which may be empty or the unhashed
    /// comma-joined text, and a null p_objMail yields an empty string.
    /// </summary>
    internal string getMailHashCode(Mail p_objMail)
    {
      string strSubject = string.Empty;
      string strSenderEmailAddress = string.Empty;
      string strCreatedDate = null;
      string strAttachmentNames = string.Empty;
      string strBody = string.Empty;
      string strMergedData = string.Empty;
      try
      {
        if (string.IsNullOrEmpty(p_objMail.Subject))
          strSubject = "";
        else
        {
          strSubject = p_objMail.Subject;
          strSubject = strSubject.Trim();
          // Single quotes are doubled after trimming, so "it's" contributes "it''s" and the digest
          // covers the escaped text rather than the raw subject.
          strSubject = strSubject.Replace("'", "''");
        }

        if (string.IsNullOrEmpty(p_objMail.SenderEmailAddress))
          strSenderEmailAddress = "";
        else
        {
          strSenderEmailAddress = p_objMail.SenderEmailAddress;
          strSenderEmailAddress = strSenderEmailAddress.Replace("'", "''");
        }

        DateTime m_objDateTime = p_objMail.ReceivedDateTime;
        strCreatedDate = p_objMail.ReceivedDateTime.ToString();

        // The received time goes through createDateTime, which moves the minute back by one when
        // the seconds are zero, so a mail received at 09:07:00 is keyed as 09:06:00.
        strCreatedDate = createDateTime(p_objMail.ReceivedDateTime.Day, p_objMail.ReceivedDateTime.Month, p_objMail.ReceivedDateTime.Second, p_objMail.ReceivedDateTime.Minute, p_objMail.ReceivedDateTime.Hour, p_objMail.ReceivedDateTime.Year);

        if (p_objMail.Attachments != null)
        {
          // Each file name gets a trailing "-", so "a.txt" and "b.pdf" give "a.txt-b.pdf-" before
          // trimming; every element is cast to Attachment, so any other element type throws and
          // ends the method through the catch.
          for (int i = 0; i < p_objMail.Attachments.Count; i++)
            strAttachmentNames = strAttachmentNames + ((Attachment)p_objMail.Attachments[i]).FileName + "-";
        }

        // Runs even when there are no attachments, leaving an empty string, so the last field
        // after the final comma is then blank.
        strAttachmentNames = strAttachmentNames.TrimEnd('-');

        // The count field reads AttachmentCount, which is separate from the Attachments list
        // walked above.
        strMergedData = strSenderEmailAddress.Trim() + ","
                  + strSubject.Trim() + ","
                  + strCreatedDate.Trim() + ","
                  + p_objMail.AttachmentCount.ToString() + ","
                  + strAttachmentNames.Trim();

        if (p_objMail.RTFBody != null)
        {
          strBody = p_objMail.RTFBody.Trim();
          // Only space characters are removed before digesting, not tabs or line breaks, so bodies
          // that differ only in spaces give the same digest; each body found adds its own comma
          // and 32-character digest.
          strMergedData = strMergedData + "," + createMD5Hash(strBody.Replace(" ", string.Empty));
        }

        if (p_objMail.Body != null)
        {
          strBody = p_objMail.Body.Trim();
          strMergedData = strMergedData + "," + createMD5Hash(strBody.Replace(" ", string.Empty));
        }

        if (p_objMail.HTMLBody != null)
        {
          strBody = p_objMail.Body.Trim();
          strMergedData = strMergedData + "," + createMD5Hash(strBody.Replace(" ", string.Empty));
        }

        // The whole merged string is digested again, so on success the returned key is a single
        // 32-character hex value whatever the body lengths.
        strMergedData = createMD5Hash(strMergedData);
      }
      catch (Exception exc)
      {
        m_objLogFile.LogError("HashCodeCalculator", "getMailHashCode", exc);
      }

      return strMergedData;
    }

    /// <summary>
    /// Function to generate the contact item hash code
    /// </summary>
    public string getContactHashCode(ContactItem p_objContact)
    {
      string strFullName = "";
      string strEmail = "";
      string strFileAs = "";
      string hashCodeContact = "";

      try
      {
        // Null or empty fields become "" so the key always keeps both commas; a contact with only
        // FileAs "Sales Team" gives ",,Sales Team", returned as plain text without MD5.
        if (string.IsNullOrEmpty(p_objContact.FullName))
          strFullName = "";
        else
        {
          strFullName = p_objContact.FullName;
          strFullName = strFullName.Replace("'", "''");
        }

        if (string.IsNullOrEmpty(p_objContact.Email1Address))
          strEmail = "";
        else
        {
          strEmail = p_objContact.Email1Address;
          strEmail = strEmail.Replace("'", "''");
        }

        if (string.IsNullOrEmpty(p_objContact.FileAs))
          strFileAs = "";
        else
        {
          strFileAs = p_objContact.FileAs;
          strFileAs = strFileAs.Replace("'", "''");
        }
        // Fields are trimmed only after quote doubling, so padding around a quote is removed but
        // the doubled quote stays.
        hashCodeContact = strFullName.Trim() + ","
                           + strEmail.Trim() + ","
                           + strFileAs.Trim();
      }
      catch (Exception exc)
      {
        m_objLogFile.LogError("HashCodeCalculator", "getContactHashCode", exc);
      }

      return hashCodeContact;
    }

    /// <summary>
    /// Function to generate the calender item hash code
    /// </summary>
    public string getCalenderHashCode(AppointmentItem p_objCalender)
    {
      string strSubject = null;
      string strLocation = null;
      string hashCode = "";

      try
      {
        // The subject is trimmed and quote-doubled, while the location is only quote-doubled, so
        // spaces around the location stay in the key.
        if (string.IsNullOrEmpty(p_objCalender.Subject))
          strSubject = "";
        else
        {
          strSubject = p_objCalender.Subject;
          strSubject = strSubject.Trim();
          strSubject = strSubject.Replace("'", "''");
        }

        if (string.IsNullOrEmpty(p_objCalender.Location))
          strLocation = "";
        else
        {
          strLocation = p_objCalender.Location;
          strLocation = strLocation.Replace("'", "''");
        }

        DateTime objDate = p_objCalender.Start;
        // The start time is written in full with seconds; 9:04:07 on the 5th of March becomes
        // "…-03-05 09:04:07".
        string strStartDate = ANSIDateFormat(objDate.Year, objDate.Month, objDate.Day, objDate.Hour, objDate.Minute, objDate.Second, false);

        hashCode = strLocation + ","
                    + strStartDate + ","
                    + strSubject.Trim();

        if (p_objCalender.Attachments != null)
        {
          // Attachment names are appended directly after the subject with no separating comma, and
          // each keeps its trailing "-"; subject "Review" with "a.txt" ends "…,Reviewa.txt-".
          for (int i = 0; i < p_objCalender.Attachments.Count; i++)
            hashCode = hashCode + ((Attachment)(p_objCalender.Attachments[i])).FileName + "-";
        }

        // Digesting turns the joined text into 32 uppercase hex characters; an exception before
        // this point returns the unhashed or empty value instead.
        hashCode = createMD5Hash(hashCode);
      }
      catch (Exception exc)
      {
        m_objLogFile.LogError("HashCodeCalculator", "getCalenderHashCode", exc);
      }

      return hashCode;
    }

    /// <summary>
    /// Function to generate the journal item hash code
    /// </summary>
    public string getJournalHashCode(JournalItem p_objJournal)
    {
      string strSubject = "";
      string strCategory = "";
      string hashCode = "";

      try
      {
        if (string.IsNullOrEmpty(p_objJournal.Subject))
          strSubject = "";
        else
        {
          strSubject = p_objJournal.Subject;
          strSubject = strSubject.Replace("'", "''");
        }

        // The journal Type fills the category slot and, unlike the subject, is not quote-escaped.
        if (string.IsNullOrEmpty(p_objJournal.Type))
          strCategory = "";
        else
          strCategory = p_objJournal.Type;

        DateTime objDate = p_objJournal.Start;
        DateTime date = objDate.AddSeconds(0);
        // The key is "subject,type,start" as plain text and is never digested.
        string strStartDate = ANSIDateFormat(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, false);

        hashCode = strSubject.Trim() + ","
                    + strCategory.Trim() + ","
                    + strStartDate;
      }
      catch (Exception exc)
      {
        m_objLogFile.LogError("HashCodeCalculator", "getJournalHashCode", exc);
      }

      return hashCode;
    }

    /// <summary>
    /// Function to generate the task item hash code
    /// </summary>
    public string getTaskHashCode(TaskItem p_objTask)
    {
      string strSubject = "";
      string strCategory = "";
      string strOwner = "";
      string hashCode = "";
      try
      {
        if (string.IsNullOrEmpty(p_objTask.Subject))
          strSubject = "";
        else
        {
          strSubject = p_objTask.Subject;
          strSubject = strSubject.Replace("'", "''");
        }

        // Categories and Owner are trimmed later but never quote-escaped, so single quotes in them
        // pass through unchanged.
        if (string.IsNullOrEmpty(p_objTask.Categories))
          strCategory = "";
        else
          strCategory = p_objTask.Categories;

        if (string.IsNullOrEmpty(p_objTask.Owner))
          strOwner = "";
        else
          strOwner = p_objTask.Owner;

        DateTime objDate = p_objTask.StartDate;
        string strStartDate = ANSIDateFormat(objDate.Year, objDate.Month, objDate.Day, objDate.Hour, objDate.Minute, objDate.Second, false);

        // The task key stays plain text; a task with no subject, categories or owner yields ",,,"
        // followed by the formatted StartDate.
        hashCode = strSubject.Trim() + ","
                + strCategory.Trim() + ","
                + strOwner.Trim() + ","
                + strStartDate;
      }
      catch (Exception exc)
      {
        m_objLogFile.LogError("HashCodeCalculator", "getTaskHashCode", exc);
      }

      return hashCode;
    }

    /// <summary>
    /// Function to generate the note item hash code
    /// </summary>
    public string getNoteHashCode(NoteItem p_objNote)
    {
      int day = 0;
      int month = 0;
      int min = 0;
      int origSec = 0;
      int sec = 0;
      int newsec = 0;
      int hr = 0;

      string strSubject = "";
      string strHour = "";
      string newsecstr = "";
      string secstr = "";
      string strDay = "";
      string strMonth = "";
      string strMinute = "";

      string hashCode = "";

      try
      {
        if (string.IsNullOrEmpty(p_objNote.Subject))
          strSubject = "";
        else
        {
          strSubject = p_objNote.Subject;
          strSubject = strSubject.Replace("'", "''");
        }

        // Each part is read from ReceivedTime separately, and every part except the year is padded
        // to two digits below.
        day = p_objNote.ReceivedTime.Day;
        month = p_objNote.ReceivedTime.Month;
        min = p_objNote.ReceivedTime.Minute;
        origSec = p_objNote.ReceivedTime.Second;
        hr = p_objNote.ReceivedTime.Hour;

        if (hr < 10)
          strHour = "0" + hr.ToString();
        else
          strHour = hr.ToString();

        if (min < 10)
          strMinute = "0" + min.ToString();
        else
          strMinute = min.ToString();

        // secstr holds the second before the received one, e.g. 30 becomes 29, and stays "00" when
        // the seconds are already zero.
        if (origSec > 0)
        {
          sec = origSec - 1;
          if (sec < 10)
            secstr = "0" + sec.ToString();
          else
            secstr = sec.ToString();
        }
        else
        {
          sec = origSec;
          secstr = "0" + sec.ToString();
        }

        // newsecstr holds the second after, e.g. 30 becomes 31; at 59 newsec is still 0, so the
        // string is "00" and no minute is carried.
        if (origSec < 59)
        {
          newsec = origSec + 1;
          if (newsec < 10)
            newsecstr = "0" + newsec.ToString();
          else
            newsecstr = newsec.ToString();
        }
        else
        {
          sec = origSec;
          newsecstr = "0" + newsec.ToString();
        }

        if (day < 10)
          strDay = "0" + day.ToString();
        else
          strDay = day.ToString();
        if (month < 10)
          strMonth = "0" + month.ToString();
        else
          strMonth = month.ToString();

        StringBuilder strStarthasCode = new StringBuilder(100);
        StringBuilder strEndhasCode = new StringBuilder(100);

        strStarthasCode.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", p_objNote.ReceivedTime.Year, strMonth, strDay, strHour, strMinute, secstr);
        strEndhasCode.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", p_objNote.ReceivedTime.Year, strMonth, strDay, strHour, strMinute, newsecstr);

        string strStartDate = strStarthasCode.ToString();
        string strEndDate = strEndhasCode.ToString();

        // The key is the end time, meaning the received time with seconds advanced as above, plus
        // the subject; received at 10:15:30 with subject "Memo" gives "… 10:15:31,Memo", unhashed.
        hashCode = strEndDate + "," + strSubject.Trim();
      }
      catch (Exception exc)
      {
        m_objLogFile.LogError("HashCodeCalculator", "getNoteHashCode", exc);
      }

      return hashCode;
    }
    #endregion PUBLIC FUNCTION

    #region PRIVATE METHODS
    /// <summary>
    /// Function to create a formatted date time string
    /// </summary>
    private string createDateTime(int p_iDay, int p_iMonth, int p_iSec, int p_iMin, int p_iHr, int p_iYear)
    {
      // The parameters arrive in day, month, second, minute, hour, year order, which differs from
      // ANSIDateFormat, so callers must pass them in this order.
      int day = 0;
      int month = 0;
      int min = 0;
      int origSec = 0;
      int sec = 0;
      int hr = 0;
      string strSec = "";
      string strDay = "";
      string strMonth = "";
      string strYear = "";
      string strMinute = "";
      string strHour = "";
      string strDateTime = "";

      try
      {
        day = p_iDay;
        month = p_iMonth;
        origSec = p_iSec;
        min = p_iMin;
        hr = p_iHr;
        strYear = p_iYear.ToString();

        // Positive seconds are kept as they are; zero seconds decrement the minute when it is
        // above zero, so 09:07:00 becomes 09:06:00 while 09:00:00 is unchanged and no hour is
        // borrowed.
        if (origSec > 0)
        {
          sec = origSec;
          if (sec < 10)
            strSec = "0" + sec.ToString();
          else
            strSec = sec.ToString();
        }
        else
        {
          sec = origSec;
          if (min > 0)
          {
            min = min - 1;
          }
          strSec = "0" + sec.ToString();
        }
        if (min < 10)
          strMinute = "0" + min.ToString();
        else
          strMinute = min.ToString();
        if (hr < 10)
          strHour = "0" + hr.ToString();
        else
          strHour = hr.ToString();
        if (day < 10)
          strDay = "0" + day.ToString();
        else
          strDay = day.ToString();
        if (month < 10)
          strMonth = "0" + month.ToString();
        else
          strMonth = month.ToString();

        // Produces "year-MM-dd HH:mm:ss" text; the year is not padded, so it appears with however
        // many digits it has.
        StringBuilder sbDateTime = new StringBuilder(100);
        sbDateTime.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", strYear, strMonth, strDay, strHour, strMinute, strSec);
        strDateTime = sbDateTime.ToString();
      }
      catch (Exception exc)
      {
        m_objLogFile.LogError("HashCodeCalculator", "createDateTime", exc);
      }

      return strDateTime;
    }

    /// <summary>
    /// Function to create hash code
    /// </summary>
    private string createMD5Hash(string input)
    {
      // The result stays empty if hashing throws before any byte is appended.
      StringBuilder sb = new StringBuilder();
      try
      {
        MD5 md5Hash = MD5.Create();

        // ASCII encoding replaces every non-ASCII character with "?", so texts that differ only in
        // such characters get the same digest.
        byte[] utf8Representation = Encoding.ASCII.GetBytes(input);
        byte[] data = md5Hash.ComputeHash(utf8Representation);

        // Loop through each byte of the hashed data 
        // and format each one as a hexadecimal string.
        for (int i = 0; i < data.Length; i++)
        {
          // "X2" writes each of the 16 MD5 bytes as two uppercase hex digits, giving 32
          // characters.
          sb.Append(data[i].ToString("X2"));
        }

      }
      catch (Exception exc)
      {
        m_objLogFile.LogError("HashCodeCalculator", "createMD5Hash", exc);
      }

      // Return the hexadecimal string.
      return sb.ToString();
    }

    /// <summary>
    /// Function to create an ANSI formated date
    /// </summary>
    private string ANSIDateFormat(int p_iYear, int p_iMonth, int p_iDay, int p_iHr, int p_iMin, int p_iSec, bool onlyDate)
    {
      // Builds "year-MM-dd HH:mm:ss" text from separate parts; onlyDate drops the time part, and
      // every call here passes false.
      int day = 0;
      int month = 0;
      int hr = 0;
      int min = 0;
      int sec = 0;
      string strSec = "";
      string strDay = "";
      string strMonth = "";
      string strMin = "";
      string strYear = "";
      string strHour = "";
      string strDateTime = "";
      try
      {
        month = p_iMonth;
        day = p_iDay;
        hr = p_iHr;
        min = p_iMin;
        sec = p_iSec;
        strYear = p_iYear.ToString();

        if (month < 10)
          strMonth = "0" + month.ToString();
        else
          strMonth = month.ToString();
        if (day < 10)
          strDay = "0" + day.ToString();
        else
          strDay = day.ToString();
        if (hr < 10)
          strHour = "0" + hr.ToString();
        else
          strHour = hr.ToString();
        if (min < 10)
          strMin = "0" + min.ToString();
        else
          strMin = min.ToString();
        // Only values below 10 get a leading zero; larger values are used as they are, so an
        // out-of-range input such as 75 is not clamped.
        if (sec < 10)
          strSec = "0" + sec.ToString();
        else
          strSec = sec.ToString();

        StringBuilder sbDateTime = new StringBuilder(100);
        if (onlyDate)
          sbDateTime.AppendFormat("{0}-{1}-{2}", strYear, strMonth, strDay);
        else
          sbDateTime.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", strYear, strMonth, strDay, strHour, strMin, strSec);
        strDateTime = sbDateTime.ToString();
          
      }
      catch (Exception exc)
      {
        m_objLogFile.LogError("HashCodeCalculator", "ANSIDateFormat", exc);
      }

      return strDateTime;
    }
    #endregion PRIVATE METHODS
  }
}

// Stand-in for the Lotus Notes host (its COM interop, Interop.Domino.dll): only the members the
// NSF writer calls. No Notes client is installed here, so a session cannot be initialized: it
// fails as it does on a machine without Notes, and no database or file is ever created.
using System;
using System.Runtime.InteropServices;

namespace Domino
{
    public enum EMBED_TYPE
    {
        EMBED_ATTACHMENT = 1454
    }

    public enum EOL_TYPE
    {
        EOL_NONE = 5
    }

    public enum MIME_ENCODING
    {
        ENC_NONE = 1725
    }

    public interface NotesSession
    {
        void Initialize(string Password);
        string GetEnvironmentString(string Name, bool IsSystem);
        NotesDatabase GetDatabase(string Server, string DbFile, bool CreateOnFail);
        NotesStream CreateStream();
    }

    public interface NotesDatabase
    {
        string FilePath { get; }
        string Title { get; set; }
        NotesDatabase CreateCopy(string Server, string DbFile, int MaxSize);
        NotesDocument CreateDocument();
        NotesView GetView(string Name);
        void EnableFolder(string Folder);
    }

    public interface NotesView
    {
        string Name { get; }
    }

    public interface NotesDocument
    {
        object AppendItemValue(string ItemName, object Value);
        NotesRichTextItem CreateRichTextItem(string Name);
        NotesMIMEEntity CreateMIMEEntity(string ItemName);
        bool ComputeWithForm(bool DoDataTypes, bool RaiseError);
        bool Save(bool Force, bool MakeResponse, bool MarkRead);
        void PutInFolder(string Folder);
    }

    public interface NotesRichTextItem
    {
        void AppendText(string Text);
        NotesEmbeddedObject EmbedObject(EMBED_TYPE Type, string ClassName, string Source, string Name);
    }

    public interface NotesEmbeddedObject
    {
    }

    public interface NotesStream
    {
        int WriteText(string Text, EOL_TYPE EolType);
    }

    public interface NotesMIMEEntity
    {
        void SetContentFromText(NotesStream Stream, string ContentType, MIME_ENCODING Encoding);
    }

    /// <summary>
    /// The session class the writer creates by name. Without a Notes install there is no user
    /// ID or notes.ini to open: every call fails with the COM error a missing client gives.
    /// </summary>
    public class NotesSessionClass : NotesSession
    {
        private static COMException notInstalled()
        {
            return new COMException("Notes is not installed: the Notes client could not be initialized.");
        }

        public void Initialize(string Password)
        {
            throw notInstalled();
        }

        public string GetEnvironmentString(string Name, bool IsSystem)
        {
            throw notInstalled();
        }

        public NotesDatabase GetDatabase(string Server, string DbFile, bool CreateOnFail)
        {
            throw notInstalled();
        }

        public NotesStream CreateStream()
        {
            throw notInstalled();
        }
    }
}

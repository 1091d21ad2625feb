// Stand-in for the Office 365 Graph service client (Microsoft.Graph v4 request API): the
// request builders the callers walk (users, folders, calendars, contacts, To Do lists). Every
// request fails as a network failure would, see BaseRequest.
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Graph
{
    /// <summary>
    /// One page of a collection result.
    /// </summary>
    public interface ICollectionPage<T> : IList<T>
    {
        IList<T> CurrentPage { get; }
    }

    public class CollectionPage<T> : List<T>, ICollectionPage<T>
    {
        public IList<T> CurrentPage { get { return this; } }
    }

    public interface IUserMemberOfCollectionWithReferencesPage : ICollectionPage<DirectoryObject> { }
    public interface IUserMailFoldersCollectionPage : ICollectionPage<MailFolder> { }
    public interface IUserContactFoldersCollectionPage : ICollectionPage<ContactFolder> { }

    /// <summary>
    /// Builds the URL of a resource; Request() makes the request for it.
    /// </summary>
    public class BaseRequestBuilder
    {
        public string RequestUrl { get; internal set; }
        public GraphServiceClient Client { get; internal set; }

        protected TBuilder Child<TBuilder>(string segment) where TBuilder : BaseRequestBuilder, new()
        {
            return new TBuilder { RequestUrl = this.RequestUrl + "/" + segment, Client = this.Client };
        }

        protected TRequest MakeRequest<TRequest>() where TRequest : BaseRequest, new()
        {
            return new TRequest { RequestUrl = this.RequestUrl, Client = this.Client };
        }
    }

    /// <summary>
    /// A collection of entities: the indexer picks one by id, Request() lists or adds.
    /// </summary>
    public class CollectionRequestBuilder<T, TPage, TItemBuilder> : BaseRequestBuilder
        where TPage : ICollectionPage<T>
        where TItemBuilder : BaseRequestBuilder, new()
    {
        public TItemBuilder this[string id]
        {
            get { return Child<TItemBuilder>(id); }
        }

        public CollectionRequest<T, TPage> Request()
        {
            return MakeRequest<CollectionRequest<T, TPage>>();
        }
    }

    public class CollectionRequest<T, TPage> : BaseRequest where TPage : ICollectionPage<T>
    {
        public CollectionRequest<T, TPage> Top(int value)
        {
            this.RequestUrl = AddQuery("$top=" + value);
            return this;
        }

        public CollectionRequest<T, TPage> Filter(string value)
        {
            this.RequestUrl = AddQuery("$filter=" + value);
            return this;
        }

        /// <summary>
        /// Graph also offers an overload taking a CancellationToken; this stub has none.
        /// </summary>
        public Task<TPage> GetAsync()
        {
            return SendAsync<TPage>(HttpMethod.Get);
        }

        public Task<T> AddAsync(T entity)
        {
            // The entity is never sent, so the POST fails without a body, whereas Graph serializes
            // the entity as the request body and returns the created one.
            return SendAsync<T>(HttpMethod.Post);
        }

        private string AddQuery(string option)
        {
            return this.RequestUrl + (this.RequestUrl.Contains("?") ? "&" : "?") + option;
        }
    }

    /// <summary>
    /// One entity: Request().GetAsync() reads it.
    /// </summary>
    public class EntityRequestBuilder<T> : BaseRequestBuilder
    {
        public EntityRequest<T> Request()
        {
            return MakeRequest<EntityRequest<T>>();
        }
    }

    public class EntityRequest<T> : BaseRequest
    {
        public Task<T> GetAsync()
        {
            return SendAsync<T>(HttpMethod.Get);
        }
    }

    public class GraphServiceUsersCollectionRequestBuilder : CollectionRequestBuilder<User, ICollectionPage<User>, UserRequestBuilder> { }

    /// <summary>
    /// users/{id}.
    /// </summary>
    public interface IUserRequestBuilder
    {
        UserMemberOfCollectionWithReferencesRequestBuilder MemberOf { get; }
        CollectionRequestBuilder<MailFolder, IUserMailFoldersCollectionPage, MailFolderRequestBuilder> MailFolders { get; }
        CollectionRequestBuilder<Calendar, ICollectionPage<Calendar>, CalendarRequestBuilder> Calendars { get; }
        CollectionRequestBuilder<CalendarGroup, ICollectionPage<CalendarGroup>, CalendarGroupRequestBuilder> CalendarGroups { get; }
        CollectionRequestBuilder<ContactFolder, IUserContactFoldersCollectionPage, ContactFolderRequestBuilder> ContactFolders { get; }
        CollectionRequestBuilder<Contact, ICollectionPage<Contact>, ContactRequestBuilder> Contacts { get; }
        TodoRequestBuilder Todo { get; }
    }

    public class UserRequestBuilder : EntityRequestBuilder<User>, IUserRequestBuilder
    {
        public UserMemberOfCollectionWithReferencesRequestBuilder MemberOf { get { return Child<UserMemberOfCollectionWithReferencesRequestBuilder>("memberOf"); } }
        public CollectionRequestBuilder<MailFolder, IUserMailFoldersCollectionPage, MailFolderRequestBuilder> MailFolders { get { return Child<CollectionRequestBuilder<MailFolder, IUserMailFoldersCollectionPage, MailFolderRequestBuilder>>("mailFolders"); } }
        public CollectionRequestBuilder<Calendar, ICollectionPage<Calendar>, CalendarRequestBuilder> Calendars { get { return Child<CollectionRequestBuilder<Calendar, ICollectionPage<Calendar>, CalendarRequestBuilder>>("calendars"); } }
        public CollectionRequestBuilder<CalendarGroup, ICollectionPage<CalendarGroup>, CalendarGroupRequestBuilder> CalendarGroups { get { return Child<CollectionRequestBuilder<CalendarGroup, ICollectionPage<CalendarGroup>, CalendarGroupRequestBuilder>>("calendarGroups"); } }
        public CollectionRequestBuilder<ContactFolder, IUserContactFoldersCollectionPage, ContactFolderRequestBuilder> ContactFolders { get { return Child<CollectionRequestBuilder<ContactFolder, IUserContactFoldersCollectionPage, ContactFolderRequestBuilder>>("contactFolders"); } }
        public CollectionRequestBuilder<Contact, ICollectionPage<Contact>, ContactRequestBuilder> Contacts { get { return Child<CollectionRequestBuilder<Contact, ICollectionPage<Contact>, ContactRequestBuilder>>("contacts"); } }
        public TodoRequestBuilder Todo { get { return Child<TodoRequestBuilder>("todo"); } }
    }

    public interface IUserMemberOfCollectionWithReferencesRequest
    {
        Task<IUserMemberOfCollectionWithReferencesPage> GetAsync();
    }

    public class UserMemberOfCollectionWithReferencesRequest : CollectionRequest<DirectoryObject, IUserMemberOfCollectionWithReferencesPage>, IUserMemberOfCollectionWithReferencesRequest { }

    public class UserMemberOfCollectionWithReferencesRequestBuilder : BaseRequestBuilder
    {
        public IUserMemberOfCollectionWithReferencesRequest Request()
        {
            return MakeRequest<UserMemberOfCollectionWithReferencesRequest>();
        }
    }

    public class MailFolderRequestBuilder : EntityRequestBuilder<MailFolder>
    {
        public CollectionRequestBuilder<MailFolder, ICollectionPage<MailFolder>, MailFolderRequestBuilder> ChildFolders { get { return Child<CollectionRequestBuilder<MailFolder, ICollectionPage<MailFolder>, MailFolderRequestBuilder>>("childFolders"); } }
        public CollectionRequestBuilder<Message, ICollectionPage<Message>, EntityRequestBuilder<Message>> Messages { get { return Child<CollectionRequestBuilder<Message, ICollectionPage<Message>, EntityRequestBuilder<Message>>>("messages"); } }
    }

    public class CalendarRequestBuilder : EntityRequestBuilder<Calendar>
    {
        public CollectionRequestBuilder<Event, ICollectionPage<Event>, EventRequestBuilder> Events { get { return Child<CollectionRequestBuilder<Event, ICollectionPage<Event>, EventRequestBuilder>>("events"); } }
    }

    public class EventRequestBuilder : EntityRequestBuilder<Event>
    {
        public CollectionRequestBuilder<Attachment, ICollectionPage<Attachment>, EntityRequestBuilder<Attachment>> Attachments { get { return Child<CollectionRequestBuilder<Attachment, ICollectionPage<Attachment>, EntityRequestBuilder<Attachment>>>("attachments"); } }
    }

    public class CalendarGroupRequestBuilder : EntityRequestBuilder<CalendarGroup>
    {
        public CollectionRequestBuilder<Calendar, ICollectionPage<Calendar>, CalendarRequestBuilder> Calendars { get { return Child<CollectionRequestBuilder<Calendar, ICollectionPage<Calendar>, CalendarRequestBuilder>>("calendars"); } }
    }

    public class ContactFolderRequestBuilder : EntityRequestBuilder<ContactFolder>
    {
        public CollectionRequestBuilder<ContactFolder, ICollectionPage<ContactFolder>, ContactFolderRequestBuilder> ChildFolders { get { return Child<CollectionRequestBuilder<ContactFolder, ICollectionPage<ContactFolder>, ContactFolderRequestBuilder>>("childFolders"); } }
        public CollectionRequestBuilder<Contact, ICollectionPage<Contact>, ContactRequestBuilder> Contacts { get { return Child<CollectionRequestBuilder<Contact, ICollectionPage<Contact>, ContactRequestBuilder>>("contacts"); } }
    }

    public class ContactRequestBuilder : EntityRequestBuilder<Contact>
    {
        public ProfilePhotoRequestBuilder Photo { get { return Child<ProfilePhotoRequestBuilder>("photo"); } }
    }

    public class ProfilePhotoRequestBuilder : BaseRequestBuilder
    {
        public ProfilePhotoContentRequestBuilder Content { get { return Child<ProfilePhotoContentRequestBuilder>("$value"); } }
    }

    public class ProfilePhotoContentRequestBuilder : BaseRequestBuilder
    {
        public ProfilePhotoContentRequest Request(IEnumerable<object> options = null)
        {
            // The options are dropped here, whereas Graph adds them to the request as query
            // options or headers.
            return MakeRequest<ProfilePhotoContentRequest>();
        }
    }

    /// <summary>
    /// Uploads the photo bytes.
    /// </summary>
    public class ProfilePhotoContentRequest : BaseRequest
    {
        /// <summary>
        /// The stream, the cancellation token and the completion option are all ignored, whereas
        /// Graph uploads the stream as the body of the PUT and honours the token.
        /// </summary>
        public Task<Stream> PutAsync(Stream content, CancellationToken cancellationToken, HttpCompletionOption completionOption = HttpCompletionOption.ResponseContentRead)
        {
            return SendAsync<Stream>(HttpMethod.Put);
        }
    }

    public class TodoRequestBuilder : BaseRequestBuilder
    {
        public CollectionRequestBuilder<TodoTaskList, ICollectionPage<TodoTaskList>, TodoTaskListRequestBuilder> Lists { get { return Child<CollectionRequestBuilder<TodoTaskList, ICollectionPage<TodoTaskList>, TodoTaskListRequestBuilder>>("lists"); } }
    }

    public class TodoTaskListRequestBuilder : EntityRequestBuilder<TodoTaskList>
    {
        public CollectionRequestBuilder<TodoTask, ICollectionPage<TodoTask>, EntityRequestBuilder<TodoTask>> Tasks { get { return Child<CollectionRequestBuilder<TodoTask, ICollectionPage<TodoTask>, EntityRequestBuilder<TodoTask>>>("tasks"); } }
    }
}

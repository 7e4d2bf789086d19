using static Wearable.Common.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Utils.Common;

namespace Wearable.Common;

/// <summary>
/// Downloads and caches the list of native notifications from the Wearable API
/// </summary>
public sealed class NotificationsLoader : IDisposable
{
    private const int PageSize = 15;

    private readonly string recipientId;
    private readonly HttpClient httpClient;
    private readonly OfflineCacheDatabase cacheDb;
    private readonly Func<Task<string>> getIdToken;
    private readonly byte[] encryptionKey;
    private readonly AuthUtils.EnvironmentLookupHelper envLookupHelper;

    private List<NotificationItem> items;
    private string notificationsUri;

    private int loadDataRangeStartPosition;
    private int loadDataRangeEndPosition;
    private TaskCompletionSource<object> loadDataTcs;
    private CancellationTokenSource loadDataCts;

    private CancellationTokenSource reloadDataInProgressCts;
    private readonly HashSet<long> locallyDeletedNotifications = new HashSet<long>();
    private readonly Dictionary<CancellationToken, TaskCompletionSource<(bool, PanelHttpResponse)>> reloadDataClientTcs
        = new Dictionary<CancellationToken, TaskCompletionSource<(bool, PanelHttpResponse)>>();

    public NotificationsLoader(string recipientPanelistId, HttpClient httpClient, OfflineCacheDatabase db, Func<Task<string>> getIdToken,
        byte[] encryptionKey, AuthUtils.EnvironmentLookupHelper envLookupHelper)
    {
        this.recipientId = recipientPanelistId;
        this.httpClient = httpClient;
        this.cacheDb = db;
        this.getIdToken = getIdToken;
        this.encryptionKey = encryptionKey;
        this.envLookupHelper = envLookupHelper;
    }

    /// <summary>
    /// Callers that arrive while a reload is running share its result instead of starting another
    /// run. Each distinct token gets its own completion source, so one caller can cancel without
    /// affecting the others. Passing startOver cancels the run in progress and starts a fresh one
    /// that all waiting callers will receive.
    /// </summary>
    public async Task<(bool success, PanelHttpResponse response)> ReloadData(CancellationToken ct, bool startOver = false)
    {
        ct.ThrowIfCancellationRequested();

        // An empty map means no run has clients waiting, so a new run is started. Otherwise this
        // caller joins the current run. The started task is not awaited here; its outcome reaches
        // callers only through the completion sources.
        bool startNewRun = startOver || !reloadDataClientTcs.Any();

        TaskCompletionSource<(bool, PanelHttpResponse)> tcs;
        if (!reloadDataClientTcs.TryGetValue(ct, out tcs))
        {
            // The token is passed as state so the callback can find this caller's entry. The
            // callback is posted back to the captured synchronization context, so it touches the
            // map on the same context as the rest of this class.
            ct.Register(OnReloadDataCancelledWith, ct, true);
            // A second call with the same token reuses the existing source and does not register a
            // second callback.
            reloadDataClientTcs.Add(ct, tcs = new TaskCompletionSource<(bool, PanelHttpResponse)>());
        }

        if (startNewRun)
            ReloadData();

        return await tcs.Task;
    }

    /// <summary>
    /// This is the single worker behind the public ReloadData. A null result means "keep going";
    /// every failed step sets it, and later steps are skipped. The method never throws to its
    /// caller: cancellation is swallowed and any other exception is forwarded to every waiting
    /// client.
    /// </summary>
    private async Task ReloadData()
    {
        try
        {
            // A newer run supersedes an older one. Cancelling the old token makes the old run stop
            // at its next cancellation check, so only the newest run completes the clients.
            reloadDataInProgressCts?.Cancel();
            reloadDataInProgressCts?.Dispose();
            reloadDataInProgressCts = new CancellationTokenSource();

            CancellationToken ct = reloadDataInProgressCts.Token;

            (bool, PanelHttpResponse)? result = null;

            // get id token
            string idToken = await getIdToken.Invoke();

            // Without a token nothing can be fetched, so clients get (false, null) rather than
            // cached data.
            if (string.IsNullOrEmpty(idToken))
                result = (false, null);

            if (result == null)
            {
                // authenticate it to find the notifications endpoint for the user
                try
                {
                    // The decoded token supplies the user name and API host used to resolve this
                    // user's notifications endpoint.
                    AWSTokenInfo tokenInfo = await AuthUtils.DecodeTokenAsync(idToken);
                    if (tokenInfo == null)
                    {
                        // invalid or expired jwt; cancel all requests
                        result = (false, null);
                    }
                    else
                    {
                        (EnvironmentLookupResponse response, Uri notificationsUri) = await envLookupHelper
                            .LookupFuncApiUrl(tokenInfo.UserName, tokenInfo.ApiHostName, AuthUtils.GetNotificationsUrl, default);

                        // The lookup response is still passed back so the client can see why no
                        // endpoint was found.
                        if (notificationsUri == null)
                            result = (false, response);
                        else
                            this.notificationsUri = notificationsUri.ToString();
                    }
                }
                catch
                {
                    // maybe lack of network or panel io is down; cancel all requests
                    result = (false, null);
                }
            }

            // The network and database fetches start together. Whichever finishes first decides
            // the branch, but both branches still wait for the network response, so the server
            // result is always used when it is OK.
            if (result == null)
            {
                // run two tasks in parallel; 1st gets notifications from the Wearable service, 2nd gets the predefined messages in the DB
                Task<GetNotificationsResponse> getNotificationsFromNetworkTask = httpClient.GetNotifications(notificationsUri, idToken,
                    new GetNotificationsUrlRequest() { PanelistId = this.recipientId }, ct, 2
                );

                using CancellationTokenSource getNotificationsFromDbCts = CancellationTokenSource.CreateLinkedTokenSource(ct);

                // This uses a linked source so the database read can be abandoned on its own when
                // the network result is unusable, without cancelling the whole run.
                Task<List<Notification>> getAllNotificationsFromDbTask = cacheDb.GetPredefinedNotifications(this.recipientId, getNotificationsFromDbCts.Token);

                // wait for first task to complete
                Task completedTask = await Task.WhenAny(getNotificationsFromNetworkTask, getAllNotificationsFromDbTask);

                // The network finished first. On success, the merge still has to wait for the
                // predefined database messages.
                if (completedTask == getNotificationsFromNetworkTask)
                {
                    // messages retrieved from network: this means that the device is authenticated (jwt expired or not) and the network is up

                    GetNotificationsResponse notificationsResponse = getNotificationsFromNetworkTask.Result;

                    // Any status other than OK, or an empty body, falls back to the full local
                    // cache. The client still gets success = true together with the raw response,
                    // so it can inspect the status.
                    if (notificationsResponse?.StatusCode == System.Net.HttpStatusCode.OK && notificationsResponse?.Body != null)
                    {
                        // if response is successful, update our local db cache by adding new messages and deleting old ones
                        GetNotificationsResponseData responseData = notificationsResponse?.Body;

                        // Each entry is keyed by message id. The value list holds the received
                        // time at index 0 and an optional read flag at index 1.
                        Dictionary<long, List<string>> serverMessages = responseData.Notifications;

                        List<Notification> messagesToLoad = await getAllNotificationsFromDbTask;

                        await UpdateReloadedData(serverMessages, messagesToLoad, idToken);
                    }
                    else
                    {
                        // cancel db messages laoding
                        getNotificationsFromDbCts.Cancel();

                        // else just use the current messages in the database
                        List<Notification> loadedMessages = await cacheDb.GetAllNotifications(this.recipientId, ct);

                        UpdateCachedLoadedData(loadedMessages);
                    }

                    // server returned a status or client sent a cancel request
                    // inform client with the response
                    result = (true, notificationsResponse);
                }
                else
                {
                    // messages retrieved from db

                    GetNotificationsResponse notificationsResponse = await getNotificationsFromNetworkTask;
                    // The database finished first. Its result is already available, so .Result
                    // does not block here.
                    if (notificationsResponse?.StatusCode == System.Net.HttpStatusCode.OK && notificationsResponse?.Body != null)
                    {
                        // if response is successful, update our local db cache by adding new messages and deleting old ones
                        GetNotificationsResponseData responseData = getNotificationsFromNetworkTask.Result?.Body;

                        await UpdateReloadedData(responseData.Notifications, getAllNotificationsFromDbTask.Result, idToken);
                    }
                    else
                    {
                        // else just use the current messages in the database
                        List<Notification> loadedMessages = await cacheDb.GetAllNotifications(this.recipientId, ct);

                        UpdateCachedLoadedData(loadedMessages);
                    }

                    // server returned a status or client sent a cancel request
                    // inform client with the response
                    result = (true, notificationsResponse);
                }
            }

            // A superseded run stops here and leaves its clients waiting. The newer run that
            // replaced it will complete them.
            ct.ThrowIfCancellationRequested();

            // inform all clients with the result (if after more than one tasks are ReloadData, inform all of them)
            var tasks = reloadDataClientTcs.Values.ToList();
            // The map is copied and cleared before any result is set. Continuations that run
            // synchronously may call ReloadData again, and they must start a new run instead of
            // joining the finished one.
            reloadDataClientTcs.Clear();
            tasks.ForEach(tcs => tcs.SetResult(result.Value));
        }
        catch (OperationCanceledException) 
        {
            // cancelled before finishing
        }
        catch (Exception e) 
        {
            // exception out
            // inform all clients with exception (if after more than one tasks are ReloadData, inform all of them)
            var tasks = reloadDataClientTcs.Values.ToList();
            reloadDataClientTcs.Clear();
            // Every waiting client sees the same exception object.
            tasks.ForEach(tcs => tcs.SetException(e));
        }
    }

    /// <summary>
    /// This runs when one client's token is cancelled. It completes only that client's source.
    /// TryGetValue followed by Remove makes sure a source that was already completed and removed is
    /// not faulted a second time.
    /// </summary>
    private void OnReloadDataCancelledWith(object state)
    {
        if (state is CancellationToken ct && reloadDataClientTcs.TryGetValue(ct, out TaskCompletionSource<(bool, PanelHttpResponse)> tcs) && reloadDataClientTcs.Remove(ct))
        {
            tcs.SetException(new OperationCanceledException());

            // Once no client is left waiting, the run itself is cancelled because nobody needs its
            // result.
            if (!reloadDataClientTcs.Any())
                reloadDataInProgressCts?.Cancel();
        }
    }

    /// <summary>
    /// Ignore all server notifications, sort based on the locally available notifications
    /// </summary>
    private void UpdateCachedLoadedData(List<Notification> localMessages)
    {
        // Items start unloaded, and their content is fetched later by position. Newest messages
        // come first. Ties on ReceivedAt are ordered by the absolute id, so negative
        // (client-generated) ids sort among positive ones by magnitude.
        items = localMessages.Select(msg => new NotificationItem()
        {
            MessageId = msg.Id,
            Status = NotificationLoadingStatus.NotBeenLoaded,
            ReceivedAt = msg.ReceivedAt,
            IsRead = msg.ReadAt != null,
            Notification = null,
        })
            .OrderByDescending(msg => msg.ReceivedAt).ThenByDescending(msg => Math.Abs(msg.MessageId)).ToList();
    }

    /// <summary>
    /// Sort notifications and update read status based on newser info
    /// </summary>
    private async Task UpdateReloadedData(Dictionary<long, List<string>> serverMessages, List<Notification> localMessages, string token)
    {
        // delete cached messages that doesnt exist on the server

        // after the server returns from fetching notifications,
        // this user might have already deleted some messages at this time locally and exist in our locallyDeletedNotifications collection
        // remove those notifications from this collection that doesnt exist on the server
        locallyDeletedNotifications.RemoveWhere(msgId => !serverMessages.ContainsKey(msgId));

        // Cached server messages whose ids the server no longer returns are removed from the
        // database before the merge.
        await cacheDb.DeleteOtherServerNotifications(this.recipientId, serverMessages.Keys);

        // merge local messages with the new ones and sort the merged collection
        var newItems = serverMessages.Where(kvp => kvp.Value?.Count > 0).Select(kvp => new NotificationItem()
        {
            MessageId = kvp.Key,
            Status = NotificationLoadingStatus.NotBeenLoaded,
            ReceivedAt = Utils.ParseApiDateTime(kvp.Value[0]),
            IsRead = kvp.Value.Count == 1 || string.Equals(kvp.Value[1], "y", StringComparison.InvariantCultureIgnoreCase),
            Notification = null,
        })
            .Concat(localMessages.Select(msg => new NotificationItem()
            {
                MessageId = msg.Id,
                Status = NotificationLoadingStatus.NotBeenLoaded,
                ReceivedAt = msg.ReceivedAt,
                IsRead = msg.ReadAt != null,
                Notification = null,
            }))
            .OrderByDescending(msg => msg.ReceivedAt).ThenByDescending(msg => Math.Abs(msg.MessageId))
        .ToList();
        
        // On the first load there is no previous list, so the new items are taken as they are. On
        // later reloads, state is carried over from the matching old item.
        if (items != null)
        {
            // adjust load status
            for (int i = 0; i < newItems.Count; i++)
            {
                NotificationItem newItem = newItems[i];
                NotificationItem item = items.FirstOrDefault(item => item.MessageId == newItem.MessageId);
                if (item != null)
                {
                    // the message retains the previous loaded state, so copy it
                    newItem.Status = item.Status;
                    // Content that was already loaded is kept, so a reload does not force visible
                    // rows to fetch again.
                    newItem.Notification = item.Notification;

                    // read flag is not dependant on the message being lodaed
                    if (item.IsRead && !newItem.IsRead)
                    {
                        // Read wins: once an item was read locally, a server "unread" is
                        // overridden, and the server is told about the local read time.
                        newItem.IsRead = true;

                        // the message has been read locally, send the status to the server
                        await MarkNotificationAsReadOnServer(newItem.MessageId, item.Notification?.Notification?.ReadAt ?? DateTimeProvider.Now);
                    }
                    else if (!item.IsRead && newItem.IsRead)
                    {
                        // another instance (device) has read the message, save it to the db
                        DateTime readAt = DateTimeProvider.Now;
                        // The server reports the message as read but the device does not; the read
                        // is recorded now, since the server's read time is not used here.
                        await cacheDb.MarkNotificationAsRead(newItem.MessageId, readAt);

                        if (newItem.Notification != null)
                            newItem.Notification.Notification.ReadAt = readAt;
                    }
                }
                else if (locallyDeletedNotifications.Contains(newItem.MessageId))
                {
                    // this message has been deleted locally and the server returned it so,
                    // resend the deletation request to server

                    // send request
                    DeleteNotificationResponse delNotificationResponse = await httpClient.DeleteNotification(notificationsUri, token,
                        new DeleteNotificationRequest() { MessageId = newItem.MessageId }
                    );
                    // On failure the id stays in locallyDeletedNotifications, so the delete is
                    // retried on the next reload.
                    if (delNotificationResponse?.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        // delete successful, delete from the db
                        bool _ = await cacheDb.DeleteNotification(newItem.MessageId);

                        locallyDeletedNotifications.Remove(newItem.MessageId);
                    }

                    // mark this message so that it wont be added to our collection
                    newItems.RemoveAt(i--);
                }
            }
        }

        items = newItems;
    }

    /// <summary>
    /// Pending page loads are cancelled, and every reload client is faulted with
    /// ObjectDisposedException so none is left waiting.
    /// </summary>
    public void Dispose()
    {
        loadDataTcs?.TrySetCanceled();
        loadDataTcs = null;
        loadDataCts?.Cancel();
        loadDataCts?.Dispose();
        loadDataCts = null;

        reloadDataInProgressCts?.Cancel();
        reloadDataInProgressCts?.Dispose();
        reloadDataInProgressCts = null;

        var tasks = reloadDataClientTcs.Values.ToList();
        reloadDataClientTcs.Clear();
        ObjectDisposedException exc = new ObjectDisposedException(GetType().Name);
        tasks.ForEach(tcs => tcs.SetException(exc));
    }

    public int Count => items?.Count ?? 0;

    public int UnreadCount => items?.Count(item => !item.IsRead) ?? 0;

    public bool IsInitialized => items != null;

    public LocalizedNotification GetNotification(int position)
    {
        if (items == null)
            throw new System.InvalidOperationException("Not initialized");

        if (position < 0 || position >= items.Count)
            throw new System.IndexOutOfRangeException();

        return items[position].Notification;
    }

    public LocalizedNotification GetNotificationById(long msgId)
    {
        if (items == null)
            throw new System.InvalidOperationException("Not initialized");

        var item = items.FirstOrDefault(item => item.MessageId == msgId);
        if (item == null)
            throw new System.ArgumentException("No message with this id");

        return item.Notification;
    }

    public NotificationLoadingStatus GetNotificationStatus(int position)
    {
        if (items == null)
            throw new System.InvalidOperationException("Not initialized");

        if (position < 0 || position >= items.Count)
            throw new System.IndexOutOfRangeException();

        return items[position].Status;
    }

    public NotificationLoadingStatus GetNotificationStatusById(long msgId)
    {
        if (items == null)
            throw new System.InvalidOperationException("Not initialized");

        var item = items.FirstOrDefault(item => item.MessageId == msgId);
        if (item == null)
            throw new System.ArgumentException("No message with this id");

        return item.Status;
    }

    public long GetNotificationId(int position)
    {
        if (items == null)
            throw new System.InvalidOperationException("Not initialized");

        if (position < 0 || position >= items.Count)
            throw new System.IndexOutOfRangeException();

        return items[position].MessageId;
    }

    public bool IsNotificationRead(int position)
    {
        if (items == null)
            throw new System.InvalidOperationException("Not initialized");

        if (position < 0 || position >= items.Count)
            throw new System.IndexOutOfRangeException();

        return items[position].IsRead;
    }

    public List<DateTime> GetReceivedAtForLoadedMessages()
    {
        // This returns null, not an empty list, before the first reload.
        return items?.Where(item => item.Status == NotificationLoadingStatus.Loaded)
            .Select(item => item.Notification.Notification.ReceivedAt)
        .ToList();
    }

    public event EventHandler<long[]> NotificationsRemovedFromList;

    /// <summary>
    /// Requests to load a row that is already loading or loaded return false. Unloaded and failed
    /// rows are tried in the database first. Rows missing from the database go to the server. True
    /// means this call performed a load pass.
    /// </summary>
    public async Task<bool> LoadNotificationAt(int position)
    {
        if (items == null)
            throw new System.InvalidOperationException("Not initialized");

        if (position < 0 || position >= items.Count)
            throw new IndexOutOfRangeException();

        return items[position].Status switch
        {
            NotificationLoadingStatus.LoadingFromDatabase => false,
            NotificationLoadingStatus.NotExistsInDatabase => await LoadNotificationFromServer(position),
            NotificationLoadingStatus.LoadingFromServer => false,
            NotificationLoadingStatus.NotBeenLoaded => await LoadNotificationFromDatabase(position),
            NotificationLoadingStatus.Loaded => false,
            NotificationLoadingStatus.Failed => await LoadNotificationFromDatabase(position),
            _ => throw new NotSupportedException(),
        };
    }

    public async Task<bool> LoadNotificationById(long msgId)
    {
        if (items == null)
            throw new System.InvalidOperationException("Not initialized");

        int idx = items.FindIndex(item => item.MessageId == msgId);
        return idx < 0 ? false : await LoadNotificationAt(idx);
    }

    public async Task<bool> MarkNotificationAsReadById(long msgId, DateTime readAt)
    {
        if (items == null)
            throw new System.InvalidOperationException("Not initialized");

        var notification = items.FirstOrDefault(item => item.MessageId == msgId);
        if (notification == null || notification.IsRead)
            return false;

        // Memory is updated before storage. This dereferences the loaded content, so it expects
        // the item to be loaded already.
        notification.IsRead = true;
        notification.Notification.Notification.ReadAt = readAt;

        Task<bool> dbUpdateTask = cacheDb.MarkNotificationAsRead(msgId, readAt);

        // Only positive ids come from the server. Non-positive ids were generated on the client
        // and exist only in the local database.
        if (msgId > 0)
        {
            // also attempt to update the server, but we should respond only for the db write
            // we say the db update complete if one of the two (either the db or server) finish
            Task<MarkNotificationAsReadResponse> serverUpdateTask = MarkNotificationAsReadOnServer(msgId, readAt);

            // This returns once the database write is done. When the server answers first, the
            // method still waits for the database. When the database is first, the server call
            // continues without being awaited.
            Task completedTask = await Task.WhenAny(dbUpdateTask, serverUpdateTask);
            if (completedTask == serverUpdateTask)
                // if server update is completed, wait for the db to complete
                // if db update is completed first, we exit immadietly (doesnt wait for server)
                await dbUpdateTask;
        }
        else
            await dbUpdateTask;

        // True means the state changed locally; it does not confirm that the database or server
        // write succeeded.
        return true; // assume successfully updated
    }

    public async Task<bool> DeleteNotificationById(long msgId)
    {
        if (items == null)
            throw new System.InvalidOperationException("Not initialized");

        var notification = items.FirstOrDefault(item => item.MessageId == msgId);
        if (notification == null)
            return false;

        // The item leaves the visible list before any I/O, so it disappears at once even if the
        // server call fails. It then returns false when no token is available.
        items.Remove(notification);

        if (msgId > 0)
        {
            // we got an id by server, the message can only be deleted by the server

            string idToken = await getIdToken.Invoke();

            if (string.IsNullOrEmpty(idToken))
                return false;

            DeleteNotificationResponse delNotificationResponse = await httpClient.DeleteNotification(notificationsUri, idToken,
                new DeleteNotificationRequest() { MessageId = msgId }
            );
            if (delNotificationResponse?.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // delete successful, delete from the db

                bool _ = await cacheDb.DeleteNotification(msgId);
            }
            else
            {
                // mark message as deleted on db
                bool _ = await cacheDb.MarkNotificationAsDeleted(msgId);

                // The server did not confirm the delete, so the message is only flagged in the
                // database and the id is remembered. The next reload will resend the delete.
                locallyDeletedNotifications.Add(msgId);
            }
        }
        else
        {
            // client generated id, delete it just from our local db
            bool _ = await cacheDb.DeleteNotification(msgId);
        }

        return true;
    }


    /// <summary>
    /// A null response means no token was available and no request was sent.
    /// </summary>
    private async Task<MarkNotificationAsReadResponse> MarkNotificationAsReadOnServer(long msgId, DateTime readAt)
    {
        // we got an id by server, the message read state can only be set by the server

        string idToken = await getIdToken.Invoke();
        
        return string.IsNullOrEmpty(idToken) ? null : 
            await httpClient.MarkNotificationAsRead(notificationsUri, idToken, new MarkNotificationAsReadRequest() { NotificationId = msgId, ReadAt = readAt });
    }




    /// <summary>
    /// This ensures that at most one page load is active. A position inside the current range joins
    /// the running load, and the method returns false. A position outside it cancels that load and
    /// starts a new range of PageSize on each side, clamped to the list. Example: position 20 in 30
    /// items gives 5..29; position 3 gives 0..18.
    /// </summary>
    private bool StartLoadingIfNotBeingLoaded(int position, out int startLoadPosition, out int endLoadPosition, out TaskCompletionSource<object> tcs, out CancellationToken ct)
    {
        if (loadDataTcs != null && position >= loadDataRangeStartPosition && position <= loadDataRangeEndPosition)
        {
            // a task has been created that loads data starting within the starting position && endPos, dont call another one
            tcs = loadDataTcs;
            ct = loadDataCts?.Token ?? CancellationToken.None;
            startLoadPosition = loadDataRangeStartPosition;
            endLoadPosition = loadDataRangeEndPosition;

            return false;
        }

        // either no task is currently being executed, or the position divides significantly:
        // cancel any active task and create a new one

        loadDataTcs?.TrySetCanceled();
        loadDataCts?.Cancel();
        loadDataCts?.Dispose();

        tcs = loadDataTcs = new TaskCompletionSource<object>();
        loadDataCts = new CancellationTokenSource();
        ct = loadDataCts.Token;

        startLoadPosition = loadDataRangeStartPosition = Math.Max(position - PageSize, 0);
        endLoadPosition = loadDataRangeEndPosition = Math.Min(position + PageSize, items.Count - 1);

        return true;
    }

    private async Task<bool> LoadNotificationFromServer(int position)
    {
        // When the position is already covered by an active load, this waits for it and reports
        // false, so the caller does not treat it as its own load.
        if (!StartLoadingIfNotBeingLoaded(position, out int startPos, out int endPos, out TaskCompletionSource<object> tcs, out CancellationToken ct))
        {
            try
            {
                // another task is being executed that boundaries this position; wait for it to complete
                await tcs.Task;
            }
            catch (TaskCanceledException)
            {
                // returned task was cancelled, and all the corresponding to it messages were marked as NotBeenLoaded
            }

            return false;
        }

        List<long> msgsToLoadFromNetwork = new List<long>();

        string idToken = await getIdToken.Invoke();

        for (int i = startPos; i <= endPos; i++)
        {
            switch (items[i].Status)
            {
                case NotificationLoadingStatus.NotExistsInDatabase:
                    // Without a token, rows cannot be fetched, so they are marked Failed. The next
                    // LoadNotificationAt sends them back through the database path.
                    if (string.IsNullOrEmpty(idToken))
                        items[i].Status = NotificationLoadingStatus.Failed;
                    else
                    {
                        items[i].Status = NotificationLoadingStatus.LoadingFromServer;
                        msgsToLoadFromNetwork.Add(items[i].MessageId);
                    }
                    break;
            }
        }

        try
        {
            if (msgsToLoadFromNetwork.Any())
            {
                GetNotificationsPackResponse res = await httpClient.GetNotificationsPack(notificationsUri, idToken,
                    new GetNotificationsPackRequest() { NotificationIds = msgsToLoadFromNetwork }, ct, 2);

                if (res?.StatusCode == System.Net.HttpStatusCode.OK && res?.Body != null)
                {
                    List<GetNotificationsPackResponseItem> messages = res?.Body;

                    // unlock loading messages
                    foreach (long msgId in msgsToLoadFromNetwork)
                    {
                        // The server may omit ids. Those rows return to NotExistsInDatabase and
                        // can be requested again.
                        GetNotificationsPackResponseItem loadedMessage = messages.FirstOrDefault(msg => msg.MessageId == msgId);

                        // The index is looked up again because the list may have been replaced or
                        // shortened during the await.
                        int idx = items.FindIndex(item => item.MessageId == msgId);
                        if (idx >= 0)
                        {
                            if (loadedMessage != null)
                            {
                                items[idx].Notification = new LocalizedNotification()
                                {
                                    DecryptedLocalizations = loadedMessage.Localizations
                                        .Where(l => Enum.GetValues(typeof(Language)).Cast<Language>().Any(lang => string.Equals(lang.GetStringAttributeValue(), l.Locale, StringComparison.InvariantCultureIgnoreCase)))
                                        .Select(l => (
                                            Enum.GetValues(typeof(Language)).Cast<Language>().First(lang => string.Equals(lang.GetStringAttributeValue(), l.Locale, StringComparison.InvariantCultureIgnoreCase)),
                                            l.Message,
                                            l.Title
                                            )
                                        )
                                        .ToDictionary(lang => lang.Item1, lang => (lang.Item2, lang.Title)),

                                    EncryptedLocalizations = null,

                                    Notification = new Notification()
                                    {
                                        Id = msgId,
                                        ReceivedAt = loadedMessage.ReceivedAt,
                                        ReadAt = loadedMessage.ReadAt,
                                        RecipientId = this.recipientId
                                    }
                                };

                                items[idx].Status = NotificationLoadingStatus.Loaded;

                                // save encrypted data
                                LocalizedNotification locNotification = items[idx].Notification;
                                // The decrypted text stays in memory for display, and the
                                // encrypted copy is written to the cache with this key.
                                var encryptedLocalizations = await Utils.AddNewNotification(cacheDb, msgId, this.recipientId, items[idx].Notification.DecryptedLocalizations,
                                    this.encryptionKey, items[idx].Notification.Notification.ReceivedAt, items[idx].Notification.Notification.ReadAt);

                                locNotification.EncryptedLocalizations = encryptedLocalizations.ToDictionary(kvp => kvp.Key, kvp => (kvp.Value.Message?.ToArray(), kvp.Value.Title?.ToArray()));

                            }
                            else
                                items[idx].Status = NotificationLoadingStatus.NotExistsInDatabase;
                        }
                    }
                }
                else
                {
                    // An unusable response marks only the rows that were requested. Rows that were
                    // already loaded are unaffected.
                    msgsToLoadFromNetwork.ForEach(msgId => MarkNotificationAsFailed(msgId));
                }
            }

            tcs.TrySetResult(null);
            return true;
        }
        catch (OperationCanceledException)
        {
            // These rows return to NotExistsInDatabase, not NotBeenLoaded, so the next attempt
            // goes back to the server.
            msgsToLoadFromNetwork.ForEach(msgId => MarkNotificationAsNotBeenLoaded(msgId));
            tcs.TrySetCanceled();
            return false;
        }
        finally
        {
            // The shared slot is cleared only if a newer load has not already replaced it.
            if (tcs == loadDataTcs)
                loadDataTcs = null;
        }
    }

    private async Task<bool> LoadNotificationFromDatabase(int position)
    {
        if (!StartLoadingIfNotBeingLoaded(position, out int startPos, out int endPos, out var tcs, out CancellationToken ct))
        {
            try
            {
                await tcs.Task;
            }
            catch (TaskCanceledException)
            {
                // returned task was cancelled, and all the corresponding to it messages were marked as NotBeenLoaded
            }

            return false;
        }

        List<long> msgsToLoadFromDb = new List<long>();

        // mark all message with statuses that cant be loaded (in some other task) as LoadingFromDatabase
        for (int i = startPos; i <= endPos; i++)
        {
            // Rows that are already loading, loaded or only on the server are left alone.
            if (items[i].Status == NotificationLoadingStatus.NotBeenLoaded ||
                items[i].Status == NotificationLoadingStatus.Failed)
            {
                items[i].Status = NotificationLoadingStatus.LoadingFromDatabase;
                msgsToLoadFromDb.Add(items[i].MessageId);
            }
        }

        try
        {
            List<LocalizedNotification> messages = await cacheDb.GetNotificationsPack(msgsToLoadFromDb, ct);

            HashSet<long> removedMessages = null;

            foreach (long msgId in msgsToLoadFromDb)
            {
                LocalizedNotification loadedMessage = messages.FirstOrDefault(msg => msg.Notification.Id == msgId);

                int idx = items.FindIndex(item => item.MessageId == msgId);
                if (idx >= 0)
                {
                    items[idx].Notification = loadedMessage;

                    // A miss here means the row must come from the server on its next load.
                    items[idx].Status = loadedMessage != null ? NotificationLoadingStatus.Loaded : NotificationLoadingStatus.NotExistsInDatabase;

                    // update the read status if loaded locally
                    if (loadedMessage != null)
                    {
                        // A message flagged as deleted is still placed in the list here. The
                        // delete call removes it again and retries the server. Listeners are told
                        // about the removal afterwards.
                        if (loadedMessage.Notification.IsDeleted == true)
                        {
                            // if message marked as deleted, do not include it to the collection, and schedule a delete operation to the server
                            _ = DeleteNotificationById(msgId);

                            // report this message as removed later
                            if (removedMessages == null)
                                removedMessages = new HashSet<long>();
                            removedMessages.Add(msgId);
                        }
                        else if (loadedMessage.Notification.ReadAt == null && items[idx].IsRead)
                        {
                            // The list says the message is read but the cache does not, so the
                            // cache is updated without waiting for the write.
                            DateTime now = DateTimeProvider.Now;

                            // received read flag for this message from another source (server); update the db
                            _ = cacheDb.MarkNotificationAsRead(msgId, now);

                            // update collection
                            loadedMessage.Notification.ReadAt = now;
                        }
                        else if (loadedMessage.Notification.ReadAt != null && !items[idx].IsRead)
                        {
                            // The cache has a read time the list lacked, so the server is sent the
                            // cached time without being awaited.
                            items[idx].IsRead = true;

                            // send read status to server
                            _ = MarkNotificationAsReadOnServer(msgId, loadedMessage.Notification.ReadAt.Value);
                        }
                    }
                }
            }

            if (removedMessages != null)
                NotificationsRemovedFromList?.Invoke(this, removedMessages.ToArray());

            tcs.TrySetResult(null);
            return true;
        }
        catch (OperationCanceledException)
        {
            // Cancelled database rows return to NotBeenLoaded, so the database is tried again
            // later.
            msgsToLoadFromDb.ForEach(msgId => MarkNotificationAsCancelled(msgId));
            tcs.TrySetCanceled();
            return false;
        }
        finally
        {
            if (tcs == loadDataTcs)
                loadDataTcs = null;
        }
    }

    private void MarkNotificationAsFailed(long msgId)
    {
        var idx = items.FindIndex(item => item.MessageId == msgId);
        if (idx >= 0)
            items[idx].Status = NotificationLoadingStatus.Failed;
    }

    private void MarkNotificationAsNotBeenLoaded(long msgId)
    {
        var idx = items.FindIndex(item => item.MessageId == msgId);
        if (idx >= 0)
        {
            items[idx].Notification = null;
            // This is the reset used after a cancelled server load: the content is cleared and the
            // row is left for another server attempt.
            items[idx].Status = NotificationLoadingStatus.NotExistsInDatabase;
        }
    }

    private void MarkNotificationAsCancelled(long msgId)
    {
        var idx = items.FindIndex(item => item.MessageId == msgId);
        if (idx >= 0)
        {
            items[idx].Notification = null;
            items[idx].Status = NotificationLoadingStatus.NotBeenLoaded;
        }
    }




    #region Nested objects

    /// <summary>
    /// Contains header fields and loading status of a notification
    /// </summary>
    private sealed class NotificationItem
    {
        public long MessageId { get; set; }

        public DateTime ReceivedAt { get; set; }

        public bool IsRead { get; set; }

        public NotificationLoadingStatus Status { get; set; }

        public LocalizedNotification Notification { get; set; }
    }

    /// <summary>
    /// This is the lifecycle of one row. It moves from NotBeenLoaded through LoadingFromDatabase to
    /// Loaded or NotExistsInDatabase. From NotExistsInDatabase it goes through LoadingFromServer to
    /// Loaded. Failed rows are retried through the database.
    /// </summary>
    public enum NotificationLoadingStatus
    {
        NotBeenLoaded,
        LoadingFromDatabase,
        NotExistsInDatabase,
        LoadingFromServer,
        Loaded,
        Failed,
    }

    #endregion
}

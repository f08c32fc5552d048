/*
 * Fetches all events, or one event by id, from a chosen DataSource and reports through callbacks
 * with a ResponseStatus; it also increments an event by a step count.
 */
using System;
using System.Collections.Generic;
namespace GooglePlayGames.BasicApi.Events
{
    public interface IEventsClient
    {
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}

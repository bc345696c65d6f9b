using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Visibility of an event to the player.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Starts at 1, so Revealed is 2 and the default value 0 matches no member.
        /// </summary>
        Hidden = 1,
        Revealed
    }

    /**
     * An interface for a client to access the Events API.
     */
    public interface IEventsClient
    {
        /**
         * Fetches the event given by the ID.
         *
         * @param source Where to fetch the event from.
         * @param eventId The ID of the event.
         * @param callback The callback, where null means an error has occurred.
         */
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /**
         * Fetches all events for the player.
         *
         * @param source Where to fetch the events from.
         * @param callback The callback, where null means an error has occurred.
         */
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /**
         * Increments the event by steps.
         *
         * @param eventId The ID of the event.
         * @param stepsToIncrement The steps to increment by.
         */
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}

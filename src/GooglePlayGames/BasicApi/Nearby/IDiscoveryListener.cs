namespace GooglePlayGames.BasicApi.Nearby
{
    /**
    * An interface for listening to events of endpoints being discovered.
    */
    public interface IDiscoveryListener
    {
        /**
         * Called when an endpoint has been found.
         *
         * @param discoveredEndpoint The discovered 'endpoint'. Provides information
         * such as the device id, the service id, and some more optional information.
         */
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /**
         * Called when a previously discovered endpoint is considered out of range.
         *
         * @param lostEndpointId The ID of the endpoint that is considered out of range.
         */
        void OnEndpointLost(string lostEndpointId);
    }
}

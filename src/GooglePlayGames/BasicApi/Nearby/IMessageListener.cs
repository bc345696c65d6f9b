namespace GooglePlayGames.BasicApi.Nearby
{
    /**
    * An interface for listening to messages.
    */
    public interface IMessageListener
    {
        /**
         * Called when a message is received from a remote endpoint.
         *
         * @param remoteEndpointId The ID of the endpoint that message was received from.
         * @param data The data contained in the message.
         * @param isReliableMessage Whether or not the message was received reliably, as specified
         * when the message was sent by the other endpoint.
         */
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /**
         * Called when a connection from a remote endpoint has been disconnected.
         *
         * @param remoteEndpointId The ID of the disconnected endpoint.
         */
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}

/*
 * A delegate that reports progress for an id and returns success through a callback.
 */
using System;
namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}

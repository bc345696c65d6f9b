/*
 * A result type whose status is read through getStatus.
 */
using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api
{
    public interface Result
    {
        global::Com.Google.Android.Gms.Common.Api.Status getStatus();
    }
}

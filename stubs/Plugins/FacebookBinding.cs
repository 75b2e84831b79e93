// Stand-in for the Facebook plugin binding (sign-in service): there is no Facebook here, so login does
// nothing but log the attempt.
using UnityEngine;

/// <summary>The Facebook binding</summary>
public static class FacebookBinding
{
    /// <summary>Starts the Facebook login: not available on this machine</summary>
    public static void login()
    {
        Debug.Log("Facebook login is not available on this machine");
    }
}

/*
 * Keeps one shared, in-order list of (pilot name, message) pairs; ClearMessages empties it and
 * resets MaxContentHeight to 10.
 */
using System.Collections.Generic;

public static class Chat
{
    public static int MaxContentHeight = DefaultContentHeight;

    private const int DefaultContentHeight = 10;

    private static readonly LinkedList<KeyValuePair<string, string>> ChatMessages = new LinkedList<KeyValuePair<string, string>>();

    /// <summary>
    /// Returns the live list itself, so changes made through it affect every reader.
    /// </summary>
    public static LinkedList<KeyValuePair<string, string>> Messages
    {
        get
        {
            return ChatMessages;
        }
    }

    public static void AddMessage(string pilotName, string message)
    {
        ChatMessages.AddLast(new KeyValuePair<string, string>(pilotName, message));
    }

    public static void ClearMessages()
    {
        ChatMessages.Clear();
        MaxContentHeight = DefaultContentHeight;
    }
}

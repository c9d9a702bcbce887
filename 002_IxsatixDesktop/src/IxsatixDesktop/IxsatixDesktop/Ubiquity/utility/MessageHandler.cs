/// <summary>
/// Is a delegate type for a callback that receives one string message and returns nothing.
/// </summary>
internal delegate void MessageHandler(string message);

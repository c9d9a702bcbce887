/// <summary>
/// Is a delegate type for a callback that takes no arguments and returns nothing.
/// </summary>
internal delegate void CompletionCallback();

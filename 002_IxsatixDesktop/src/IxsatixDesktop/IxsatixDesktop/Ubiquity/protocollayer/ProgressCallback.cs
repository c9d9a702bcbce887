/// <summary>
/// Is a delegate type that receives current and total progress values as integers.
/// </summary>
internal delegate void ProgressCallback(int current, int total);

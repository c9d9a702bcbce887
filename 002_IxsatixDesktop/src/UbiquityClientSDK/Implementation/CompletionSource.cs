using System;
using System.Threading.Tasks;

/// <summary>
/// A task completion source that can be started again for each new request.
/// </summary>
internal sealed class CompletionSource<T>
{
	private readonly TaskCreationOptions options;
	private TaskCompletionSource<T> source;

	public CompletionSource(TaskCreationOptions options)
	{
		this.options = options;
		this.source = new TaskCompletionSource<T>(options);
	}

	public void Start()
	{
		this.source = new TaskCompletionSource<T>(this.options);
	}

	public Task<T> GetTask()
	{
		return this.source.Task;
	}

	public bool TrySetResult(T result)
	{
		return this.source.TrySetResult(result);
	}

	public bool TrySetException(Exception exception)
	{
		return this.source.TrySetException(exception);
	}
}

namespace RemoteAccessSdk.Results;

public interface IError
{
    string Error { get; }

    bool IsError => true;
    bool IsOk => false;
}

public interface IOk
{
    bool IsError => false;
    bool IsOk => true;
}

public interface IInvalidArguments : IError
{
    string IError.Error => "Invalid arguments";
}

public interface ITimeoutError : IError
{
    string IError.Error => "Timeout error";
}

/// <summary>A VirtualAdapter reply whose only field is the result.</summary>
public abstract class ResultMessage<T> : SingleFieldMessage<T, ResultHolder.ResultValue>
    where T : ResultMessage<T>, new()
{
    protected ResultMessage() : base(8, ResultHolder.Codec, default) { }

    public ResultHolder.ResultValue Result
    {
        get => Value;
        set => Value = value;
    }
}

public sealed class LevelMessage : ResultMessage<LevelMessage> { }

public sealed class KindMessage : ResultMessage<KindMessage> { }

public sealed class StatusMessage2 : ResultMessage<StatusMessage2> { }

public sealed class ModeMessage : ResultMessage<ModeMessage> { }

public sealed class EnumMessage : ResultMessage<EnumMessage> { }

public sealed class TextMessage : ResultMessage<TextMessage> { }

public sealed class ScopeMessage : ResultMessage<ScopeMessage> { }

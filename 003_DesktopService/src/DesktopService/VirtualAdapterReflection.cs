using Google.Protobuf;
using Google.Protobuf.Reflection;
using FieldType = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type;
using FieldLabel = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Label;

/// <summary>
/// The descriptor of the VirtualAdapter messages, built at start from the table below; only
/// ToString (JsonFormatter) reads it.
/// </summary>
public static class VirtualAdapterReflection
{
    public static FileDescriptor Descriptor { get; } = Build();

    private static FileDescriptor Build()
    {
        // Each message's fields, numbered from 1: "name" a string, "name*" repeated strings, "name:Type" an enum or uint32.
        var messages = new[]
        {
            Message(EmptyMessage.Parser, ""),
            Message(ClearArpCacheResponse.Parser, "payload:PayloadValue"),
            Message(SetIpRequest.Parser, "address mask adapter_name"),
            Message(SetIpResponse.Parser, "result:ResultValue"),
            Message(DeleteDnsAddressesRequest.Parser, "adapter_name"),
            Message(DeleteDnsAddressesResponse.Parser, "result:ResultValue"),
            Message(DeleteWinsAddressesRequest.Parser, "adapter_name"),
            Message(DeleteWinsAddressesResponse.Parser, "result:ResultValue"),
            Message(ClearIpAddressesRequest.Parser, "adapter_name"),
            Message(ClearIpAddressesResponse.Parser, "result:ResultValue"),
            Message(AddIpAddressesRequest.Parser, "addresses* masks* adapter_name"),
            Message(AddIpAddressesResponse.Parser, "result:ResultValue"),
            Message(AddRoutingRulesRequest.Parser, "destinations* masks* gateways* adapter_name"),
            Message(AddRoutingRulesResponse.Parser, "result:ResultValue"),
            Message(DeleteRoutingRulesRequest.Parser, "destinations* adapter_name"),
            Message(DeleteRoutingRulesResponse.Parser, "result:ResultValue"),
            Message(StartSecServiceResponse.Parser, "result:ResultValue"),
            Message(StartUsbServiceResponse.Parser, "result:ResultValue"),
            Message(ServiceCapabilities.Parser, "flags:uint32"),
        };

        var file = new FileDescriptorProto { Name = "virtual_adapter.proto", Package = "DesktopService", Syntax = "proto3" };
        file.EnumType.Add(Enum("PayloadValue", "PAYLOAD_VALUE_SUCCESS", "PAYLOAD_VALUE_ERROR"));
        file.EnumType.Add(Enum("ResultValue", "RESULT_VALUE_SUCCESS", "RESULT_VALUE_ERROR", "RESULT_VALUE_ADAPTER_NOT_FOUND"));
        var clrTypes = new List<GeneratedClrTypeInfo>();
        foreach (var (type, parser, fields) in messages)
        {
            var message = new DescriptorProto { Name = type.Name };
            var properties = new List<string>();
            foreach (string spec in fields.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = spec.TrimEnd('*').Split(':');
                var field = new FieldDescriptorProto { Name = parts[0], Number = message.Field.Count + 1, Type = FieldType.String, Label = spec.EndsWith('*') ? FieldLabel.Repeated : FieldLabel.Optional };
                if (parts.Length > 1 && parts[1] == "uint32")
                {
                    field.Type = FieldType.Uint32;
                }
                else if (parts.Length > 1)
                {
                    field.Type = FieldType.Enum;
                    field.TypeName = ".DesktopService." + parts[1];
                }

                message.Field.Add(field);
                properties.Add(string.Concat(parts[0].Split('_').Select(word => char.ToUpperInvariant(word[0]) + word.Substring(1))));
            }

            file.MessageType.Add(message);
            clrTypes.Add(new GeneratedClrTypeInfo(type, parser, properties.ToArray(), null, null, null, null));
        }

        var enums = new[] { typeof(PayloadHolder.PayloadValue), typeof(ResultHolder.ResultValue) };
        return FileDescriptor.FromGeneratedCode(file.ToByteArray(), new FileDescriptor[0], new GeneratedClrTypeInfo(enums, null, clrTypes.ToArray()));
    }

    private static (System.Type Type, MessageParser Parser, string Fields) Message<T>(MessageParser<T> parser, string fields)
        where T : IMessage<T>
    {
        return (typeof(T), parser, fields);
    }

    private static EnumDescriptorProto Enum(string name, params string[] values)
    {
        var proto = new EnumDescriptorProto { Name = name };
        proto.Value.Add(values.Select((value, number) => new EnumValueDescriptorProto { Name = value, Number = number }));
        return proto;
    }
}

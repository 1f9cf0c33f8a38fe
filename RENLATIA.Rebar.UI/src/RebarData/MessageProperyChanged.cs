namespace RENLATIA.RebarData
{
    /// <summary>
    /// A settings window's message that one value changed: its kind, the value when the window
    /// opened and the value now.
    /// </summary>
    public class MessageProperyChanged<T>
    {
        public MessageProperyChanged(MessageType type, T oldValue, T newValue)
        {
            Type = type;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public MessageType Type { get; }

        public T OldValue { get; }

        public T NewValue { get; }
    }
}

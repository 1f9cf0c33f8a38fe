namespace RENLATIA.RebarData
{
    /// <summary>
    /// A settings window's message that a model was updated: its kind and the model.
    /// </summary>
    public class MessageCenter<T>
    {
        public MessageCenter(MessageType type, T model)
        {
            Type = type;
            Model = model;
        }

        public MessageType Type { get; }

        public T Model { get; }
    }
}

/*
 * Holds one piece of custom data as a type tag, a prompt string and an untyped value. All three
 * are set once by the constructor and are read-only outside the class.
 */
namespace Brimeto.Empower.Hub.SDK
{
    public sealed class CustomData
    {
        public enum CustomDataType
        {
            None = 0,
            Text = 1,
            Collection = 2,
        };

        public CustomDataType DataType
        {
            get;
            private set;
        }

        public string Prompt
        {
            get;
            private set;
        }

        /// <summary>
        /// Untyped; nothing here checks that its runtime type matches DataType.
        /// </summary>
        public object Value
        {
            get;
            private set;
        }

        public CustomData(CustomDataType dataType, string prompt, object value)
        {
            DataType = dataType;
            Prompt = prompt;
            Value = value;
        }
    }
}

/*
 * Defines event argument types for socket-related events: a base that carries an address, a key
 * and a requested flag, and two subclasses that add a byte range or an integer message key. Every
 * property is a plain field wrapper with no checks, and the constructors only copy their
 * arguments.
 */
namespace Elledor.App.Common.Validate.Sockets
{
    public class AddressEventArgs : System.EventArgs
    {
        private bool _Requested;
        private string _Address;
        private string _Key;

        public AddressEventArgs()
        {
            
        }
        /// <summary>
        /// Chains to the empty constructor, then sets each value through its property.
        /// </summary>
        public AddressEventArgs( string address, string key, bool requested )
            :this()
        {
            this.Requested = requested;
            this.Address = address;
            this.Key = key;
        }
        public bool Requested
        {
            get
            {
                return _Requested;
            }
            set
            {
                _Requested = value;
            }
        }
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }
        public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                _Key = value;
            }
        }
    }
    public class BytesEventArgs : AddressEventArgs
    {
        private byte[] _Buffer;
        private int _Offset;
        private int _Length;

        public BytesEventArgs()
        {
            
        }
        /// <summary>
        /// Sets Address and Key but not Requested, which keeps its default of false.
        /// </summary>
        public BytesEventArgs(string address, string key, byte[] buffer, int offset, int length) : this()
        {
            this.Address = address;
            this.Key = key;
            // The array reference is stored as given, not copied, so later changes to the array
            // are visible through Buffer. Offset and Length are not checked against the array.
            this.Buffer = buffer;
            this.Offset = offset;
            this.Length = length;
        }
        /// <summary>
        /// Covers the whole buffer with offset 0 and length buffer.Length, so a 512-byte array
        /// gives Length 512 and a null buffer gives Length 0.
        /// </summary>
        public BytesEventArgs(string address, string key, byte[] buffer) 
            : this(address, key, buffer, 0, (buffer == null ? 0 : buffer.Length) )
        {
        }
        public byte[] Buffer
        {
            get
            {
                return _Buffer;
            }
            set
            {
                _Buffer = value;
            }
        }
        public int Offset
        {
            get
            {
                return _Offset;
            }
            set
            {
                _Offset = value;
            }
        }
        public int Length
        {
            get
            {
                return _Length;
            }
            set
            {
                _Length = value;
            }
        }
    }
    public class MessageSentEventArgs : AddressEventArgs
    {
        private int _MessageKey;

        public MessageSentEventArgs()
        {
            
        }
        /// <summary>
        /// Like the bytes variant, this leaves Requested at false.
        /// </summary>
        public MessageSentEventArgs(string address, string key, int messagekey) : this()
        {
            Address = address;
            Key = key;
            MessageKey = messagekey;
        }
        public int MessageKey
        {
            get
            {
                return _MessageKey;
            }
            set
            {
                _MessageKey = value;
            }
        }
    }
}

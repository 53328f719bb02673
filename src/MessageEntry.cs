using System;

namespace Rendario.Applications.SAL
{
    using System;
    using Rendario.Common;

    /// <summary>
    /// Maintains a collection of user messages and possible error messges with respect to the user.
    /// </summary>
    [Serializable]
    public class MessageEntry
    {
        /// <summary>
        /// A plain data holder for one user message, with no validation on any field.
        /// </summary>
        private string description;
        /// <summary>
        /// Holds an HResult error code.
        /// </summary>
        private int hr;
        private int id;
        private string interfaceName;
        private string source;
        /// <summary>
        /// Time is kept as text alongside the integer TimeStamp; the two are not kept in sync.
        /// </summary>
        private string time;
        private int timeStamp;
        /// <summary>
        /// Starts at the enum's default member.
        /// </summary>
        private MessageEntryType entryType;
        /// <summary>
        /// Gets or sets a message description.
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// Gets or sets an HResult.
        /// </summary>
        public int Hr
        {
            get
            {
                return hr;
            }
            set
            {
                hr = value;
            }
        }

        /// <summary>
        /// Gets or sets an Id.
        /// </summary>
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Gets or sets an interface name.
        /// </summary>
        public string InterfaceName
        {
            get
            {
                return interfaceName;
            }
            set
            {
                interfaceName = value;
            }
        }

        /// <summary>
        /// Gets or sets the source object name of the message.
        /// </summary>
        public string Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }

        /// <summary>
        /// Gets or sets time of message generation.
        /// </summary>
        public string Time
        {
            get
            {
                return time;
            }
            set
            {
                time = value;
            }
        }

        /// <summary>
        /// Gets or sets a timestamp.
        /// </summary>
        public int TimeStamp
        {
            get
            {
                return timeStamp;
            }
            set
            {
                timeStamp = value;
            }
        }

        /// <summary>
        /// Gets Entry type of the message.
        /// </summary>
        public MessageEntryType EntryType
        {
            get
            {
                return entryType;
            }
            set
            {
                entryType = value;
            }
        }
    }
}

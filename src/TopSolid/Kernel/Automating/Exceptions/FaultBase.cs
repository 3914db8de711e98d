using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.ServiceModel.Channels;

namespace TopSolid.Kernel.Automating.Exceptions
{
	/// <summary>
	/// base abstract fault class that implements the Serializable  attribute with  a built in message
	/// </summary>
	[ComVisible(true)]
    [DataContract]
    public abstract class FaultBase
    {
        /// <summary>
        /// The private field is serialized rather than the property, so the protected setter does
        /// not affect the wire format.
        /// </summary>
        [DataMember]
        private string message;

        public string Message
        {
            get { return message; }
            // Derived fault types may replace the message after construction.
            protected set { message = value; }
        }

        /// <summary>
        /// Internal constructor
        /// </summary>
        /// <param name="inMessage">The exception message</param>
        protected FaultBase(string inMessage)
        {
            message = inMessage;
        }
    }

    /// <summary>
    /// WCFException -> general reflection exception
    /// </summary>
	[ComVisible(true)]
    public class WCFException : ExceptionBase
    {
        /// <summary>
        /// The inner exception may be null; TranslateToFault handles that case.
        /// </summary>
        public WCFException(string inMessage, Exception inInnerException)
            : base(inMessage, inInnerException)
        {			
        }
        /// <summary>
        /// This function converts an exception into an fault that can be mapped to SOAP
        /// </summary>
        /// <param name="inVersion">The soap Version used by the message</param>
        /// <param name="outFaultMessage">The message Fault returned whithin the exception </param>
        public override void TranslateToFault(MessageVersion inVersion, ref Message outFaultMessage)
        {
            // The reason text is the inner message when there is an inner exception, otherwise
            // this exception's own message.
            string s = string.Empty;
            if (InnerException == null)
                s = Message;
            else
                s = InnerException.Message;
            // create the fault object
            WCFFault fault = new WCFFault(Message, s);

            // create a  message fault
            DoTranslateToFault(inVersion, ref outFaultMessage, s, fault, InnerException);
        }
    }

    /// <summary>
    /// Wrapper fault that contains some data about the Exception causing the failure
    /// </summary>
	[ComVisible(true)]
    [DataContract]
    public class WCFFault : FaultBase
    {
        #region Datacontract
        /// <summary>
        /// This starts as an empty string so a serialized fault never sends null when no value is
        /// set.
        /// </summary>
        private string innerExceptionClassName = "";
        /// <summary>
        /// Gets or Sets the classname of the inner exception of this fault
        /// </summary>
        [DataMember]
        public string InnerExceptionClassName
        {
            get { return innerExceptionClassName; }
            set { innerExceptionClassName = value; }
        }
        #endregion

        /// <summary>
        /// Constructs the managed fault with a property allowing details about internal issues on the ws Server
        /// </summary>
        /// <param name="inMessage">A user friendly message</param>
        /// <param name="inInner">Internal message </param>
        public WCFFault(string inMessage, string inInner)
            : base(inMessage)
        {
            innerExceptionClassName = inInner;
        }
    }
}

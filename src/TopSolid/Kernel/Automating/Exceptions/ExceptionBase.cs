using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating.Exceptions
{
    /// <summary>
    /// this class extends the System Exception and add the TranslateToFault function 
    /// </summary>
	[ComVisible(true)]
    public abstract class ExceptionBase : Exception
    {
        /// <summary>
        /// The message and inner exception are passed unchanged to Exception; the inner exception
        /// later supplies the fault code.
        /// </summary>
        public ExceptionBase(string inMessage, Exception inInner)
            : base(inMessage, inInner)
        { }

        /// <summary>
        /// function that must implement all exceptions      
        /// </summary>
        public abstract void TranslateToFault(MessageVersion inVersion, ref Message inError);

        /// <summary>
        /// This function converts an exception into an fault that can be mapped to SOAP
        /// </summary>
        /// <param name="inVersion">The soap Version used by the message</param>
        /// <param name="inError">The message Fault returned whithin the exception </param>
        /// <param name="inReason">The message reason returned within the exceptiopn </param>
        /// <param name="inErrorInstance">The global message returned  within the exception (this parameter is useful when the exception wrap another one)</param>
        protected static void DoTranslateToFault(MessageVersion inVersion, ref Message inError, string inReason, object inErrorInstance, Exception inInnerException)
        {
            // converts the exception to a SOAP Message for the specific version of the soap protocol
            MessageFault fault = MessageFault.CreateFault(new FaultCode(inInnerException != null ? inInnerException.GetType().FullName : typeof(ExceptionBase).FullName), new FaultReason(inReason), inErrorInstance);
            // This replaces whatever message the caller passed in. The action string is fixed for
            // every fault built here.
            inError = System.ServiceModel.Channels.Message.CreateMessage(inVersion, fault, "failAction");
        }
    }
}

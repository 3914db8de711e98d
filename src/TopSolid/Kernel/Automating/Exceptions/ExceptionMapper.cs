using System;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating.Exceptions
{
    /// <summary>
    /// This class converts any error to a SOAP compliant response
    /// </summary>
    /// <remarks>This class is registered behaviour for service using the ExceptionMappingBehaviorAttribute</remarks>
	[ComVisible(true)]
    public sealed class ExceptionMapper : IErrorHandler
    {
        /// <summary>
        /// Returning true tells WCF that the error has been handled, so the session or instance is
        /// not aborted after the fault is sent.
        /// </summary>
        bool IErrorHandler.HandleError(Exception ex)
        {
            return true;
        }

        /// <summary>
        /// This turns every exception into a SOAP fault, so the client gets a fault message rather
        /// than a faulted channel.
        /// </summary>
        void IErrorHandler.ProvideFault(Exception inException, MessageVersion inVersion, ref Message inFault)
        {
            // Exceptions derived from ExceptionBase build their own fault. All others are wrapped
            // in a WCFException below.
            if (inException is ExceptionBase)
            {

                // intercept managed exception, and return a new Soap message
                ExceptionBase myEx = inException as ExceptionBase;
                myEx.TranslateToFault(inVersion, ref inFault);

            }
            else
            {
                HandleUnknownException(inException, inVersion, ref inFault);
            }
        }


        /// <summary>
        /// This function handles all the CLR exceptions that are not derived from Base Exception
        /// </summary>
        /// <param name="inVersion">The soap Version used by the message</param>
        /// <param name="inException">Exception encountered</param>
        /// <param name="outError">The message reason returned within the exceptiopn </param>
        private void HandleUnknownException(Exception inException, MessageVersion inVersion, ref Message outError)
        {
            // Only the type name of an unknown exception becomes the wrapper's message; the detail
            // text comes from its inner message in TranslateToFault.
            string m = string.Empty;
            if (inException != null)
                m = string.Format(inException.GetType().Name);
            else
                m = "Null Exception";
            // create a WCF exception 
            WCFException myNewEx = new WCFException(m, inException);
            // The original exception becomes the inner exception, so its full type name becomes
            // the fault code.
            myNewEx.TranslateToFault(inVersion, ref outError);
        }

    }
}

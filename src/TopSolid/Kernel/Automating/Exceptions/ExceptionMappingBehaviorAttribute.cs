using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Runtime.InteropServices;

namespace TopSolid.Kernel.Automating.Exceptions
{
	/// <summary>
	///  Service behavior to map fault behavior on the server service
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	[ComVisible(true)]
	public sealed class ExceptionMappingBehaviorAttribute : Attribute, IServiceBehavior
	{
		/// <summary>
		/// No binding parameters are needed; only the dispatch side is changed.
		/// </summary>
		void IServiceBehavior.AddBindingParameters(ServiceDescription inServiceDescription, ServiceHostBase inServiceHostBase, Collection<ServiceEndpoint> inEndpoints, BindingParameterCollection inBindingParameters)
		{
		}

		// To do before service starts
		void IServiceBehavior.ApplyDispatchBehavior(ServiceDescription inServiceDescription, ServiceHostBase inServiceHostBase)
		{
			// Without a host there are no dispatchers to attach to, so the behaviour does nothing.
			if (inServiceHostBase == null)
				return;

			// register exception mapper component in the WCF pipeline that take the current service as parameter
			foreach (ChannelDispatcher channeldispatcher in inServiceHostBase.ChannelDispatchers)
			{
				// Every channel dispatcher gets its own mapper, so faults are converted on every
				// endpoint of the service.
				channeldispatcher.ErrorHandlers.Add(new ExceptionMapper());
			}
		}

		/// <summary>
		/// Nothing is checked; any service description is accepted.
		/// </summary>
		void IServiceBehavior.Validate(ServiceDescription inServiceDescription, ServiceHostBase inServiceHostBase)
		{
		}

	}
}

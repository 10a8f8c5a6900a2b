/*
 * A WCF endpoint behavior that, on the client or the service side, sets MaxItemsInObjectGraph to
 * int.MaxValue on each operation of the endpoint's contract. This lets large object graphs be
 * serialized past the default item limit. Binding parameters and validation are left as no-ops, so
 * it only acts when the runtime is being built.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Alnolor.MIT.Comuns
{
    public class ReaderQuotaExtension : IEndpointBehavior
    {
        #region IEndpointBehavior Members

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            ModifyDataContractSerializerBehavior(endpoint);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            ModifyDataContractSerializerBehavior(endpoint);
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        #endregion

        #region Private Helper Methods

        private static void ModifyDataContractSerializerBehavior(ServiceEndpoint endpoint)
        {
            // The limit lives on each operation's serializer behavior, so every operation in the
            // contract is changed one by one.
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior dataContractBehavior =
                    operation.Behaviors.Find<DataContractSerializerOperationBehavior>()
                    as DataContractSerializerOperationBehavior;
                dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                
            }
        }

        #endregion
    }
}

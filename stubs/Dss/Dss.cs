// Stand-in for the DSS runtime (Microsoft.Dss.*) and its SOAP fault (W3C.Soap), which cannot be had
// here: only the types and members that the proxy, the example and the tests use.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;

namespace Microsoft.Dss.Core
{
    /// <summary>
    /// A message with a binary wire form.
    /// </summary>
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);

        void Serialize(BinaryWriter writer);

        object Deserialize(BinaryReader reader);
    }

    /// <summary>
    /// A service's main port: the operations ports that it serves.
    /// </summary>
    public class DssCombinedOperationsPort
    {
        internal DssOperationsPortMetadata[] Metadata;

        protected void Initialize(DssOperationsPortMetadata[] metadata)
        {
            Metadata = metadata;
        }
    }

    /// <summary>
    /// An operations port, with the contract and the name that it is served under.
    /// </summary>
    public class DssOperationsPortMetadata
    {
        public DssOperationsPortMetadata(PortSet port, string contract, string name, string alternateContract)
        {
            Port = port;
        }

        public PortSet Port { get; private set; }
    }
}

namespace Microsoft.Dss.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DataContractAttribute : Attribute
    {
        public string Namespace { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DataMemberAttribute : Attribute
    {
        public int Order { get; set; }
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp
{
    /// <summary>
    /// An operation: its body, and the port that its answer is posted on.
    /// </summary>
    public class DsspOperation
    {
        public object Body { get; protected set; }

        public PortSet ResponsePort { get; protected set; }
    }

    public class DsspOperation<TBody, TResponsePort> : DsspOperation where TResponsePort : PortSet, new()
    {
        public DsspOperation(TBody body) : this(body, new TResponsePort())
        {
        }

        public DsspOperation(TBody body, TResponsePort responsePort)
        {
            base.Body = body;
            base.ResponsePort = responsePort;
        }

        public new TBody Body
        {
            get { return (TBody)base.Body; }
        }

        public new TResponsePort ResponsePort
        {
            get { return (TResponsePort)base.ResponsePort; }
        }
    }

    public class Get<TBody, TResponsePort> : DsspOperation<TBody, TResponsePort> where TResponsePort : PortSet, new()
    {
        public Get(TBody body) : base(body)
        {
        }
    }

    public class Query<TBody, TResponsePort> : DsspOperation<TBody, TResponsePort> where TResponsePort : PortSet, new()
    {
        public Query(TBody body) : base(body)
        {
        }
    }

    public class Update<TBody, TResponsePort> : DsspOperation<TBody, TResponsePort> where TResponsePort : PortSet, new()
    {
        public Update(TBody body) : base(body)
        {
        }
    }

    public class GetRequestType
    {
    }

    public class DefaultUpdateResponseType
    {
    }

    public class DsspResponsePort<T> : PortSet<T, W3C.Soap.Fault>
    {
    }

    public class CreateResponse
    {
        public CreateResponse(string service)
        {
            Service = service;
        }

        /// <summary>
        /// The address of the new service.
        /// </summary>
        public string Service { get; private set; }
    }

    /// <summary>
    /// What a service is created as: its contract, its name (null for one made up) and its partners.
    /// </summary>
    public class ServiceInfoType
    {
        public ServiceInfoType(string contract, string service)
        {
            Contract = contract;
            Service = service;
        }

        public string Contract { get; private set; }

        public string Service { get; private set; }

        public List<PartnerType> PartnerList { get; set; }
    }

    /// <summary>
    /// A service that another one works with, under the name that it knows it by.
    /// </summary>
    public class PartnerType
    {
        public string Name { get; set; }

        public string Service { get; set; }
    }
}

namespace Microsoft.Dss.Services.Constructor
{
    /// <summary>
    /// Asks the constructor for a new service.
    /// </summary>
    public class Create : DsspOperation<ServiceInfoType, DsspResponsePort<CreateResponse>>
    {
        public Create(ServiceInfoType body, DsspResponsePort<CreateResponse> responsePort) : base(body, responsePort)
        {
        }
    }

    /// <summary>
    /// The port of the runtime's constructor service.
    /// </summary>
    public class ConstructorPort : Port<Create>
    {
    }
}

namespace Microsoft.Dss.ServiceModel.DsspServiceBase
{
    /// <summary>
    /// What the runtime gives every service.
    /// </summary>
    public static class DsspServiceBase
    {
    }
}

namespace W3C.Soap
{
    /// <summary>
    /// The answer of an operation that failed.
    /// </summary>
    public class Fault
    {
    }
}

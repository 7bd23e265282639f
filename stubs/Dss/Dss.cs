// Stand-in for the DSS runtime (Microsoft.Dss.*) and its SOAP fault (W3C.Soap), which cannot be had
// here: only the types and members that the proxy, the example and the tests use.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using W3C.Soap;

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

    public class DsspResponsePort<T> : PortSet<T, Fault>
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
    /// The port of the runtime's constructor service. Once a service is started on it, it answers each
    /// Create for a contract that a service serves with a new address, under which it files that
    /// service, and any other Create with a Fault. Until then a Create waits on the port, to be answered
    /// when the first service starts.
    /// </summary>
    public class ConstructorPort : Port<Create>
    {
        internal static readonly ConcurrentDictionary<string, DssCombinedOperationsPort> Directory = new ConcurrentDictionary<string, DssCombinedOperationsPort>();

        readonly Dictionary<string, DssCombinedOperationsPort> _services = new Dictionary<string, DssCombinedOperationsPort>();

        /// <summary>
        /// Starts a service for the contract, with its main port.
        /// </summary>
        public void Serve(string contract, DssCombinedOperationsPort mainPort)
        {
            _services[contract] = mainPort;
            Attach(Construct);
        }

        void Construct(Create create)
        {
            DssCombinedOperationsPort mainPort;
            if (!_services.TryGetValue(create.Body.Contract, out mainPort))
            {
                create.ResponsePort.P1.Post(new Fault());
                return;
            }
            string address = "/" + (create.Body.Service ?? Guid.NewGuid().ToString());
            Directory[address] = mainPort;
            create.ResponsePort.P0.Post(new CreateResponse(address));
        }
    }
}

namespace Microsoft.Dss.ServiceModel.DsspServiceBase
{
    /// <summary>
    /// What the runtime gives every service.
    /// </summary>
    public static class DsspServiceBase
    {
        /// <summary>
        /// A port of type T for the service filed under the address. Each operation posted on it
        /// reaches the service's own port of that type as over the runtime's wire, and so does the
        /// answer on its way back.
        /// </summary>
        public static T ServiceForwarder<T>(string address) where T : PortSet, new()
        {
            PortSet service = Array.Find(ConstructorPort.Directory[address].Metadata, metadata => metadata.Port is T).Port;
            T forwarder = new T();
            foreach (IPort port in forwarder.Ports)
            {
                port.Attach(operation => Forward((DsspOperation)operation, service));
            }
            return forwarder;
        }

        static void Forward(DsspOperation operation, PortSet service)
        {
            DsspOperation received = (DsspOperation)Activator.CreateInstance(operation.GetType(), Wire(operation.Body));
            foreach (IPort port in received.ResponsePort.Ports)
            {
                port.Attach(answer => operation.ResponsePort.PostUnknownType(Wire(answer)));
            }
            service.PostUnknownType(received);
        }

        /// <summary>
        /// Writes the value with Serialize and reads it into a new instance with Deserialize. What is
        /// not IDssSerializable passes as it is.
        /// </summary>
        static object Wire(object value)
        {
            IDssSerializable message = value as IDssSerializable;
            if (message == null)
            {
                return value;
            }
            MemoryStream stream = new MemoryStream();
            message.Serialize(new BinaryWriter(stream));
            stream.Position = 0;
            return ((IDssSerializable)Activator.CreateInstance(value.GetType())).Deserialize(new BinaryReader(stream));
        }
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

/*
 * Describes one service endpoint: its contract type, address, URL, relative address and name. The
 * binding and the endpoint behaviours can come from optional delegates instead of being set
 * directly.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

namespace TalraLio.WcfServices
{
  public sealed class ServiceEndpoint
  {
    private Binding _binding;
    private string _name;

    public Binding Binding
    {
      get
      {
        // The binding is built only when both BindingProvider and ContractType are set. It is then
        // kept, so the provider runs at most once until Binding is assigned null again; a binding
        // set directly is returned as is.
        if (_binding == null && BindingProvider != null && ContractType != null)
        {
          _binding = BindingProvider(ContractType, Name);
        }
        return _binding; 
      }
      set { _binding = value; }
    }
    public Type ContractType { get; set; }
    public EndpointAddress Address { get; set; }
    public string Url { get; set; }

    public string CommsType { private get; set; }

    public Uri RelativeAddress { get; set; }

    public Func<IList<IEndpointBehavior>> BehavioursProvider { get; set; }

    public Func<Type, string, Binding> BindingProvider { get; set; }

    public IList<IEndpointBehavior> Behaviours
    {
      get 
      {
        if (BehavioursProvider != null)
        {
          // The provider is called on every read and nothing is stored. Without a provider, each
          // read returns a new empty list.
          return BehavioursProvider();
        }

        return new List<IEndpointBehavior>();
      }
    }

    internal ServiceEndpoint Copy()
    {
      // MemberwiseClone is shallow, so the copy shares the Binding, Address, delegates and any
      // cached binding with the original.
      return (ServiceEndpoint)MemberwiseClone();
    }

    public string Name
    {
      // CommsType is appended to the stored name: a name of "FederatedSessionService" with
      // CommsType "Tcp" gives "FederatedSessionServiceTcp", and a null CommsType adds nothing.
      get { return _name + CommsType; }
      set { _name = value; }
    }
  }
}

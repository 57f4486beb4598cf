// ReSharper disable once CheckNamespace
namespace TalraLio.WcfServices.Factory45
{
  using System;
  using System.ServiceModel;
  using System.ServiceModel.Channels;

  /// <summary>
  /// Extends a standard <see cref="DuplexChannelFactory{T}"/> to add Act As and Issued Token creation methods.
  /// </summary>
  public class CustomDuplexChannelFactory<TChannel> : DuplexChannelFactory<TChannel>
  {
    /// <summary>
    /// Each constructor only forwards its arguments to the matching DuplexChannelFactory
    /// constructor, so the factory keeps every way of being built from config, a binding or an
    /// address, and gains only the two token methods below.
    /// </summary>
    public CustomDuplexChannelFactory(object callbackObject)
      : base(callbackObject)
    {
    }

    public CustomDuplexChannelFactory(InstanceContext callbackInstance)
      : base(callbackInstance)
    {
    }

    public CustomDuplexChannelFactory(Type callbackInstanceType)
      : base(callbackInstanceType)
    {
    }

    public CustomDuplexChannelFactory(Type callbackInstanceType, string endpointConfigurationName)
      : base(callbackInstanceType, endpointConfigurationName)
    {
    }

    public CustomDuplexChannelFactory(Type callbackInstanceType, System.ServiceModel.Description.ServiceEndpoint endpoint)
      : base(callbackInstanceType, endpoint)
    {
    }

    public CustomDuplexChannelFactory(InstanceContext callbackInstance, Binding binding)
      : base(callbackInstance, binding)
    {
    }

    public CustomDuplexChannelFactory(InstanceContext callbackInstance, string endpointConfigurationName)
      : base(callbackInstance, endpointConfigurationName)
    {
    }

    public CustomDuplexChannelFactory(object callbackObject, string endpointConfigurationName)
      : base(callbackObject, endpointConfigurationName)
    {
    }

    public CustomDuplexChannelFactory(object callbackObject, Binding binding)
      : base(callbackObject, binding)
    {
    }

    public CustomDuplexChannelFactory(object callbackObject, System.ServiceModel.Description.ServiceEndpoint endpoint) 
      : base(callbackObject, endpoint)
    {
    }

    public CustomDuplexChannelFactory(InstanceContext callbackInstance,
                                      System.ServiceModel.Description.ServiceEndpoint endpoint)
                                      : base(callbackInstance, endpoint)
    {
    }

    public CustomDuplexChannelFactory(Type callbackInstanceType, Binding binding) : base(callbackInstanceType, binding)
    {
    }

    public CustomDuplexChannelFactory(InstanceContext callbackInstance, Binding binding, string remoteAddress)
      : base(callbackInstance, binding, remoteAddress)
    {
    }

    public CustomDuplexChannelFactory(object callbackObject, string endpointConfigurationName, EndpointAddress remoteAddress)
      : base(callbackObject, endpointConfigurationName, remoteAddress)
    {
    }

    public CustomDuplexChannelFactory(object callbackObject, Binding binding, string remoteAddress)
      : base(callbackObject, binding, remoteAddress)
    {
    }

    public CustomDuplexChannelFactory(object callbackObject, Binding binding, EndpointAddress remoteAddress)
      : base(callbackObject, binding, remoteAddress)
    {
    }

    public CustomDuplexChannelFactory(InstanceContext callbackInstance, Binding binding, EndpointAddress remoteAddress)
      : base(
        callbackInstance, binding, remoteAddress)
    {
    }

    public CustomDuplexChannelFactory(InstanceContext callbackInstance, string endpointConfigurationName, EndpointAddress remoteAddress)
      : base(callbackInstance, endpointConfigurationName, remoteAddress)
    {
    }

    public CustomDuplexChannelFactory(Type callbackInstanceType, string endpointConfigurationName, EndpointAddress remoteAddress)
      : base(callbackInstanceType, endpointConfigurationName, remoteAddress)
    {
    }

    public CustomDuplexChannelFactory(Type callbackInstanceType, Binding binding, EndpointAddress remoteAddress) 
      : base(callbackInstanceType, binding, remoteAddress)
    {
    }

    public CustomDuplexChannelFactory(Type callbackInstanceType, Binding binding, string remoteAddress)
      : base(callbackInstanceType, binding, remoteAddress)
    {
    }

    /// <summary>
    /// Creates the ACT As token.
    /// </summary>
    /// <param name="callback">You must yourself pass in your callback object, which wires in your callback to the specific instance.</param>
    /// <param name="actAsToken">The security token.</param>
    /// <returns>The channel.</returns>
    public TChannel CreateChannelWithActAsToken(object callback, System.IdentityModel.Tokens.SecurityToken actAsToken)
    {
      // A new InstanceContext is built from the callback passed to this call, not the one given to
      // the constructor, so each channel can send its callbacks to its own object.
      var context = new InstanceContext(callback);
      // CreateChannel returns the channel before it is opened, so parameters added to it below are
      // already present when it is first used.
      var chan = CreateChannel(context);

      // extensibility workaround doesn't work for Service side yet, so we have to instantiate our wrapper class indirectly.
      var tokenParams =
        Activator.CreateInstance(typeof(System.IdentityModel.Tokens.SecurityToken).Assembly.GetType(
          "System.IdentityModel.Protocols.WSTrust.FederatedClientCredentialsParameters"), true);
      // The parameters type is loaded by its full name from the assembly that defines
      // SecurityToken, and the 'true' argument lets Activator use a non-public constructor. If the
      // type cannot be found, GetType returns null and CreateInstance throws. The ActAs property
      // is found by name on the created object at run time.
      var prop = tokenParams.GetType().GetProperty("ActAs", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
      // If ActAs is missing or read-only, the token is left unset, but the parameters object is
      // still added to the channel.
      if (prop != null && prop.CanWrite)
      {
        prop.SetValue(tokenParams, actAsToken, null);
      }

      ((IChannel)chan).GetProperty<ChannelParameterCollection>().Add(tokenParams);
      // Before this return, the parameters object was added to the ChannelParameterCollection that
      // the channel exposes through IChannel.GetProperty.
      return chan;
    }

    /// <summary>
    /// Creates an Issued token.
    /// </summary>
    /// <param name="callback">You must yourself pass in your callback object, which wires in your callback to the specific instance.</param>
    /// <param name="token">The security token.</param>
    /// <returns>The channel.</returns>
    public TChannel CreateChannelWithIssuedToken(object callback, System.IdentityModel.Tokens.SecurityToken token)
    {
      // This follows the same steps as CreateChannelWithActAsToken. The only difference is which
      // property on the parameters object receives the token.
      var context = new InstanceContext(callback);
      var chan = CreateChannel(context);

      // extensibility workaround doesn't work for Service side yet, so we have to instantiate our wrapper class indirectly.
      var tokenParams =
        Activator.CreateInstance(typeof(System.IdentityModel.Tokens.SecurityToken).Assembly.GetType(
          "System.IdentityModel.Protocols.WSTrust.FederatedClientCredentialsParameters"), true);
      // Here the token goes into IssuedSecurityToken, not ActAs. An issued token stands for the
      // caller itself, while an ActAs token stands for the identity the caller acts for.
      var prop = tokenParams.GetType().GetProperty("IssuedSecurityToken",
        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
      // A missing or read-only property leaves the token unset without any error.
      if (prop != null && prop.CanWrite)
      {
        prop.SetValue(tokenParams, token, null);
      }

      ((IChannel)chan).GetProperty<ChannelParameterCollection>().Add(tokenParams);
      // The channel is returned unopened with the parameters attached, and the caller is
      // responsible for opening and closing it.
      return chan;
    }
  }
}

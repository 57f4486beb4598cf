// Stand-in for System.AddIn.Hosting.AddInToken (MAF), which Mono lacks.
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace System.AddIn.Hosting
{
    /// <summary>
    /// One add-in found with a complete pipeline: activation builds the add-in, wraps it in its
    /// add-in-side adapter and that contract in the host-side adapter, in the host's own domain.
    /// </summary>
    public sealed class AddInToken
    {
        private readonly Type _addInType;
        private readonly ConstructorInfo _addInAdapter;
        private readonly ConstructorInfo _hostAdapter;

        internal AddInToken(string name, Type addInType, ConstructorInfo addInAdapter, ConstructorInfo hostAdapter)
        {
            Name = name;
            _addInType = addInType;
            _addInAdapter = addInAdapter;
            _hostAdapter = hostAdapter;
        }

        public string Name { get; }

        public T Activate<T>(AddInSecurityLevel trustLevel)
        {
            try
            {
                var addIn = Activator.CreateInstance(_addInType);
                var contract = _addInAdapter.Invoke(new[] { addIn });
                return (T)_hostAdapter.Invoke(new[] { contract });
            }
            catch (TargetInvocationException exception) when (exception.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                throw;
            }
        }
    }
}

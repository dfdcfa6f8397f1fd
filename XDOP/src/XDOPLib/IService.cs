using System.Collections.Generic;

using XDOP;

namespace XDOPLib
{
    /// <summary>
    /// Reports the service id and whether loading is starting, so a handler can tell the start of
    /// loading from its end.
    /// </summary>
    public delegate void ILoadServiceCallback(string serviceId, bool startLoading);

    /// <summary>
    /// A service of a device, whose description, actions and variables become available once it is
    /// loaded.
    /// </summary>
    public interface IService
    {
        string Id { get; }

        string ServiceTypeIdentifier { get; }

        /// <summary>
        /// Stays false until LoadService has run for this service.
        /// </summary>
        bool ServiceLoaded { get; }

        ServiceDescription ServiceDescription { get; }

        /// <summary>
        /// Gets the device that contains the service.
        /// </summary>
        IDevice Device { get; }

        /// <summary>
        /// Raised with the reason, service, variable name and new value when a variable changes.
        /// </summary>
        event IServiceCallback VariableChanged;

        event ILoadServiceCallback ServiceLoading;

        /// <summary>
        /// Registers a handler for variable changes, the same as subscribing to VariableChanged.
        /// </summary>
        void AddCallback(IServiceCallback callback);

        void RemoveCallback(IServiceCallback callback);

        /// <summary>
        /// Loads the service description, raising ServiceLoading around the work.
        /// </summary>
        void LoadService();

        /// <summary>
        /// Invoke a action on a serivce.
        /// </summary>
        /// <param name="bstrActionName">The name of the action.</param>
        /// <param name="argumentsIn">The input arguments.</param>
        /// <param name="argumentsOut">The output values.</param>
        object InvokeAction(
            string bstrActionName, 
            Dictionary<string, object> argumentsIn, 
            ref Dictionary<string, object> argumentsOut);

        /// <summary>
        /// Query a variable.
        /// </summary>
        /// <param name="bstrVariableName">The name of the variable.</param>
        /// <returns>The value of the variable.</returns>
        object QueryVariable(string bstrVariableName);

        /// <summary>
        /// Writes a new value to the named variable of this service.
        /// </summary>
        void UpdateVariable(string bstrVariableName, object newValue);
    }
}

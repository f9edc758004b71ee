/*
 * Runs TokenisationService as a WCF host until the process ends, and prints each endpoint's
 * contract name and address once the host is open. CreateHost's edits to the operation
 * descriptions have to happen before Open, because operation behaviours are applied to the
 * dispatcher when the host opens. TaskResultBehavior then wraps the invoker of each edited
 * operation in a TaskResultInvoker. That wrapper hands WCF the awaited task's value, so what the
 * reply carries matches its edited description.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Threading.Tasks;

namespace VelteLix
{
    public class Program
    {
        public static void Main(string[] args)
        {
            using (var host = CreateHost())
            {
                host.Open();
                foreach (var endpoint in host.Description.Endpoints)
                {
                    Console.WriteLine($"{endpoint.Contract.Name}: {endpoint.Address}");
                }
                // The sleep never returns, so the using block never disposes the host; it serves
                // until the process is ended.
                Thread.Sleep(Timeout.Infinite);
            }
        }

        /// <summary>
        /// Creates the host of TokenisationService from App.config. Mono's WCF does not await Task-returning
        /// operations, so their replies are described as the Task's result and their invokers wait for it.
        /// </summary>
        public static ServiceHost CreateHost()
        {
            var host = new ServiceHost(typeof(TokenisationService));
            foreach (var endpoint in host.Description.Endpoints)
            {
                foreach (var operation in endpoint.Contract.Operations)
                {
                    // Index 1 is the reply message of a request-reply operation, and its return
                    // value type is what the reply is serialised as.
                    var returnValue = operation.Messages[1].Body.ReturnValue;
                    if (returnValue.Type.IsGenericType && returnValue.Type.GetGenericTypeDefinition() == typeof(Task<>))
                    {
                        // For example, Task<string> becomes string; a plain Task is not generic,
                        // so it keeps its description and its invoker.
                        returnValue.Type = returnValue.Type.GetGenericArguments()[0];
                        operation.Behaviors.Add(new TaskResultBehavior());
                    }
                }
            }
            return host;
        }

        private class TaskResultBehavior : IOperationBehavior
        {
            public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
            {
            }

            public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
            {
                dispatchOperation.Invoker = new TaskResultInvoker(dispatchOperation.Invoker);
            }

            public void Validate(OperationDescription operationDescription)
            {
            }
        }

        private class TaskResultInvoker : IOperationInvoker
        {
            private IOperationInvoker _inner;

            public TaskResultInvoker(IOperationInvoker inner)
            {
                _inner = inner;
            }

            /// <summary>
            /// Returning true makes the dispatcher call Invoke, never InvokeBegin or InvokeEnd,
            /// both of which throw here.
            /// </summary>
            public bool IsSynchronous
            {
                get { return true; }
            }

            public object[] AllocateInputs()
            {
                return _inner.AllocateInputs();
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                var task = (Task)_inner.Invoke(instance, inputs, out outputs);
                // Blocks the dispatch thread until the task ends; if the task faulted, GetResult
                // throws the task's own exception rather than an AggregateException.
                task.GetAwaiter().GetResult();
                // The result type is only known at run time, so Result is read by reflection; a
                // Task<string> gives its string.
                return task.GetType().GetProperty("Result").GetValue(task);
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                throw new NotSupportedException();
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
            {
                throw new NotSupportedException();
            }
        }
    }
}

using System;

namespace RalbeZo.Net.Mail
{
    /// <summary>
    /// Invokes a method by name asynchronously.
    /// </summary>
    internal sealed class Async
    {
        private object target;
        private string method;
        private object[] arguments;        

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="method"></param>
        /// <param name="arguments"></param>
        public Async(object target, string method, params object[] arguments)
        {
            this.target     = target;
            this.method     = method;
            this.arguments  = arguments;
        } // Async

        /// <summary>
        /// Waits for the operation and gets its delegate.
        /// </summary>
        /// <param name="ar"></param>
        /// <returns></returns>
        internal static object WaitForResult(System.IAsyncResult ar)
        {
            if(ar == null )
                throw new ArgumentNullException("ar");

            // wait till operation is done
            if(!ar.IsCompleted)
                ar.AsyncWaitHandle.WaitOne();            
            
            return ((System.Runtime.Remoting.Messaging.AsyncResult) ar).AsyncDelegate;
        }

        private static System.Type[] GetArgumentTypes(object[] arguments)
        {
            int length = arguments.Length;           
            System.Type[] types = new Type[length];

            for(int i = 0; i < arguments.Length; i++)
            {
                types[i] = arguments[i].GetType(); 
            }

            return types;
        } // GetArgumentTypes
        
        private System.Type[] GetArgumentTypes()
        {
            return GetArgumentTypes(this.arguments);
        }
        
        private object Invoke()
        {
            // get targets class type
            Type targetType = target.GetType();

            // get target methods info by searching method with its typed instances
            System.Reflection.MethodInfo minfo = targetType.GetMethod(this.method, this.GetArgumentTypes());            

            // invoke method on target and get value returned
            InvokeResult result = new InvokeResult();
            
            // result or any exception of the invokation
            try
            {
                result.Result = minfo.Invoke(this.target, this.arguments);
            }
            catch(Exception problem)
            {
                result.Error = problem.InnerException;                
            }

            return result;
        }

        internal static System.IAsyncResult BeginInvokeAsync(System.AsyncCallback callback, object state, object target, string method, params object[] arguments)
        {
            Async asyncClass = new Async(target, method, arguments);
            return asyncClass.BeginInvokeAsync(callback, state);            
        }

        internal System.IAsyncResult BeginInvokeAsync(System.AsyncCallback callback, object state)
        {
            InvokeDelegate invoker = new InvokeDelegate(Invoke);
            return invoker.BeginInvoke(callback, state);           
        }

        internal static object EndInvokeAsync(System.IAsyncResult ar)
        {
            if(!ar.IsCompleted)
                ar.AsyncWaitHandle.WaitOne();

            InvokeDelegate invoker = (InvokeDelegate) WaitForResult(ar);
            InvokeResult info = (InvokeResult) invoker.EndInvoke(ar);

            if(info.Error != null)
                throw info.Error;
            
            return info.Result;
        }
        
        private class InvokeResult
        {
            // exception thrown in the delegate's operation
            private System.Exception exceptionValue;
            private object returnValue;

            /// <summary>
            /// Gets or sets the value returned by the invoked method.
            /// </summary>
            internal object Result
            {
                get { return this.returnValue; }
                set { this.returnValue = value; }
            }

            /// <summary>
            /// Gets or sets the exception thrown by the invoked method.
            /// </summary>
            internal System.Exception Error
            {
                get { return this.exceptionValue; }
                set { this.exceptionValue = value; }
            }
        }

        private delegate object InvokeDelegate();
    } // Async
}

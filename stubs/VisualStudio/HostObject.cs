// Stands in for Visual Studio: one of the host's automation objects, answering only the members
// that the add-in calls; any other member throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VisualStudio
{
    public class HostObject : RealProxy
    {
        private readonly Dictionary<string, Func<object[], object>> _members;
        private readonly object _tag;

        private HostObject(Type type, object tag, Dictionary<string, Func<object[], object>> members) : base(type)
        {
            _tag = tag;
            _members = members;
        }

        /// <summary>
        /// An object of interface T whose members (by their method names, such as get_Name) run
        /// the given functions of the call's arguments.
        /// </summary>
        public static T Create<T>(object tag, Dictionary<string, Func<object[], object>> members)
        {
            return (T)new HostObject(typeof(T), tag, members).GetTransparentProxy();
        }

        /// <summary>
        /// The tag of a host object, such as the menu items behind a command bar.
        /// </summary>
        public static object TagOf(object hostObject)
        {
            return ((HostObject)RemotingServices.GetRealProxy(hostObject))._tag;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            Func<object[], object> member;
            if (!_members.TryGetValue(call.MethodName, out member))
                return new ReturnMessage(new NotSupportedException(call.MethodName), call);
            object[] args = call.Args;
            try
            {
                return new ReturnMessage(member(args), args, args.Length, call.LogicalCallContext, call);
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex, call);
            }
        }
    }
}

/*
 * Checks the event bridge declared for the __ITrackers COM source interface: adding and removing
 * AddCommand handlers through the event provider type named by ComEventInterfaceAttribute.
 * Trackers implements IConnectionPointContainer in managed code and is also its own single
 * connection point. It hands out a cookie for each advised sink and forwards AddCommand to every
 * sink in turn. The test checks cookie numbers, handler order, by-ref replacement of the command,
 * and that removing a handler unadvises only its own sink.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using MisaZo;
using Xunit;

namespace OrderCenter.Tests
{
    public class InteropTests
    {
        /// <summary>A managed connection point container standing in for the trackers' COM object.</summary>
        class Trackers : IConnectionPointContainer, IConnectionPoint
        {
            public readonly List<KeyValuePair<int, object>> Sinks = new List<KeyValuePair<int, object>>();
            /// <summary>
            /// Cookies are pre-incremented from 100, so the first Advise returns 101 and the second
            /// 102, as the test asserts.
            /// </summary>
            int cookies = 100;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                // Any interface other than __ITrackers gets a COMException with the HRESULT named
                // CONNECT_E_NOCONNECTION.
                if (riid != typeof(__ITrackers).GUID)
                    throw new COMException("CONNECT_E_NOCONNECTION", unchecked((int)0x80040200));
                ppCP = this;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++cookies;
                Sinks.Add(new KeyValuePair<int, object>(pdwCookie, pUnkSink));
            }

            public void Unadvise(int dwCookie)
            {
                // Removes only the sink with this cookie. An unknown cookie removes nothing and
                // does not throw.
                Sinks.RemoveAll(s => s.Key == dwCookie);
            }

            public void AddCommand(ref _ICommand command)
            {
                // Iterates over a snapshot so that a sink unadvised during the call cannot break
                // the loop. The command is passed by ref, so a replacement made by one sink
                // reaches the next sink and the caller.
                foreach (KeyValuePair<int, object> sink in Sinks.ToList())
                    ((__ITrackers)sink.Value).AddCommand(ref command);
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { pIID = typeof(__ITrackers).GUID; }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        class Command : _ICommand
        {
        }

        [Fact]
        public void AddCommandEvent_ReachesEachAdvisedHandlerUntilRemoved()
        {
            Trackers trackers = new Trackers();
            // The attribute on __ITrackers_Event names the provider type, which is created with
            // the container as its constructor argument. Its add_ and remove_ methods are then
            // called by reflection.
            Type providerType = typeof(__ITrackers_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            object provider = Activator.CreateInstance(providerType, trackers);
            Action<string, __ITrackers_AddCommandEventHandler> call = (name, handler) => providerType.GetMethod(name).Invoke(provider, new object[] { handler });
            List<string> heard = new List<string>();
            _ICommand original = new Command(), replacement = new Command();
            // first records whether it still saw the original command. second always swaps in the
            // replacement, so its effect shows in the caller's variable.
            __ITrackers_AddCommandEventHandler first = (ref _ICommand c) => heard.Add(c == original ? "first" : "first, replaced");
            __ITrackers_AddCommandEventHandler second = (ref _ICommand c) => { heard.Add("second"); c = replacement; };

            call("add_AddCommand", first);
            call("add_AddCommand", second);
            Assert.Equal(new[] { 101, 102 }, trackers.Sinks.Select(s => s.Key));
            _ICommand command = original;
            trackers.AddCommand(ref command);
            Assert.Equal(new[] { "first", "second" }, heard);
            Assert.Same(replacement, command);

            // Removing first must unadvise cookie 101 and leave 102. The next call then reaches
            // only second.
            call("remove_AddCommand", first);
            Assert.Equal(new[] { 102 }, trackers.Sinks.Select(s => s.Key));
            heard.Clear();
            trackers.AddCommand(ref command);
            Assert.Equal(new[] { "second" }, heard);
        }
    }
}

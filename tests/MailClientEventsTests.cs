/*
 * Tests how handlers added to and removed from _IMailClientEvents_Event reach the component: each
 * test adds handlers to client, has the component raise events through MailClientComponent.Raise,
 * and compares the rows the handlers logged in calls. xUnit builds a new instance for each test,
 * so every test starts with its own component, no advised sinks and an empty log. Raise calls only
 * the component's advised sinks, so a handler runs only if adding it advised a sink there.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using EAGetMailObjLib;
using Stubs;
using Xunit;

public class MailClientEventsTests
{
    readonly MailClientComponent component = new MailClientComponent();
    readonly _IMailClientEvents_Event client;
    readonly List<object[]> calls = new List<object[]>();

    /// <summary>Does the runtime's part: the provider that ComEventInterface names, created with the component.</summary>
    public MailClientEventsTests()
    {
        var attribute = typeof(_IMailClientEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
        // The provider gets the component as its connection point container, so the sinks it
        // advises land in the list that Raise walks.
        client = (_IMailClientEvents_Event)Activator.CreateInstance(attribute.EventProvider, component);
    }

    /// <summary>
    /// Returns the Cancel the component ends with after every sink ran: false when no sink is
    /// advised or no handler set it.
    /// </summary>
    bool SendCommand(string data) => component.Raise((_IMailClientEvents sink, ref bool Cancel) => sink.OnSendCommand(component, data, false, ref Cancel));

    /// <summary>
    /// Each call builds a new delegate capturing its own name, so two calls never give equal
    /// delegates, which the removal tests rely on; the delegate logs only name and data.
    /// </summary>
    _IMailClientEvents_OnSendCommandEventHandler Logging(string name) => (object oSender, object data, bool IsDataStream, ref bool Cancel) => calls.Add(new object[] { name, data });

    [Fact]
    public void HandlerAddedThroughTheInterfaceGetsTheEventAndItsCancelReachesTheComponent()
    {
        client.OnSendCommand += (object oSender, object data, bool IsDataStream, ref bool Cancel) =>
        {
            calls.Add(new[] { oSender, data });
            // Setting Cancel here must come back through the sink's ref argument, so SendCommand
            // returns true.
            Cancel = true;
        };

        Assert.True(SendCommand("QUIT"));
        Assert.Equal(new[] { new object[] { component, "QUIT" } }, calls);
    }

    [Fact]
    public void EachEventReachesOnlyItsOwnHandlerWithItsArgumentsInOrder()
    {
        // A fresh object compares only by reference in Assert.Equal, so it checks that the very
        // object given to the sink reaches the handler.
        var info = new object();
        client.OnIdle += (object oSender, ref bool Cancel) => calls.Add(new object[] { "OnIdle", oSender });
        client.OnConnected += (object oSender, ref bool Cancel) => calls.Add(new object[] { "OnConnected", oSender });
        client.OnQuit += (object oSender, ref bool Cancel) => calls.Add(new object[] { "OnQuit", oSender });
        client.OnSendCommand += (object oSender, object data, bool IsDataStream, ref bool Cancel) => calls.Add(new object[] { "OnSendCommand", oSender, data, IsDataStream });
        client.OnReceiveResponse += (object oSender, object data, bool IsDataStream, ref bool Cancel) => calls.Add(new object[] { "OnReceiveResponse", oSender, data, IsDataStream });
        client.OnSecuring += (object oSender, ref bool Cancel) => calls.Add(new object[] { "OnSecuring", oSender });
        client.OnAuthorized += (object oSender, ref bool Cancel) => calls.Add(new object[] { "OnAuthorized", oSender });
        client.OnSendingDataStream += (object oSender, int Sent, int Total, ref bool Cancel) => calls.Add(new object[] { "OnSendingDataStream", oSender, Sent, Total });
        client.OnReceivingDataStream += (object oSender, object oInfo, int Received, int Total, ref bool Cancel) => calls.Add(new object[] { "OnReceivingDataStream", oSender, oInfo, Received, Total });

        // Each entry pairs one sink call with the single row its handler must log; non-default
        // numbers and true for IsDataStream make a dropped or swapped argument show as a mismatch.
        var events = new (MailClientComponent.EventCall Raise, object[] Expected)[]
        {
            ((_IMailClientEvents sink, ref bool Cancel) => sink.OnIdle(component, ref Cancel), new object[] { "OnIdle", component }),
            ((_IMailClientEvents sink, ref bool Cancel) => sink.OnConnected(component, ref Cancel), new object[] { "OnConnected", component }),
            ((_IMailClientEvents sink, ref bool Cancel) => sink.OnQuit(component, ref Cancel), new object[] { "OnQuit", component }),
            ((_IMailClientEvents sink, ref bool Cancel) => sink.OnSendCommand(component, "PASS", true, ref Cancel), new object[] { "OnSendCommand", component, "PASS", true }),
            ((_IMailClientEvents sink, ref bool Cancel) => sink.OnReceiveResponse(component, "+OK", true, ref Cancel), new object[] { "OnReceiveResponse", component, "+OK", true }),
            ((_IMailClientEvents sink, ref bool Cancel) => sink.OnSecuring(component, ref Cancel), new object[] { "OnSecuring", component }),
            ((_IMailClientEvents sink, ref bool Cancel) => sink.OnAuthorized(component, ref Cancel), new object[] { "OnAuthorized", component }),
            ((_IMailClientEvents sink, ref bool Cancel) => sink.OnSendingDataStream(component, 512, 2048, ref Cancel), new object[] { "OnSendingDataStream", component, 512, 2048 }),
            ((_IMailClientEvents sink, ref bool Cancel) => sink.OnReceivingDataStream(component, info, 4096, 16384, ref Cancel), new object[] { "OnReceivingDataStream", component, info, 4096, 16384 }),
        };
        foreach (var (raise, expected) in events)
        {
            // Clearing before each raise means a handler of some other event that also ran would
            // add a second row and fail Equal.
            calls.Clear();
            component.Raise(raise);
            Assert.Equal(new[] { expected }, calls);
        }
    }

    [Fact]
    public void RemovingAHandlerUnadvisesItAloneAndTheOthersKeepReceiving()
    {
        var second = Logging("second");
        client.OnSendCommand += Logging("first");
        client.OnSendCommand += second;
        client.OnReceiveResponse += (object oSender, object data, bool IsDataStream, ref bool Cancel) => calls.Add(new object[] { "response", data });

        // Only second is removed; first and the response handler stay advised, so exactly their
        // two rows are expected, in raise order.
        client.OnSendCommand -= second;
        SendCommand("NOOP");
        component.Raise((_IMailClientEvents sink, ref bool Cancel) => sink.OnReceiveResponse(component, "+OK", false, ref Cancel));

        Assert.Equal(new[] { new object[] { "first", "NOOP" }, new object[] { "response", "+OK" } }, calls);
    }

    [Fact]
    public void RemovingAHandlerNeverAddedChangesNothing()
    {
        var handler = Logging("handler");
        client.OnSendCommand -= handler;
        client.OnIdle -= (object oSender, ref bool Cancel) => { };
        client.OnSendCommand += handler;
        // A new Logging delegate never equals handler, so this removal, like the two before
        // handler was added, must leave the one advised handler in place.
        client.OnSendCommand -= Logging("other");

        SendCommand("NOOP");

        Assert.Equal(new[] { new object[] { "handler", "NOOP" } }, calls);
    }

    [Fact]
    public void TheSameHandlerAddedTwiceRunsTwiceAndOneRemovalTakesOutOne()
    {
        var handler = Logging("handler");
        client.OnSendCommand += handler;
        client.OnSendCommand += handler;
        SendCommand("NOOP");
        Assert.Equal(2, calls.Count);

        calls.Clear();
        // One -= takes out one of the two equal registrations, so one run is left.
        client.OnSendCommand -= handler;
        SendCommand("NOOP");
        Assert.Single(calls);
    }

    [Fact]
    public void DisposingTheProviderUnadvisesEveryHandlerStillAdded()
    {
        client.OnSendCommand += Logging("first");
        client.OnSendCommand += Logging("second");

        // Releasing the connection point's runtime wrapper throws for a point that isn't a COM object.
        Record.Exception(() => ((IDisposable)client).Dispose());

        // Both handlers must be gone after Dispose, whether or not it threw, so raising logs
        // nothing.
        SendCommand("NOOP");
        Assert.Empty(calls);
    }
}

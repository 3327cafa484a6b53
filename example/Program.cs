/*
 * Shows the mail client events reaching their handlers, with the component's stand-in from
 * stubs/ in place of the native component. It does the runtime's part only: it creates the
 * provider named by ComEventInterface on _IMailClientEvents_Event with the component object, as
 * the runtime does for a MailClient; everything after that goes through _IMailClientEvents_Event.
 * Each argument is sent as a command and answered with a response; the handler cancels an empty
 * command.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using EAGetMailObjLib;
using Stubs;

var component = new MailClientComponent();
var attribute = typeof(_IMailClientEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
var client = (_IMailClientEvents_Event)Activator.CreateInstance(attribute.EventProvider, component);

_IMailClientEvents_OnSendCommandEventHandler onSendCommand = (object oSender, object data, bool IsDataStream, ref bool Cancel) =>
{
    Console.WriteLine($"  send-command handler: \"{data}\"");
    if ((string)data == "")
    {
        Cancel = true;
        Console.WriteLine("  send-command handler: empty command, sets Cancel");
    }
};
_IMailClientEvents_OnReceiveResponseEventHandler onReceiveResponse = (object oSender, object data, bool IsDataStream, ref bool Cancel) =>
    Console.WriteLine($"  receive-response handler: \"{data}\"");

client.OnSendCommand += onSendCommand;
client.OnReceiveResponse += onReceiveResponse;

void Send(string command)
{
    Console.WriteLine($"component sends \"{command}\"");
    bool cancelled = component.Raise((_IMailClientEvents sink, ref bool Cancel) => sink.OnSendCommand(component, command, false, ref Cancel));
    Console.WriteLine($"component sees Cancel = {cancelled}");
    component.Raise((_IMailClientEvents sink, ref bool Cancel) => sink.OnReceiveResponse(component, "+OK " + command, false, ref Cancel));
}

foreach (string command in args)
{
    Send(command);
}

Console.WriteLine("send-command handler removed");
client.OnSendCommand -= onSendCommand;
Send("NOOP");

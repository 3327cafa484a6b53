/*
 * Checks that new on each coclass interface goes to COM creation: with no COM here, every creation
 * must throw PlatformNotSupportedException.
 */
using System;
using EAGetMailObjLib;
using Xunit;

public class CoClassTests
{
    [Fact]
    public void EachCoClassInterfaceCreatesItsClassThroughComActivation()
    {
        var creations = new Func<object>[]
        {
            () => new MailClient(), () => new MailServer(), () => new Mail(), () => new MailAddress(),
            () => new MailInfoCollection(), () => new AddressCollection(), () => new Attachment(),
            () => new AttachmentCollection(), () => new CategoryCollection(), () => new Imap4Folder(),
            () => new SimpleJsonArray(), () => new SimpleJsonParser(), () => new Tools(), () => new UIDLManager(),
        };
        foreach (var create in creations)
        {
            // Throws fails the test if a creation returns, or throws any other type, even a
            // subclass.
            Assert.Throws<PlatformNotSupportedException>(create);
        }
    }
}

/*
 * Checks that the remoting port and command-line names end in a hyphen and the given number, and
 * that the verbose GUID form is lowercase and hyphenated.
 */
using Xunit;

namespace galraRix.Tests
{
    public class BrandingTests
    {
        [Fact]
        public void RemotingNamesCarryThePrefixAndPort()
        {
            Assert.Equal("caltarioseconddaemon-5", BrandingConstants.GetRemotingPortName(5));
            Assert.Equal("caltariosecondcmdline-5", BrandingConstants.GetRemotingIcpName(5));
        }

        [Fact]
        public void VerboseFormIsTheLowercaseHyphenatedForm()
        {
            Assert.Equal("b8ee691a-72c5-45aa-af90-5321cd3d69c2", BrandingGuids.ToVerboseForm(BrandingGuids.VirtualDrive));
        }
    }
}

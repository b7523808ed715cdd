using Device.Infrastructure.ObjectModel;
using Device.VALRIFEN.Commands;
using Xunit;

namespace Device.VALRIFEN.Tests
{
    /// <summary>
    /// Commands reading the replies of the cycler as they come off the line.
    /// </summary>
    public class CommandTests
    {
        [Fact]
        public void ReplyFollowedByAStrayByteIsParsed()
        {
            var command = new GetSerialNumberCommand();
            // The echo with the value 1234, the status frame, then one stray byte.
            byte[] reply = { 0x35, 0x2D, 0xD2, 0x04, 0x53, 0x35, 0x1B, 0x00, 0x00, 0x53, 0x00 };

            Assert.True(command.IsResponseParsable(reply, reply.Length));
            Assert.True(command.ParseResponse(reply, reply.Length));
            Assert.Equal(CommandErrors.None, command.CommandErrors);
            Assert.Equal(1234, command.Value);
        }
    }
}

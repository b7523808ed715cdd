using Device.Infrastructure.DataTypes;
using Device.Infrastructure.ObjectModel;
using Device.VALRIFEN.Commands;
using Device.VALRIFEN.Utility;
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

        [Fact]
        public void CalibratedOvershootForT1IsReadFromTheByteAndFormOfItsKey()
        {
            var heating = new GetCalibratedOvershootForT1Command("SM1 Heating");
            var cooling = new GetCalibratedOvershootForT1Command("Red Cooling");
            // 0xFD is -2 in one's complement (SM1, high byte for heating) and -3 in two's (Red, low byte for cooling).
            byte[] sm1Reply = { 0x35, 0x54, 0x05, 0xFD, 0x53, 0x35, 0x1B, 0x00, 0x00, 0x53 };
            byte[] redReply = { 0x35, 0x52, 0xFD, 0x05, 0x53, 0x35, 0x1B, 0x00, 0x00, 0x53 };

            Assert.True(heating.ParseResponse(sm1Reply, sm1Reply.Length));
            Assert.True(cooling.ParseResponse(redReply, redReply.Length));
            Assert.Equal(-2, heating.CalibratedShootValue);
            Assert.Equal(-3, cooling.CalibratedShootValue);
        }

        [Fact]
        public void APointReplacedAfterALookupIsUsedByTheNextOne()
        {
            var interpolator = new Interpolator();
            interpolator.AddPoint(0, 0);
            interpolator.AddPoint(10, 10);
            Assert.Equal(5, interpolator.LookupY(5));
            Assert.Equal(5, interpolator.LookupX(5));

            interpolator[1] = new PointPair(10, 20);

            Assert.Equal(10, interpolator.LookupY(5));
            Assert.Equal(5, interpolator.LookupX(10));
        }
    }
}

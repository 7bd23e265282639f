/*
 * Checks the byte layout of the proxy's messages under IDssSerializable by writing a message into
 * a MemoryStream and reading those bytes back into a fresh instance. The tests pin down strings as
 * a presence byte followed by a length-prefixed body, Int32 values as four little-endian bytes,
 * and a field order that differs from one query type to another. They also check that every
 * serializable proxy type maps to the contract's XML namespace, that input cut short throws, and
 * that Clone copies values instead of sharing them.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Dss.Core;
using Xunit;

namespace Robotics.Proxy.Tests
{
    public class WireFormTests
    {
        static byte[] Write(IDssSerializable message)
        {
            MemoryStream stream = new MemoryStream();
            message.Serialize(new BinaryWriter(stream));
            return stream.ToArray();
        }

        static T Read<T>(byte[] bytes) where T : IDssSerializable, new()
        {
            return (T)new T().Deserialize(new BinaryReader(new MemoryStream(bytes)));
        }

        /// <summary>
        /// A null string is written as a single presence byte of 0 and nothing else; a present one
        /// is written as 1, then its byte length, then its bytes.
        /// </summary>
        [Theory]
        [InlineData(null, new byte[] { 0 })]
        [InlineData("ab", new byte[] { 1, 2, 0x61, 0x62 })]
        public void NameIsAPresenceFlagThenALengthPrefixedUtf8String(string name, byte[] expected)
        {
            byte[] bytes = Write(new GetUserChannelNameResponse { UserChannelName = name });

            Assert.Equal(expected, bytes);
            Assert.Equal(name, Read<GetUserChannelNameResponse>(bytes).UserChannelName);
        }

        [Fact]
        public void Int32ThenFlagAndFlagThenInt32QueriesKeepTheirOrders()
        {
            byte[] status = Write(new SetSensorStatusQuery { SensorStatus = 3, VolatileMem = true });
            byte[] reportMode = Write(new SetReportModeQuery { ReportMode = 3, VolatileMem = true });

            // SensorStatus writes its Int32 first and the flag last, while ReportMode writes the
            // flag first, so the same two values give different bytes.
            Assert.Equal(new byte[] { 3, 0, 0, 0, 1 }, status);
            Assert.Equal(new byte[] { 1, 3, 0, 0, 0 }, reportMode);
            SetReportModeQuery read = Read<SetReportModeQuery>(reportMode);
            Assert.Equal(3, read.ReportMode);
            Assert.True(read.VolatileMem);
        }

        [Fact]
        public void StateWithANameIs21BytesAndReadsBackWhole()
        {
            Oak_TiltState state = new Oak_TiltState { UserDeviceName = "abc", AzimuthAngle = 1.5f, ZenithAngle = -0.25f, AccelerationMagnitude = 9.81f, FrameNumber = 7 };

            byte[] bytes = Write(state);
            Oak_TiltState read = Read<Oak_TiltState>(bytes);

            // Worked count: 1 presence byte, 1 length byte and 3 characters for the name, then
            // four 4-byte values, so 5 + 16 = 21.
            Assert.Equal(21, bytes.Length);
            Assert.Equal("abc", read.UserDeviceName);
            Assert.Equal(1.5f, read.AzimuthAngle);
            Assert.Equal(-0.25f, read.ZenithAngle);
            Assert.Equal(9.81f, read.AccelerationMagnitude);
            Assert.Equal(7f, read.FrameNumber);
        }

        [Fact]
        public void EveryMessageIsInTheContractsXmlNamespace()
        {
            foreach (Type type in typeof(Oak_TiltState).Assembly.GetTypes())
            {
                if (typeof(IDssSerializable).IsAssignableFrom(type))
                {
                    // Only types implementing IDssSerializable are checked, and the namespace each
                    // must carry comes from its XML type mapping.
                    Assert.Equal(Contract.Identifier, new XmlReflectionImporter().ImportTypeMapping(type).Namespace);
                }
            }
        }

        [Fact]
        public void AStreamThatEndsEarlyThrows()
        {
            byte[] bytes = Write(new SetUserChannelNameQuery { Channel = 2, UserChannelName = "left", VolatileMem = true });

            // Dropping only the final byte is enough for the reader to run out of input, and that
            // surfaces as an EndOfStreamException rather than as a default value.
            Assert.Throws<EndOfStreamException>(() => Read<SetUserChannelNameQuery>(bytes.AsSpan(0, bytes.Length - 1).ToArray()));
        }

        [Fact]
        public void CloneIsAnIndependentCopyOfEveryField()
        {
            SetUserChannelNameQuery query = new SetUserChannelNameQuery { Channel = 2, UserChannelName = "left", VolatileMem = true };

            // The fields are changed after cloning, so a clone that still holds 2, "left" and true
            // keeps none of its values through the original.
            SetUserChannelNameQuery clone = (SetUserChannelNameQuery)query.Clone();
            query.Channel = 5;
            query.UserChannelName = "right";
            query.VolatileMem = false;

            Assert.Equal(2, clone.Channel);
            Assert.Equal("left", clone.UserChannelName);
            Assert.True(clone.VolatileMem);
        }
    }
}

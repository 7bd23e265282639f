using System;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using Robotics.Services;
using W3C.Soap;
using Xunit;

namespace Robotics.Proxy.Tests
{
    /// <summary>
    /// The jobs, joined as a calling service joins them: Contract.CreateService on the runtime's
    /// constructor, ServiceForwarder for the operations port, and the tilt service stand-in behind it.
    /// </summary>
    public class ServiceTests
    {
        /// <summary>
        /// The device is built before CreateService so that the create answer is already posted
        /// when P0.Test() reads it.
        /// </summary>
        static Oak_TiltOperations Start(out OakTiltService device)
        {
            ConstructorPort constructor = new ConstructorPort();
            device = new OakTiltService(constructor);
            return DsspServiceBase.ServiceForwarder<Oak_TiltOperations>(Contract.CreateService(constructor).P0.Test().Service);
        }

        /// <summary>
        /// As in the example's helper, the answer must already be on P0 when Test reads it, since
        /// Test does not wait.
        /// </summary>
        static TAnswer Ask<TBody, TAnswer>(Oak_TiltOperations tilt, DsspOperation<TBody, PortSet<TAnswer, Fault>> operation)
        {
            tilt.PostUnknownType(operation);
            return operation.ResponsePort.P0.Test();
        }

        [Fact]
        public void CreatedServicesGetDistinctAddresses()
        {
            ConstructorPort constructor = new ConstructorPort();
            // This request is posted while nothing serves the constructor; it stays queued and
            // gets its answer once the service below starts serving, which the read of unnamed
            // depends on.
            DsspResponsePort<CreateResponse> askedBeforeTheServiceStarted = Contract.CreateService(constructor);
            new OakTiltService(constructor);

            string named = Contract.CreateService(constructor, "tilt").P0.Test().Service;
            string unnamed = askedBeforeTheServiceStarted.P0.Test().Service;
            string otherUnnamed = Contract.CreateService(constructor).P0.Test().Service;

            Assert.Contains("tilt", named);
            // The set holds three entries only if all three addresses differ, whether the request
            // came before or after the service started.
            Assert.Equal(3, new HashSet<string> { named, unnamed, otherUnnamed }.Count);
        }

        [Fact]
        public void CreateCarriesTheContractTheNameAndThePartners()
        {
            ConstructorPort constructor = new ConstructorPort();
            PartnerType motor = new PartnerType { Name = "Motor", Service = "/motor" };
            PartnerType arm = new PartnerType { Name = "Arm", Service = "/arm" };

            // No service serves this constructor, so the three requests stay queued in order and
            // constructor.Test() below takes them oldest first.
            Contract.CreateService(constructor, "tilt", motor, arm);
            // A null literal given for a params parameter is passed as the array itself, so this
            // request carries a null partner list rather than a list holding one null.
            Contract.CreateService(constructor, "tilt", null);
            // With no name string, arm binds to the partner list and the service name stays null.
            Contract.CreateService(constructor, arm);

            ServiceInfoType named = constructor.Test().Body;
            Assert.Equal(Contract.Identifier, named.Contract);
            Assert.Equal("tilt", named.Service);
            Assert.Equal(new[] { motor, arm }, named.PartnerList);
            // This takes the second request, the one sent with the null partner list.
            Assert.Null(constructor.Test().Body.PartnerList);
            ServiceInfoType unnamed = constructor.Test().Body;
            Assert.Equal(Contract.Identifier, unnamed.Contract);
            Assert.Null(unnamed.Service);
            Assert.Equal(new[] { arm }, unnamed.PartnerList);
        }

        [Fact]
        public void StateIsComputedFromTheTilt()
        {
            OakTiltService device;
            Oak_TiltOperations tilt = Start(out device);
            // The state's UserDeviceName is read from volatile memory, so a volatile-only write is
            // enough for it to show up in the Get below.
            Ask(tilt, new SetUserDeviceName(new SetUserDeviceNameQuery { UserDeviceName = "left arm", VolatileMem = true }));

            // Worked case: magnitude sqrt(9 + 16 + 144) = 13, zenith Atan2(5, 12) = Acos(12/13)
            // and azimuth Atan2(4, 3) = Atan(4/3).
            device.Tilt(3f, 4f, 12f);
            Oak_TiltState first = Ask(tilt, new Get(new GetRequestType()));
            // Pointing along -y: zenith Atan2(2, 0) = π/2 and azimuth Atan2(-2, 0) = -π/2;
            // comparing to 4 decimal places absorbs the float rounding.
            device.Tilt(0f, -2f, 0f);
            Oak_TiltState second = Ask(tilt, new Get(new GetRequestType()));

            Assert.Equal(13f, first.AccelerationMagnitude, 4);
            Assert.Equal(Math.Acos(12.0 / 13.0), first.ZenithAngle, 4);
            Assert.Equal(Math.Atan(4.0 / 3.0), first.AzimuthAngle, 4);
            Assert.Equal("left arm", first.UserDeviceName);
            Assert.Equal(Math.PI / 2, second.ZenithAngle, 4);
            Assert.Equal(-Math.PI / 2, second.AzimuthAngle, 4);
            // FrameNumber counts every Get on this device, so two reads in a row differ by exactly
            // one.
            Assert.Equal(first.FrameNumber + 1, second.FrameNumber);
        }

        /// <summary>
        /// Each row names a setting whose Set and Get operations, their query types and the
        /// response property all share that name, which Operation and Value rely on.
        /// </summary>
        [Theory]
        [InlineData("ReportMode", 2, 1)]
        [InlineData("LedMode", 3, 1)]
        [InlineData("ReportRate", 50, 20)]
        [InlineData("SampleRate", 100, 400)]
        [InlineData("UserDeviceName", "left arm", "right arm")]
        [InlineData("SensorStatus", 1, 3)]
        [InlineData("Sensitivity", 10, -4)]
        [InlineData("ReadMode", 2, 1)]
        [InlineData("OTPUserRegister", 7, 8)]
        [InlineData("OTPFactoryRegister", 9, 5)]
        public void SettingIsReadBackFromTheMemoryItWasWrittenTo(string setting, object stored, object volatileOnly)
        {
            OakTiltService device;
            Oak_TiltOperations tilt = Start(out device);

            // Order matters: the non-volatile write puts stored in both memories, then the
            // volatile write replaces it in volatile memory only; in the other order both memories
            // would end up holding stored.
            Answer(tilt, Operation("Set" + setting, stored, false));
            Answer(tilt, Operation("Set" + setting, volatileOnly, true));

            Assert.Equal(volatileOnly, Value(Answer(tilt, Operation("Get" + setting, null, true)), setting));
            Assert.Equal(stored, Value(Answer(tilt, Operation("Get" + setting, null, false)), setting));
        }

        /// <summary>
        /// The operation of that name, with a body of the query of that name: its setting, where given,
        /// and its VolatileMem.
        /// </summary>
        static DsspOperation Operation(string name, object value, bool volatileMem)
        {
            // For "SetReportMode" this looks up Robotics.Proxy.SetReportModeQuery in the proxy
            // assembly and builds it with its parameterless constructor.
            object query = Activator.CreateInstance(typeof(Oak_TiltState).Assembly.GetType("Robotics.Proxy." + name + "Query"));
            if (value != null)
            {
                // Substring(3) strips the three-letter Set or Get, leaving the setting's property
                // name; Get queries pass null and only set VolatileMem.
                query.GetType().GetProperty(name.Substring(3)).SetValue(query, value);
            }
            query.GetType().GetProperty("VolatileMem").SetValue(query, volatileMem);
            // The operation is built with the query as its constructor argument, as new
            // SetReportMode(query) would be in typed code.
            return (DsspOperation)Activator.CreateInstance(typeof(Oak_TiltState).Assembly.GetType("Robotics.Proxy." + name), query);
        }

        static object Answer(Oak_TiltOperations tilt, DsspOperation operation)
        {
            tilt.PostUnknownType(operation);
            // Ports[0] is the success port of the response port set; its element type is known
            // only at run time, so Test is called through reflection.
            IPort answers = operation.ResponsePort.Ports[0];
            return answers.GetType().GetMethod("Test").Invoke(answers, null);
        }

        static object Value(object response, string setting)
        {
            return response.GetType().GetProperty(setting).GetValue(response);
        }

        [Fact]
        public void EachChannelKeepsItsOwnName()
        {
            OakTiltService device;
            Oak_TiltOperations tilt = Start(out device);

            Ask(tilt, new SetUserChannelName(new SetUserChannelNameQuery { Channel = 0, UserChannelName = "pitch" }));
            Ask(tilt, new SetUserChannelName(new SetUserChannelNameQuery { Channel = 1, UserChannelName = "roll" }));
            Ask(tilt, new SetUserChannelName(new SetUserChannelNameQuery { Channel = 2, UserChannelName = "yaw" }));
            // A null name is stored as a value, so channel 2 reads back null rather than yaw;
            // these queries leave VolatileMem false, so writes reach both memories and reads come
            // from the non-volatile one.
            Ask(tilt, new SetUserChannelName(new SetUserChannelNameQuery { Channel = 2, UserChannelName = null }));

            Assert.Equal("pitch", Ask(tilt, new GetUserChannelName(new GetUserChannelNameQuery { Channel = 0 })).UserChannelName);
            Assert.Equal("roll", Ask(tilt, new GetUserChannelName(new GetUserChannelNameQuery { Channel = 1 })).UserChannelName);
            Assert.Null(Ask(tilt, new GetUserChannelName(new GetUserChannelNameQuery { Channel = 2 })).UserChannelName);
        }

        [Fact]
        public void RegistersKeepTheirValues()
        {
            OakTiltService device;
            Oak_TiltOperations tilt = Start(out device);

            Ask(tilt, new SetRegisterValue(new SetRegisterValueQuery { Address = 0x10, Value = 0xAB }));
            Ask(tilt, new SetRegisterValue(new SetRegisterValueQuery { Address = 0xFF, Value = 0x01 }));

            Assert.Equal(0xAB, Ask(tilt, new GetRegisterValue(new GetRegisterValueQuery { Address = 0x10 })).Value);
            Assert.Equal(0x01, Ask(tilt, new GetRegisterValue(new GetRegisterValueQuery { Address = 0xFF })).Value);
            // Address 0x11 was never written and the array starts zeroed, so it reads 0.
            Assert.Equal(0x00, Ask(tilt, new GetRegisterValue(new GetRegisterValueQuery { Address = 0x11 })).Value);
        }

        [Fact]
        public void ResetToFactoryDefaultsClearsBothMemoriesAndTheRegisters()
        {
            OakTiltService device;
            Oak_TiltOperations tilt = Start(out device);
            // VolatileMem is left false, so these writes land in both memories, which lets the
            // checks below show that the reset clears each one.
            Ask(tilt, new SetReportRate(new SetReportRateQuery { ReportRate = 50 }));
            Ask(tilt, new SetUserDeviceName(new SetUserDeviceNameQuery { UserDeviceName = "left arm" }));
            Ask(tilt, new SetRegisterValue(new SetRegisterValueQuery { Address = 0x10, Value = 0xAB }));

            Assert.IsType<DefaultUpdateResponseType>(Ask(tilt, new ResetToFactoryDefaults(new ResetToFactoryDefaultsQuery())));

            Assert.Equal(0, Ask(tilt, new GetReportRate(new GetReportRateQuery { VolatileMem = true })).ReportRate);
            Assert.Equal(0, Ask(tilt, new GetReportRate(new GetReportRateQuery { VolatileMem = false })).ReportRate);
            Assert.Null(Ask(tilt, new GetUserDeviceName(new GetUserDeviceNameQuery { VolatileMem = false })).UserDeviceName);
            Assert.Equal(0x00, Ask(tilt, new GetRegisterValue(new GetRegisterValueQuery { Address = 0x10 })).Value);
        }
    }
}

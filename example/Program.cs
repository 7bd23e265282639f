// Creates the Oak Tilt service through the proxy on the runtime stand-in, then runs every operation
// of its operations port against the tilt service stand-in and prints each answer.
using System;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using Robotics.Proxy;
using Robotics.Services;
using W3C.Soap;

class Program
{
    static void Main()
    {
        ConstructorPort constructor = new ConstructorPort();
        OakTiltService device = new OakTiltService(constructor);

        // Asks for a service named "tilt" with two partners; P0 holds the CreateResponse on
        // success, and its Service is the address string that the forwarder below needs.
        string address = Contract.CreateService(constructor, "tilt",
            new PartnerType { Name = "Motor", Service = "/motor" },
            new PartnerType { Name = "Arm", Service = "/arm" }).P0.Test().Service;
        Console.WriteLine("created: " + address);
        // A second create without a name gets an address of its own, distinct from the named one,
        // as the service tests check.
        Console.WriteLine("created without a name: " + Contract.CreateService(constructor).P0.Test().Service);

        Oak_TiltOperations tilt = DsspServiceBase.ServiceForwarder<Oak_TiltOperations>(address);

        // Lying flat: magnitude 9.81, zenith Atan2(0, 9.81) = 0 and azimuth Atan2(0, 0) = 0, shown
        // as frame 1.
        device.Tilt(0f, 0f, 9.81f);
        PrintState(Ask(tilt, new Get(new GetRequestType())));
        // Magnitude sqrt(9 + 16 + 25) ≈ 7.071, zenith Atan2(sqrt(25), 5) = π/4 ≈ 0.785 and azimuth
        // Atan2(-4, 3) ≈ -0.927; the frame number becomes 2 because every Get counts up by one.
        device.Tilt(3f, -4f, 5f);
        PrintState(Ask(tilt, new Get(new GetRequestType())));

        // A non-volatile write goes to both memories, so mode 2 is stored in each; the printed
        // answer is only the name of the reply type.
        Console.WriteLine("SetReportMode: " + Ask(tilt, new SetReportMode(new SetReportModeQuery { ReportMode = 2, VolatileMem = false })).GetType().Name);
        // A volatile write touches only the volatile memory, so the two reads below give 1 and
        // then 2.
        Console.WriteLine("SetReportMode (volatile): " + Ask(tilt, new SetReportMode(new SetReportModeQuery { ReportMode = 1, VolatileMem = true })).GetType().Name);
        Console.WriteLine("report mode, volatile: " + Ask(tilt, new GetReportMode(new GetReportModeQuery { VolatileMem = true })).ReportMode);
        Console.WriteLine("report mode, non-volatile: " + Ask(tilt, new GetReportMode(new GetReportModeQuery { VolatileMem = false })).ReportMode);

        Console.WriteLine("SetLedMode: " + Ask(tilt, new SetLedMode(new SetLedModeQuery { LedMode = 3, VolatileMem = true })).GetType().Name);
        Console.WriteLine("LED mode: " + Ask(tilt, new GetLedMode(new GetLedModeQuery { VolatileMem = true })).LedMode);
        // Each pair below sets a value and reads it back from the same memory it was written to,
        // so the printed value is the one just set; reading a volatile-only setting from the
        // non-volatile memory would give 0 or null instead.
        Console.WriteLine("SetReportRate: " + Ask(tilt, new SetReportRate(new SetReportRateQuery { ReportRate = 50, VolatileMem = false })).GetType().Name);
        Console.WriteLine("report rate: " + Ask(tilt, new GetReportRate(new GetReportRateQuery { VolatileMem = false })).ReportRate);
        Console.WriteLine("SetSampleRate: " + Ask(tilt, new SetSampleRate(new SetSampleRateQuery { SampleRate = 100, VolatileMem = true })).GetType().Name);
        Console.WriteLine("sample rate: " + Ask(tilt, new GetSampleRate(new GetSampleRateQuery { VolatileMem = true })).SampleRate);
        Console.WriteLine("SetUserDeviceName: " + Ask(tilt, new SetUserDeviceName(new SetUserDeviceNameQuery { UserDeviceName = "left arm", VolatileMem = false })).GetType().Name);
        Console.WriteLine("user device name: " + Ask(tilt, new GetUserDeviceName(new GetUserDeviceNameQuery { VolatileMem = false })).UserDeviceName);
        Console.WriteLine("SetSensorStatus: " + Ask(tilt, new SetSensorStatus(new SetSensorStatusQuery { SensorStatus = 1, VolatileMem = true })).GetType().Name);
        Console.WriteLine("sensor status: " + Ask(tilt, new GetSensorStatus(new GetSensorStatusQuery { VolatileMem = true })).SensorStatus);
        Console.WriteLine("SetSensitivity: " + Ask(tilt, new SetSensitivity(new SetSensitivityQuery { Sensitivity = 10, VolatileMem = false })).GetType().Name);
        Console.WriteLine("sensitivity: " + Ask(tilt, new GetSensitivity(new GetSensitivityQuery { VolatileMem = false })).Sensitivity);
        Console.WriteLine("SetReadMode: " + Ask(tilt, new SetReadMode(new SetReadModeQuery { ReadMode = 2, VolatileMem = true })).GetType().Name);
        Console.WriteLine("read mode: " + Ask(tilt, new GetReadMode(new GetReadModeQuery { VolatileMem = true })).ReadMode);
        Console.WriteLine("SetOTPUserRegister: " + Ask(tilt, new SetOTPUserRegister(new SetOTPUserRegisterQuery { OTPUserRegister = 7, VolatileMem = false })).GetType().Name);
        Console.WriteLine("OTP user register: " + Ask(tilt, new GetOTPUserRegister(new GetOTPUserRegisterQuery { VolatileMem = false })).OTPUserRegister);
        Console.WriteLine("SetOTPFactoryRegister: " + Ask(tilt, new SetOTPFactoryRegister(new SetOTPFactoryRegisterQuery { OTPFactoryRegister = 9, VolatileMem = true })).GetType().Name);
        Console.WriteLine("OTP factory register: " + Ask(tilt, new GetOTPFactoryRegister(new GetOTPFactoryRegisterQuery { VolatileMem = true })).OTPFactoryRegister);

        // The channel number is part of the stored key, so channels 0 and 1 keep separate names.
        Console.WriteLine("SetUserChannelName 0: " + Ask(tilt, new SetUserChannelName(new SetUserChannelNameQuery { Channel = 0, UserChannelName = "pitch", VolatileMem = false })).GetType().Name);
        Console.WriteLine("SetUserChannelName 1: " + Ask(tilt, new SetUserChannelName(new SetUserChannelNameQuery { Channel = 1, UserChannelName = "roll", VolatileMem = false })).GetType().Name);
        Console.WriteLine("channel 0: " + Ask(tilt, new GetUserChannelName(new GetUserChannelNameQuery { Channel = 0, VolatileMem = false })).UserChannelName);
        Console.WriteLine("channel 1: " + Ask(tilt, new GetUserChannelName(new GetUserChannelNameQuery { Channel = 1, VolatileMem = false })).UserChannelName);

        // Registers are a 256-byte array indexed by Address, so 0xFF is the last one; the values
        // print in decimal, 171 and 1.
        Console.WriteLine("SetRegisterValue 0x10: " + Ask(tilt, new SetRegisterValue(new SetRegisterValueQuery { Address = 0x10, Value = 0xAB })).GetType().Name);
        Console.WriteLine("SetRegisterValue 0xFF: " + Ask(tilt, new SetRegisterValue(new SetRegisterValueQuery { Address = 0xFF, Value = 0x01 })).GetType().Name);
        Console.WriteLine("register 0x10: " + Ask(tilt, new GetRegisterValue(new GetRegisterValueQuery { Address = 0x10 })).Value);
        Console.WriteLine("register 0xFF: " + Ask(tilt, new GetRegisterValue(new GetRegisterValueQuery { Address = 0xFF })).Value);

        // The reset empties both memories and zeroes every register, so the report rate of 50
        // written above reads back as 0.
        Console.WriteLine("ResetToFactoryDefaults: " + Ask(tilt, new ResetToFactoryDefaults(new ResetToFactoryDefaultsQuery())).GetType().Name);
        Console.WriteLine("report rate after the reset: " + Ask(tilt, new GetReportRate(new GetReportRateQuery { VolatileMem = false })).ReportRate);
    }

    /// <summary>
    /// Posts the operation on the port and gives back its answer.
    /// </summary>
    static TAnswer Ask<TBody, TAnswer>(Oak_TiltOperations port, DsspOperation<TBody, PortSet<TAnswer, Fault>> operation)
    {
        // PostUnknownType picks the port of the set by the operation's runtime type, which lets
        // one helper serve every operation.
        port.PostUnknownType(operation);
        // Test does not wait, so this relies on the handler having answered while the post ran;
        // only the success side P0 is read.
        return operation.ResponsePort.P0.Test();
    }

    /// <summary>
    /// The angles are in radians, as the handler gets them from Math.Atan2.
    /// </summary>
    static void PrintState(Oak_TiltState state)
    {
        Console.WriteLine("state: frame {0}, magnitude {1}, zenith {2} rad, azimuth {3} rad", state.FrameNumber, state.AccelerationMagnitude, state.ZenithAngle, state.AzimuthAngle);
    }
}

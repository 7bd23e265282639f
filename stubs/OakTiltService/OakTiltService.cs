// Stand-in for the Oak Tilt service and its USB tilt sensor, which cannot be had here. It serves the
// Oak Tilt contract on a constructor port and answers every operation of Oak_TiltOperations from a
// simulated device: a volatile and a non-volatile memory of settings, 256 byte registers, and the
// acceleration that Tilt sets.
using System;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using Robotics.Proxy;
using W3C.Soap;

namespace Robotics.Services
{
    /// <summary>
    /// Simulates a tilt sensor behind the Oak Tilt contract: the constructor attaches Handle to
    /// every port of Oak_TiltOperations before calling Serve, so the handlers are in place before
    /// any waiting Create is answered. Handle picks the case by operation type, and each setting is
    /// stored under its name, with the channel number appended for channel names. Write always
    /// stores into volatile memory and also into non-volatile memory when VolatileMem is false;
    /// Read takes from the memory that the request names and gives the default value for a setting
    /// never written. Get derives magnitude, zenith and azimuth from the values that Tilt last set
    /// and counts readings from 1, and a reset clears both memories and all registers.
    /// </summary>
    public class OakTiltService
    {
        readonly Dictionary<string, object> _volatileMemory = new Dictionary<string, object>();
        readonly Dictionary<string, object> _nonVolatileMemory = new Dictionary<string, object>();
        readonly byte[] _registers = new byte[256];
        float _x, _y, _z;
        int _readings;

        public OakTiltService(ConstructorPort constructor)
        {
            CombinedOperationsPort mainPort = new CombinedOperationsPort();
            foreach (IPort port in mainPort.Oak_TiltOperations.Ports)
            {
                port.Attach(Handle);
            }
            constructor.Serve(Contract.Identifier, mainPort);
        }

        /// <summary>
        /// The acceleration that the device measures from now on.
        /// </summary>
        public void Tilt(float x, float y, float z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        void Handle(object operation)
        {
            switch (operation)
            {
                case Get get:
                    get.ResponsePort.P0.Post(new Oak_TiltState
                    {
                        UserDeviceName = Read<string>("UserDeviceName", true),
                        AccelerationMagnitude = (float)Math.Sqrt(_x * _x + _y * _y + _z * _z),
                        ZenithAngle = (float)Math.Atan2(Math.Sqrt(_x * _x + _y * _y), _z),
                        AzimuthAngle = (float)Math.Atan2(_y, _x),
                        FrameNumber = ++_readings,
                    });
                    break;
                case SetReportMode set:
                    Write("ReportMode", set.Body.ReportMode, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetReportMode get:
                    get.ResponsePort.P0.Post(new GetReportModeResponse { ReportMode = Read<int>("ReportMode", get.Body.VolatileMem) });
                    break;
                case SetLedMode set:
                    Write("LedMode", set.Body.LedMode, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetLedMode get:
                    get.ResponsePort.P0.Post(new GetLedModeResponse { LedMode = Read<int>("LedMode", get.Body.VolatileMem) });
                    break;
                case SetReportRate set:
                    Write("ReportRate", set.Body.ReportRate, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetReportRate get:
                    get.ResponsePort.P0.Post(new GetReportRateResponse { ReportRate = Read<int>("ReportRate", get.Body.VolatileMem) });
                    break;
                case SetSampleRate set:
                    Write("SampleRate", set.Body.SampleRate, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetSampleRate get:
                    get.ResponsePort.P0.Post(new GetSampleRateResponse { SampleRate = Read<int>("SampleRate", get.Body.VolatileMem) });
                    break;
                case SetUserDeviceName set:
                    Write("UserDeviceName", set.Body.UserDeviceName, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetUserDeviceName get:
                    get.ResponsePort.P0.Post(new GetUserDeviceNameResponse { UserDeviceName = Read<string>("UserDeviceName", get.Body.VolatileMem) });
                    break;
                case SetUserChannelName set:
                    Write("UserChannelName" + set.Body.Channel, set.Body.UserChannelName, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetUserChannelName get:
                    get.ResponsePort.P0.Post(new GetUserChannelNameResponse { UserChannelName = Read<string>("UserChannelName" + get.Body.Channel, get.Body.VolatileMem) });
                    break;
                case SetSensorStatus set:
                    Write("SensorStatus", set.Body.SensorStatus, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetSensorStatus get:
                    get.ResponsePort.P0.Post(new GetSensorStatusResponse { SensorStatus = Read<int>("SensorStatus", get.Body.VolatileMem) });
                    break;
                case SetSensitivity set:
                    Write("Sensitivity", set.Body.Sensitivity, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetSensitivity get:
                    get.ResponsePort.P0.Post(new GetSensitivityResponse { Sensitivity = Read<int>("Sensitivity", get.Body.VolatileMem) });
                    break;
                case SetReadMode set:
                    Write("ReadMode", set.Body.ReadMode, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetReadMode get:
                    get.ResponsePort.P0.Post(new GetReadModeResponse { ReadMode = Read<int>("ReadMode", get.Body.VolatileMem) });
                    break;
                case SetOTPUserRegister set:
                    Write("OTPUserRegister", set.Body.OTPUserRegister, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetOTPUserRegister get:
                    get.ResponsePort.P0.Post(new GetOTPUserRegisterResponse { OTPUserRegister = Read<int>("OTPUserRegister", get.Body.VolatileMem) });
                    break;
                case SetOTPFactoryRegister set:
                    Write("OTPFactoryRegister", set.Body.OTPFactoryRegister, set.Body.VolatileMem, set.ResponsePort);
                    break;
                case GetOTPFactoryRegister get:
                    get.ResponsePort.P0.Post(new GetOTPFactoryRegisterResponse { OTPFactoryRegister = Read<int>("OTPFactoryRegister", get.Body.VolatileMem) });
                    break;
                case SetRegisterValue set:
                    _registers[set.Body.Address] = set.Body.Value;
                    set.ResponsePort.P0.Post(new DefaultUpdateResponseType());
                    break;
                case GetRegisterValue get:
                    get.ResponsePort.P0.Post(new GetRegisterValueResponse { Value = _registers[get.Body.Address] });
                    break;
                case ResetToFactoryDefaults reset:
                    _volatileMemory.Clear();
                    _nonVolatileMemory.Clear();
                    Array.Clear(_registers, 0, _registers.Length);
                    reset.ResponsePort.P0.Post(new DefaultUpdateResponseType());
                    break;
            }
        }

        /// <summary>
        /// Writes the volatile memory only, or else the non-volatile memory and the volatile one.
        /// </summary>
        void Write(string setting, object value, bool volatileMem, PortSet<DefaultUpdateResponseType, Fault> responsePort)
        {
            _volatileMemory[setting] = value;
            if (!volatileMem)
            {
                _nonVolatileMemory[setting] = value;
            }
            responsePort.P0.Post(new DefaultUpdateResponseType());
        }

        /// <summary>
        /// Reads the volatile memory or the non-volatile one: 0 or null where nothing was written.
        /// </summary>
        T Read<T>(string setting, bool volatileMem)
        {
            object value;
            return (volatileMem ? _volatileMemory : _nonVolatileMemory).TryGetValue(setting, out value) ? (T)value : default(T);
        }
    }
}

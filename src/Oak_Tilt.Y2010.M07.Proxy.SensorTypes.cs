/*
 * Defines the request and response message bodies for a DSS service proxy that talks to a sensor.
 * They cover the channel name, raw single-byte register access, and five integer settings (status,
 * sensitivity, read mode and two OTP registers), each with a set query, a get query and a get
 * response, plus a reset query with no fields. Every class follows one pattern: private fields
 * behind plain properties, and Clone building a new instance that CopyTo fills. A
 * Serialize/Deserialize pair writes and reads the fields with BinaryWriter and BinaryReader in one
 * fixed order, and that order is the binary layout. Deserialize must read the same fields, widths
 * and order that Serialize wrote, or every later value in the stream is misread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;

namespace Robotics.Proxy 
{
    /// <summary>
    /// The only class here with a reference-type field, so it is the only one whose binary form
    /// needs a presence marker in front of the value.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetUserChannelNameResponse")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("The user name of the channel")]
    public class GetUserChannelNameResponse : ICloneable, IDssSerializable
    {

        /// <summary>
        /// Starts as null and may stay null. Serialize encodes null as a single zero byte instead
        /// of a string.
        /// </summary>
        string _UserChannelName;
        /// <summary>
        /// The property accessors below do no checking, so null and empty strings are both accepted
        /// and kept apart on the wire.
        /// </summary>
        [DataMemberAttribute(Order=-1)]
        [Description("The user name of the channel")]
        public string UserChannelName
        {
            get { return _UserChannelName; }
            set { _UserChannelName = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// Builds a new instance of this exact type and lets CopyTo fill it, so a new field only
        /// needs handling in CopyTo to be cloned. Because the type is fixed, a subclass that does
        /// not override Clone still gets back a plain GetUserChannelNameResponse. The string is
        /// shared by reference, which is harmless because .NET strings are immutable.
        /// </summary>
        public virtual object Clone()
        {
            GetUserChannelNameResponse retVal = new GetUserChannelNameResponse();
            // CopyTo is virtual, so an override in a subclass runs here as well.
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The cast throws InvalidCastException when target is a different IDssSerializable
            // type. A null target passes the cast and then fails with NullReferenceException on
            // the assignment below.
            GetUserChannelNameResponse typedTarget = (GetUserChannelNameResponse)target;
            typedTarget._UserChannelName = _UserChannelName;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// Writes a one-byte presence flag, then the string only if it exists. For example, null
        /// gives 00 (one byte), "" gives 01 00, and "ab" gives 01 02 61 62, because BinaryWriter
        /// prefixes a string with its UTF-8 byte length as a 7-bit encoded integer.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field UserChannelName
            if (this._UserChannelName == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                // The flag tells Deserialize whether a string follows. Calling BinaryWriter.Write
                // with a null string would throw ArgumentNullException, which is why null takes
                // the branch above instead.
                writer.Write((byte)1);
                writer.Write(this._UserChannelName);
            }
        }

        /// <summary>
        /// Any nonzero flag byte counts as present, not only 1. When the flag is zero the field is
        /// left as it is rather than set to null, so deserializing into an instance that already
        /// holds a name keeps that name. A flag without a following string makes ReadString throw
        /// EndOfStreamException.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field UserChannelName
            if (reader.ReadByte() != 0)
            {
                this._UserChannelName = reader.ReadString();
            }
            // Returns the same object it was called on, now filled in place, rather than a new
            // instance.
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Carries an address and a value, each as a single byte. Both are limited to 0–255, and the
    /// binary form is always exactly two bytes with the address first.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "SetRegisterValueQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Set a register address value")]
    public class SetRegisterValueQuery : ICloneable, IDssSerializable
    {

        byte _Address;
        [DataMemberAttribute(Order=-1)]
        [Description("The address to write to")]
        public byte Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        byte _Value;
        [DataMemberAttribute(Order=-1)]
        [Description("The value to write")]
        public byte Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// Both fields are value types, so the clone is fully independent of the original and later
        /// changes to either do not affect the other.
        /// </summary>
        public virtual object Clone()
        {
            SetRegisterValueQuery retVal = new SetRegisterValueQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            SetRegisterValueQuery typedTarget = (SetRegisterValueQuery)target;
            typedTarget._Address = _Address;
            typedTarget._Value = _Value;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// Example: Address 16 and Value 255 write the bytes 10 FF in hex. Deserialize reads them
        /// back in the same order, so swapping these two writes in only one of the methods would
        /// silently exchange address and value.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field Address
            writer.Write(this.@_Address);
            // Write field Value
            writer.Write(this.@_Value);
        }

        /// <summary>
        /// ReadByte throws EndOfStreamException if the stream ends before both bytes arrive. A
        /// field read before the failure stays assigned, leaving the object half updated.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field Address
            this.@_Address = reader.ReadByte();
            // Read field Value
            this.@_Value = reader.ReadByte();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// A one-byte request that names only an address. GetRegisterValueResponse below holds a value
    /// and no address, so nothing in the reply's bytes says which register it came from.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetRegisterValueQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Get the value of a register")]
    public class GetRegisterValueQuery : ICloneable, IDssSerializable
    {

        byte _Address;
        [DataMemberAttribute(Order=-1)]
        [Description("The address to read from")]
        public byte Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetRegisterValueQuery retVal = new GetRegisterValueQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // Address is the only state, so this single assignment is a complete copy.
            GetRegisterValueQuery typedTarget = (GetRegisterValueQuery)target;
            typedTarget._Address = _Address;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// A default instance has Address 0 and serializes as the single byte 00.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field Address
            writer.Write(this.@_Address);
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field Address
            this.@_Address = reader.ReadByte();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Holds one byte read from a register. A zero value and a never-set instance look the same,
    /// both in memory and on the wire.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetRegisterValueResponse")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("The read register value")]
    public class GetRegisterValueResponse : ICloneable, IDssSerializable
    {

        byte _Value;
        [DataMemberAttribute(Order=-1)]
        [Description("The read register value")]
        public byte Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetRegisterValueResponse retVal = new GetRegisterValueResponse();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetRegisterValueResponse typedTarget = (GetRegisterValueResponse)target;
            typedTarget._Value = _Value;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// Exactly one byte on the wire. There is no presence flag, unlike the string in
        /// GetUserChannelNameResponse.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field Value
            writer.Write(this.@_Value);
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field Value
            this.@_Value = reader.ReadByte();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Pairs an int setting with a bool flag. The property setters do no range checks, so any int,
    /// including a negative one, is stored and sent as it is.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "SetSensorStatusQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Set the sensor status")]
    public class SetSensorStatusQuery : ICloneable, IDssSerializable
    {

        int _SensorStatus;
        [DataMemberAttribute(Order=-1)]
        [Description("The new status")]
        public int SensorStatus
        {
            get { return _SensorStatus; }
            set { _SensorStatus = value; }
        }

        bool _VolatileMem;
        [DataMemberAttribute(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem
        {
            get { return _VolatileMem; }
            set { _VolatileMem = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            SetSensorStatusQuery retVal = new SetSensorStatusQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            SetSensorStatusQuery typedTarget = (SetSensorStatusQuery)target;
            typedTarget._SensorStatus = _SensorStatus;
            typedTarget._VolatileMem = _VolatileMem;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// Example: SensorStatus 5 with VolatileMem true writes 05 00 00 00 01. That is four
        /// little-endian bytes for the int, then one byte for the bool (1 for true, 0 for false),
        /// five bytes in total.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field SensorStatus
            writer.Write(this.@_SensorStatus);
            // Write field VolatileMem
            writer.Write(this.@_VolatileMem);
        }

        /// <summary>
        /// ReadInt32 has to come before ReadBoolean to match Serialize. ReadBoolean returns true
        /// for any nonzero byte, so only 0 reads back as false.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field SensorStatus
            this.@_SensorStatus = reader.ReadInt32();
            // Read field VolatileMem
            this.@_VolatileMem = reader.ReadBoolean();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// The body is only the VolatileMem flag, one byte on the wire. No status value travels with
    /// this query.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetSensorStatusQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Get the sensor status")]
    public class GetSensorStatusQuery : ICloneable, IDssSerializable
    {

        bool _VolatileMem;
        [DataMemberAttribute(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem
        {
            get { return _VolatileMem; }
            set { _VolatileMem = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetSensorStatusQuery retVal = new GetSensorStatusQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetSensorStatusQuery typedTarget = (GetSensorStatusQuery)target;
            // Copies the flag, which is the only state this type has.
            typedTarget._VolatileMem = _VolatileMem;

        }

        #endregion


        #region IDssSerializable Members

        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field VolatileMem
            writer.Write(this.@_VolatileMem);
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field VolatileMem
            this.@_VolatileMem = reader.ReadBoolean();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Four bytes on the wire. Because ReadInt32 is signed, a status of -1 is written as FF FF FF
    /// FF and reads back as -1, not as a large positive number.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetSensorStatusResponse")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("The read sensor status")]
    public class GetSensorStatusResponse : ICloneable, IDssSerializable
    {

        int _SensorStatus;
        [DataMemberAttribute(Order=-1)]
        [Description("The read sensor status")]
        public int SensorStatus
        {
            get { return _SensorStatus; }
            set { _SensorStatus = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetSensorStatusResponse retVal = new GetSensorStatusResponse();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetSensorStatusResponse typedTarget = (GetSensorStatusResponse)target;
            typedTarget._SensorStatus = _SensorStatus;

        }

        #endregion


        #region IDssSerializable Members

        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field SensorStatus
            writer.Write(this.@_SensorStatus);
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field SensorStatus
            this.@_SensorStatus = reader.ReadInt32();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Has the same two-field layout as SetSensorStatusQuery (an int, then a bool, five bytes), but
    /// is a separate type. CopyTo casts to this exact class, so one cannot be copied into the other
    /// even though their bytes match.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "SetSensitivityQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Set the sensitivity parameter value")]
    public class SetSensitivityQuery : ICloneable, IDssSerializable
    {

        int _Sensitivity;
        [DataMemberAttribute(Order=-1)]
        [Description("The new value")]
        public int Sensitivity
        {
            get { return _Sensitivity; }
            set { _Sensitivity = value; }
        }

        bool _VolatileMem;
        [DataMemberAttribute(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem
        {
            get { return _VolatileMem; }
            set { _VolatileMem = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            SetSensitivityQuery retVal = new SetSensitivityQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            SetSensitivityQuery typedTarget = (SetSensitivityQuery)target;
            typedTarget._Sensitivity = _Sensitivity;
            typedTarget._VolatileMem = _VolatileMem;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// The write order here, Sensitivity then VolatileMem, is the only thing that marks the
        /// first four bytes as the int and the last as the bool. Deserialize below depends on it.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field Sensitivity
            writer.Write(this.@_Sensitivity);
            // Write field VolatileMem
            writer.Write(this.@_VolatileMem);
        }

        /// <summary>
        /// Reads five bytes. If fewer remain, Sensitivity may already be assigned when the bool
        /// read throws EndOfStreamException.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field Sensitivity
            this.@_Sensitivity = reader.ReadInt32();
            // Read field VolatileMem
            this.@_VolatileMem = reader.ReadBoolean();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Its binary form is byte-for-byte identical to that of the other get queries that carry only
    /// the flag. The bytes alone do not say which setting is wanted; only the type of the object
    /// they are deserialized into does.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetSensitivityQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Get the sensor sensitivity")]
    public class GetSensitivityQuery : ICloneable, IDssSerializable
    {

        bool _VolatileMem;
        [DataMemberAttribute(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem
        {
            get { return _VolatileMem; }
            set { _VolatileMem = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetSensitivityQuery retVal = new GetSensitivityQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetSensitivityQuery typedTarget = (GetSensitivityQuery)target;
            typedTarget._VolatileMem = _VolatileMem;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// One byte: 01 when VolatileMem is true, 00 otherwise.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field VolatileMem
            writer.Write(this.@_VolatileMem);
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field VolatileMem
            this.@_VolatileMem = reader.ReadBoolean();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Holds the int result for a sensitivity read. A default instance has 0, which serializes as
    /// 00 00 00 00 and cannot be told apart from a real zero.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetSensitivityResponse")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("The read sensitivity")]
    public class GetSensitivityResponse : ICloneable, IDssSerializable
    {

        int _Sensitivity;
        [DataMemberAttribute(Order=-1)]
        [Description("The read sensitivity")]
        public int Sensitivity
        {
            get { return _Sensitivity; }
            set { _Sensitivity = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetSensitivityResponse retVal = new GetSensitivityResponse();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetSensitivityResponse typedTarget = (GetSensitivityResponse)target;
            typedTarget._Sensitivity = _Sensitivity;

        }

        #endregion


        #region IDssSerializable Members

        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field Sensitivity
            writer.Write(this.@_Sensitivity);
        }

        /// <summary>
        /// Reads exactly four bytes and leaves the reader positioned just after them, so any
        /// following data starts there.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field Sensitivity
            this.@_Sensitivity = reader.ReadInt32();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Has no fields, so its binary body is empty and only the message type carries any meaning.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "ResetToFactoryDefaultsQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Reset the device to factory defaults")]
    public class ResetToFactoryDefaultsQuery : ICloneable, IDssSerializable
    {


        #region ICloneable Members

        public virtual object Clone()
        {
            ResetToFactoryDefaultsQuery retVal = new ResetToFactoryDefaultsQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // Only casts. A wrong-typed target throws InvalidCastException, while a null target
            // passes without error because there is no field to assign.
            ResetToFactoryDefaultsQuery typedTarget = (ResetToFactoryDefaultsQuery)target;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// Writes nothing, so the stream position does not move.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads no bytes, so the reader stays where it was, and returns this unchanged.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Follows the same int-then-bool pattern as the other set queries. ReadMode is not checked
    /// against any set of allowed modes.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "SetReadModeQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Set the sensor read mode")]
    public class SetReadModeQuery : ICloneable, IDssSerializable
    {

        int _ReadMode;
        [DataMemberAttribute(Order=-1)]
        [Description("The new value")]
        public int ReadMode
        {
            get { return _ReadMode; }
            set { _ReadMode = value; }
        }

        bool _VolatileMem;
        [DataMemberAttribute(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem
        {
            get { return _VolatileMem; }
            set { _VolatileMem = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            SetReadModeQuery retVal = new SetReadModeQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            SetReadModeQuery typedTarget = (SetReadModeQuery)target;
            typedTarget._ReadMode = _ReadMode;
            typedTarget._VolatileMem = _VolatileMem;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// Example: ReadMode 2 with VolatileMem false writes 02 00 00 00 00, which is five bytes,
        /// the last being the false flag.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field ReadMode
            writer.Write(this.@_ReadMode);
            // Write field VolatileMem
            writer.Write(this.@_VolatileMem);
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field ReadMode
            this.@_ReadMode = reader.ReadInt32();
            // Read field VolatileMem
            this.@_VolatileMem = reader.ReadBoolean();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// A flag-only request, one byte on the wire.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetReadModeQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Get the sensor read mode")]
    public class GetReadModeQuery : ICloneable, IDssSerializable
    {

        bool _VolatileMem;
        [DataMemberAttribute(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem
        {
            get { return _VolatileMem; }
            set { _VolatileMem = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetReadModeQuery retVal = new GetReadModeQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetReadModeQuery typedTarget = (GetReadModeQuery)target;
            typedTarget._VolatileMem = _VolatileMem;

        }

        #endregion


        #region IDssSerializable Members

        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field VolatileMem
            writer.Write(this.@_VolatileMem);
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field VolatileMem
            this.@_VolatileMem = reader.ReadBoolean();
            // The flag read above is the whole body, so reading stops after one byte.
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Holds the int result for a read-mode query. It is copied, cloned and serialized the same way
    /// as the other integer responses.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetReadModeResponse")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("The read mode")]
    public class GetReadModeResponse : ICloneable, IDssSerializable
    {

        int _ReadMode;
        [DataMemberAttribute(Order=-1)]
        [Description("The read mode")]
        public int ReadMode
        {
            get { return _ReadMode; }
            set { _ReadMode = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetReadModeResponse retVal = new GetReadModeResponse();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetReadModeResponse typedTarget = (GetReadModeResponse)target;
            typedTarget._ReadMode = _ReadMode;

        }

        #endregion


        #region IDssSerializable Members

        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field ReadMode
            writer.Write(this.@_ReadMode);
        }

        /// <summary>
        /// Reads exactly the four bytes that Serialize above wrote, with nothing before or after
        /// them.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field ReadMode
            this.@_ReadMode = reader.ReadInt32();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Stores the register as an int, while SetRegisterValueQuery uses single bytes. Values above
    /// 255 or below zero are kept and sent without masking.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "SetOTPUserRegisterQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Set the sensor OTP user register")]
    public class SetOTPUserRegisterQuery : ICloneable, IDssSerializable
    {

        int _OTPUserRegister;
        [DataMemberAttribute(Order=-1)]
        [Description("The new value")]
        public int OTPUserRegister
        {
            get { return _OTPUserRegister; }
            set { _OTPUserRegister = value; }
        }

        bool _VolatileMem;
        [DataMemberAttribute(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem
        {
            get { return _VolatileMem; }
            set { _VolatileMem = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            SetOTPUserRegisterQuery retVal = new SetOTPUserRegisterQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            SetOTPUserRegisterQuery typedTarget = (SetOTPUserRegisterQuery)target;
            typedTarget._OTPUserRegister = _OTPUserRegister;
            typedTarget._VolatileMem = _VolatileMem;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// Example: OTPUserRegister 300 with VolatileMem true writes 2C 01 00 00 01, because 300 is
        /// 0x012C stored low byte first.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field OTPUserRegister
            writer.Write(this.@_OTPUserRegister);
            // Write field VolatileMem
            writer.Write(this.@_VolatileMem);
        }

        /// <summary>
        /// The int must be read first so the bool lands on the fifth byte. Reversing these reads
        /// would take the low byte of the register as the flag.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field OTPUserRegister
            this.@_OTPUserRegister = reader.ReadInt32();
            // Read field VolatileMem
            this.@_VolatileMem = reader.ReadBoolean();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Carries only the flag. The register value itself comes back as a separate response type.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetOTPUserRegisterQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Get the sensor OTP user register value")]
    public class GetOTPUserRegisterQuery : ICloneable, IDssSerializable
    {

        bool _VolatileMem;
        [DataMemberAttribute(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem
        {
            get { return _VolatileMem; }
            set { _VolatileMem = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetOTPUserRegisterQuery retVal = new GetOTPUserRegisterQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetOTPUserRegisterQuery typedTarget = (GetOTPUserRegisterQuery)target;
            typedTarget._VolatileMem = _VolatileMem;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// One byte for the flag; nothing else is written.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field VolatileMem
            writer.Write(this.@_VolatileMem);
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field VolatileMem
            this.@_VolatileMem = reader.ReadBoolean();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Carries the full 32-bit register value returned for a user-register read.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetOTPUserRegisterResponse")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("The OTP User Register")]
    public class GetOTPUserRegisterResponse : ICloneable, IDssSerializable
    {

        int _OTPUserRegister;
        [DataMemberAttribute(Order=-1)]
        [Description("The read OTP Register value")]
        public int OTPUserRegister
        {
            get { return _OTPUserRegister; }
            set { _OTPUserRegister = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetOTPUserRegisterResponse retVal = new GetOTPUserRegisterResponse();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetOTPUserRegisterResponse typedTarget = (GetOTPUserRegisterResponse)target;
            typedTarget._OTPUserRegister = _OTPUserRegister;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// Four little-endian bytes. For example, 1 is written as 01 00 00 00.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field OTPUserRegister
            writer.Write(this.@_OTPUserRegister);
        }

        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field OTPUserRegister
            this.@_OTPUserRegister = reader.ReadInt32();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Has the same layout as SetOTPUserRegisterQuery (an int, then a bool), and its values pass
    /// through without range checks in the same way.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "SetOTPFactoryRegisterQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Set the sensor OTP factory register")]
    public class SetOTPFactoryRegisterQuery : ICloneable, IDssSerializable
    {

        int _OTPFactoryRegister;
        [DataMemberAttribute(Order=-1)]
        [Description("The new value")]
        public int OTPFactoryRegister
        {
            get { return _OTPFactoryRegister; }
            set { _OTPFactoryRegister = value; }
        }

        bool _VolatileMem;
        [DataMemberAttribute(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem
        {
            get { return _VolatileMem; }
            set { _VolatileMem = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            SetOTPFactoryRegisterQuery retVal = new SetOTPFactoryRegisterQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            SetOTPFactoryRegisterQuery typedTarget = (SetOTPFactoryRegisterQuery)target;
            typedTarget._OTPFactoryRegister = _OTPFactoryRegister;
            typedTarget._VolatileMem = _VolatileMem;

        }

        #endregion


        #region IDssSerializable Members

        /// <summary>
        /// Five bytes in total, and the order must mirror Deserialize below.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field OTPFactoryRegister
            writer.Write(this.@_OTPFactoryRegister);
            // Write field VolatileMem
            writer.Write(this.@_VolatileMem);
        }

        /// <summary>
        /// ReadBoolean treats any nonzero fifth byte as true, so a malformed flag of 02 still reads
        /// as true.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field OTPFactoryRegister
            this.@_OTPFactoryRegister = reader.ReadInt32();
            // Read field VolatileMem
            this.@_VolatileMem = reader.ReadBoolean();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// A flag-only get query, one byte, matching the layout of the other flag-only queries.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetOTPFactoryRegisterQuery")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("Get the sensor OTP factory register value")]
    public class GetOTPFactoryRegisterQuery : ICloneable, IDssSerializable
    {

        bool _VolatileMem;
        [DataMemberAttribute(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem
        {
            get { return _VolatileMem; }
            set { _VolatileMem = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetOTPFactoryRegisterQuery retVal = new GetOTPFactoryRegisterQuery();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetOTPFactoryRegisterQuery typedTarget = (GetOTPFactoryRegisterQuery)target;
            typedTarget._VolatileMem = _VolatileMem;

        }

        #endregion


        #region IDssSerializable Members

        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field VolatileMem
            writer.Write(this.@_VolatileMem);
        }

        /// <summary>
        /// Overwrites the flag with whatever byte comes next, and returns this so the call can be
        /// used in an expression.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field VolatileMem
            this.@_VolatileMem = reader.ReadBoolean();
            return this;
        }
        #endregion


    }

    /// <summary>
    /// Holds the int result for a factory-register read. A negative value survives the round trip
    /// because both sides use signed 32-bit reads and writes.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html", ElementName = "GetOTPFactoryRegisterResponse")]
    [DataContract(Namespace = "http://schemas.lanbemex.com/2009/01/oak_tilt.html")]
    [Description("The OTP Factory Register")]
    public class GetOTPFactoryRegisterResponse : ICloneable, IDssSerializable
    {

        int _OTPFactoryRegister;
        [DataMemberAttribute(Order=-1)]
        [Description("The read OTP Register value")]
        public int OTPFactoryRegister
        {
            get { return _OTPFactoryRegister; }
            set { _OTPFactoryRegister = value; }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            GetOTPFactoryRegisterResponse retVal = new GetOTPFactoryRegisterResponse();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            GetOTPFactoryRegisterResponse typedTarget = (GetOTPFactoryRegisterResponse)target;
            typedTarget._OTPFactoryRegister = _OTPFactoryRegister;

        }

        #endregion


        #region IDssSerializable Members

        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write field OTPFactoryRegister
            writer.Write(this.@_OTPFactoryRegister);
        }

        /// <summary>
        /// Reads four bytes into the field and returns the same instance, filled in place.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Read field OTPFactoryRegister
            this.@_OTPFactoryRegister = reader.ReadInt32();
            return this;
        }
        #endregion


    }
}

// Stand-in for the outside SCADA runtime (ESG.RcWare.SCADA.Runtime), written from its callers
// in src/. Only the types and members that the files in src/ use are here.
//
// Shared.Data: the communication variables that the module windows read and write.
// The callers pass many names of ValueSelection and ValueTransformation, all to get or set the
// one register value of a variable; the stand-in takes each of them the same way: GetInt64
// gives the last value read (or set), SetInt64Value sets the value that WriteItem sends.
using System;

namespace ESG.RcWare.SCADA.Runtime.Shared.Data
{
    /// <summary>Quality of a value. The callers test bit 2 for a failed read and compare with Default.</summary>
    [Flags]
    public enum Quality
    {
        Default = 1,
        Bad = 2
    }

    /// <summary>Attributes that come with a value read.</summary>
    public struct RuntimeValueAttributes
    {
        public Quality Quality { get; set; }

        public static RuntimeValueAttributes AttrDefault
        {
            get { return new RuntimeValueAttributes { Quality = Quality.Default }; }
        }
    }

    public enum ValueAccess
    {
        Read,
        ReadOnly,
        Write,
        ReadWrite,
        RW,
        READ_WRITE,
        Bidirectional
    }

    public enum ValueSelection
    {
        Value,
        Actual,
        ActualityValueIncludingVirtualValues,
        CURRENT_SIGNAL,
        Calculated,
        Current,
        CurrentValue,
        DataSource,
        DefaultValue,
        Effective,
        EngineeringValue,
        High,
        HighLow,
        LatestValue,
        MODIFIED,
        ModuleItself,
        NEW_SIGNAL,
        New,
        NewValue,
        Old,
        Original,
        OriginalValue,
        OwnValue,
        PROPERTY_READVALUE,
        PROPERTY_WRITEVALUE,
        PlcValue,
        PreparedValue,
        Primary,
        ProcessValue,
        Processed,
        PublicValue,
        RAW,
        Raw,
        RawValue,
        Read,
        RegisterValue,
        Request,
        Requested,
        RequestedValue,
        SCADA,
        SCADARuntime,
        Scratch,
        Secondary,
        Sensor,
        Set,
        Setpoint,
        Source,
        SourceValue,
        Target,
        Unset,
        UserValue,
        VALUE,
        VALUE_CURRENT,
        ValueToWrite,
        WithoutOptimization,
        Write,
        WritePrimaryValue,
        XValue
    }

    public enum ValueTransformation
    {
        None,
        ANALOGUE_ENG_SCALED,
        Analog,
        ApplyConversionFormula,
        Converted,
        Default,
        Displayed,
        EnforceAttributes,
        First,
        Formatted,
        FromIntegerScaling,
        Full,
        Linear,
        LowEndian,
        MinMaxLimitsAndUserTransformation,
        NONE,
        NoTransformation,
        Plc,
        PreserveRawValues,
        RAW_VALUE,
        Raw,
        Real,
        SCADA_TO_DEVICE,
        ScaleOnly,
        ScaleToBitMask,
        Scaled,
        ScaledValue,
        TRANSFORM_RAW,
        TransformToHWFormat,
        TwoBytesSwap,
        Unscaled,
        UsePassThroughCalculations,
        Value
    }

    /// <summary>FormUI casts from this to ValueSelection.</summary>
    public enum ValueSelections
    {
        DataSourceValue
    }

    /// <summary>FormUI casts from this to ValueTransformation.</summary>
    public enum ValueTransformations
    {
        Unscaled
    }

    /// <summary>A value that a driver reads from and writes to a device.</summary>
    public abstract class CommunicationVariable
    {
        private long value;
        private Quality quality = Quality.Bad;

        /// <summary>The address of the value on the device (a Modbus ModbusHWAddress).</summary>
        public object CommunicationParameters { get; set; }

        public long GetInt64(ValueSelection selection, out RuntimeValueAttributes attributes, ValueTransformation transformation = ValueTransformation.None)
        {
            attributes = new RuntimeValueAttributes { Quality = quality };
            return value;
        }

        public void SetInt64Value(ValueSelection selection, long value, RuntimeValueAttributes attributes, ValueTransformation transformation = ValueTransformation.None)
        {
            this.value = value;
        }

        // Used by the driver.
        internal long RawValue { get { return value; } }

        internal void SetRead(long newValue)
        {
            value = newValue;
            quality = Quality.Default;
        }

        internal void SetBad()
        {
            quality = Quality.Bad;
        }
    }

    public class Int64CommunicationVariable : CommunicationVariable
    {
        public Int64CommunicationVariable()
        {
        }

        public Int64CommunicationVariable(string name, string description, ValueAccess access, int index = 0, Guid id = default(Guid))
        {
        }
    }
}

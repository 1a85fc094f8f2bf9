// Stand-in for the outside SCADA runtime (ESG.RcWare.SCADA.Runtime), written from its callers
// in src/. Only the types and members that the files in src/ use are here.
//
// Drivers.Modbus: the Modbus master. UpdateItem reads holding registers (function 3) for an
// item, WriteItem writes its value with function 16 (write multiple registers).
//
// Values: every variable the callers build is one 16-bit register, whatever AnalogType it names
// (Float32ReadWrite, IEEE and Double variables too are read one register each, with quantity 1
// or as consecutive elements of a block), and it is given as the unsigned register value
// 0..65535: FormTransferChannel compares an INT16 type code with 61696, and the callers cast to
// Int16 where they want a sign. A value written is sent as its low 16 bits.
//
// Blocks: the callers register an array of variables at consecutive addresses in one list,
// update only the first item (whose quantity covers the block) and then read all of them. So a
// read fills every variable registered with this driver whose address lies inside the range
// read (same station and function). On a timeout or an exception reply they keep their old
// value and get Quality.Bad.
using System;
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace ESG.RcWare.SCADA.Runtime.Drivers.Modbus
{
    public enum AnalogType
    {
        HoldingRegister,
        Holding,
        INT16,
        I16,
        Integer,
        UINT,
        UInt9,
        Unipolar,
        IEEE,
        Float32ReadWrite,
        Double
    }

    /// <summary>Modbus function codes; names that mean the same share a value.</summary>
    public enum FunctionCode
    {
        HoldingRegister = 3,
        READ_HOLDING_REGISTERS = 3,
        Read03HoldingRegistersReadWrite = 3,
        ReadHoldingRegister = 3,
        ReadHoldingRegisters = 3,
        ReadHoldingRegistersAnalog = 3,
        ReadHoldingRegistersCode = 3,
        ReadMultipleRegisters = 3,
        PresetMultipleRegisters = 16,
        PresetMultipleRegs = 16,
        WRITE_MULTIPLE_REGISTERS = 16,
        Write16MultipleHoldingRegisters = 16,
        WriteMultipleRegister = 16,
        WriteMultipleRegisters = 16,
        WriteMultipleRegistersAnalog = 16,
        WriteMultipleRegistersCode = 16,
        WritePreset = 16,
        WritemultipleRegisters = 16
    }

    public class ModbusDriverParameters
    {
        /// <summary>How long to wait for a reply.</summary>
        public TimeSpan MaxTelegramDuration { get; set; } = TimeSpan.FromMilliseconds(1000);
    }

    /// <summary>Where a variable lives on a module (CommunicationVariable.CommunicationParameters).</summary>
    public class ModbusHWAddress
    {
        public byte StationNumber { get; set; }
        public AnalogType AnalogType { get; set; }
        public FunctionCode ReadFunctionCode { get; set; }
        public int ReadStartingAddress { get; set; }
        public int ReadQuantityInputs { get; set; }
        public FunctionCode WriteFunctionCode { get; set; }
        public int WriteStartingAddress { get; set; }
    }

    public class ModbusUpdateDriver
    {
        // Variables registered with RegisterData, held weakly: the windows register new ones
        // all the time and keep only the latest.
        private readonly List<WeakReference> registered = new List<WeakReference>();
        private int pruneAt = 256;

        public ClientUpdateChannel AssociatedChannel { get; set; }

        public ModbusDriverParameters DriverParameters { get; } = new ModbusDriverParameters();

        /// <summary>The callers pass null; the defaults of DriverParameters stay.</summary>
        public void InitDriver(object parameters)
        {
        }

        public void RegisterData(UpdaterItemsList items)
        {
            lock (registered)
            {
                foreach (UpdaterItem item in items.Items)
                    if (item != null && item.Variable != null)
                        registered.Add(new WeakReference(item.Variable));
                if (registered.Count > pruneAt)
                {
                    registered.RemoveAll(r => !r.IsAlive);
                    pruneAt = Math.Max(256, registered.Count * 2);
                }
            }
        }

        /// <summary>Reads the item's registers; false (and Quality.Bad) when no good reply came.</summary>
        public bool UpdateItem(UpdaterItem item)
        {
            CommunicationVariable variable = item == null ? null : item.Variable;
            ModbusHWAddress address = variable == null ? null : variable.CommunicationParameters as ModbusHWAddress;
            if (address == null)
                return false;

            int start = address.ReadStartingAddress;
            int quantity = Math.Max(1, address.ReadQuantityInputs);
            byte[] reply = Transact(address.StationNumber, new byte[]
            {
                3, (byte)(start >> 8), (byte)start, (byte)(quantity >> 8), (byte)quantity
            });
            bool ok = reply != null && reply.Length == 2 + 2 * quantity && reply[0] == 3 && reply[1] == 2 * quantity;

            List<CommunicationVariable> targets = new List<CommunicationVariable> { variable };
            lock (registered)
            {
                foreach (WeakReference r in registered)
                {
                    CommunicationVariable other = r.Target as CommunicationVariable;
                    ModbusHWAddress a = other == null ? null : other.CommunicationParameters as ModbusHWAddress;
                    if (a != null && other != variable && !targets.Contains(other)
                        && a.StationNumber == address.StationNumber
                        && ReadCode(a) == ReadCode(address)
                        && a.ReadStartingAddress >= start && a.ReadStartingAddress < start + quantity)
                        targets.Add(other);
                }
            }
            foreach (CommunicationVariable target in targets)
            {
                if (!ok)
                {
                    target.SetBad();
                    continue;
                }
                int offset = ((target.CommunicationParameters as ModbusHWAddress).ReadStartingAddress - start) * 2;
                target.SetRead((reply[2 + offset] << 8) | reply[3 + offset]);
            }
            return ok;
        }

        /// <summary>Writes the item's value to its WriteStartingAddress; false when the module did not confirm.</summary>
        public bool WriteItem(UpdaterItem item)
        {
            CommunicationVariable variable = item == null ? null : item.Variable;
            ModbusHWAddress address = variable == null ? null : variable.CommunicationParameters as ModbusHWAddress;
            if (address == null)
                return false;

            int start = address.WriteStartingAddress;
            long value = variable.RawValue;
            byte[] reply = Transact(address.StationNumber, new byte[]
            {
                16, (byte)(start >> 8), (byte)start, 0, 1, 2, (byte)(value >> 8), (byte)value
            });
            return reply != null && reply.Length == 5 && reply[0] == 16;
        }

        private static int ReadCode(ModbusHWAddress a)
        {
            return a.ReadFunctionCode == 0 ? 3 : (int)a.ReadFunctionCode;
        }

        private byte[] Transact(byte station, byte[] pdu)
        {
            ClientUpdateChannel channel = AssociatedChannel;
            if (channel == null)
                return null;
            return channel.Transact(station, pdu, DriverParameters.MaxTelegramDuration);
        }
    }
}

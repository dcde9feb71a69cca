// Stand-in for the host program: instrument programs, treatments, current values and the
// instrument action base that the plug-ins build on.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.Interfaces.Unit;

namespace Dralavex.Pos.Unit.Interfaces
{
    public enum Instrument { Motor, MotorMx, OsseoMotor }

    public enum SpeedLevel { Level0, Level1, Level2, LowSpeed, SPEED_1 }

    public enum SprayLevel
    {
        None, Off, Low, Medium, Maximum, Level1, Level2, Level3, LEVEL_4, Level5, LEVEL_6, SprayLevel2,
        SprayOff, SprayAir, SprayWaterLevel1, SprayWaterLevel2, SprayWaterLevel3,
        Water, Air, Spray, NothingToWater, WaterToIrrigation
    }

    public enum ActivationCurve { Abrupt, Linear, LinearLow, Sinus }

    public enum MotorMxMode { Clockwise, Right }

    public enum ChairPosition { Position1, Position2, RinsePosition, LastPosition }

    /// <summary>An action that drives the unit.</summary>
    public class InstrumentActionBase : ActionBase
    {
        protected IXo4Unit xo4Unit;

        public InstrumentActionBase(int id, string name, string description) : base(id, name)
        {
            Description = description;
        }

        public InstrumentActionBase(int id, string name, string description, string imageResource)
            : this(id, name, description)
        {
            Image = LoadImage(imageResource);
        }

        public IXo4Unit Xo4Unit
        {
            get { return xo4Unit; }
            set { xo4Unit = value; }
        }

        protected Image LoadImage(string resource)
        {
            return Image.FromStream(GetType().Assembly.GetManifestResourceStream(resource));
        }
    }

    /// <summary>Binary serialization of programs and treatments, types resolved against one assembly.</summary>
    public static class SerializationUtillity
    {
        public static byte[] Serialize(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return stream.ToArray();
            }
        }

        public static object Deserialize(byte[] data, Assembly assembly)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new AssemblyBinder(assembly);
                return formatter.Deserialize(stream);
            }
        }

        private class AssemblyBinder : SerializationBinder
        {
            private readonly Assembly assembly;

            public AssemblyBinder(Assembly assembly)
            {
                this.assembly = assembly;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // null lets the formatter resolve types of other assemblies as usual
                return assembly.GetType(typeName);
            }
        }
    }

    [Serializable]
    public class GearRatio
    {
        public GearRatio() { }

        public GearRatio(double input, double output)
        {
            Input = input;
            Output = output;
        }

        public double Input { get; set; }
        public double Output { get; set; }
    }

    [Serializable]
    public class ContraAngle
    {
        public GearRatio GearRatio { get; set; }
        public GearRatio HeadGearRatio { get; set; }
        public double Efficiency { get; set; }
    }

    public static class TorqueConstants
    {
        public const double MaxTorque = 5.0;
    }

    /// <summary>The unit runs motors in steps of 100 rpm.</summary>
    public static class SpeedConstants
    {
        public const int Step = 100;

        public enum Round { Up, Down }

        public static int Speed(int speed)
        {
            return (speed + Step / 2) / Step * Step;
        }

        public static int Speed(int speed, Round round)
        {
            int down = speed / Step * Step;
            return round == Round.Down || down == speed ? down : down + Step;
        }
    }

    [Serializable]
    public class InstrumentProgramBase : ICloneable
    {
        public string Name { get; set; }
        public string UnitName { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public bool SafeMode { get; set; }
        public bool IsDefault { get; set; }

        /// <summary>A deep copy.</summary>
        public object Clone()
        {
            return SerializationUtillity.Deserialize(SerializationUtillity.Serialize(this), GetType().Assembly);
        }
    }

    /// <summary>What the motor programs share.</summary>
    [Serializable]
    public class MotorProgramBase : InstrumentProgramBase
    {
        public ActivationCurve ActivationCurve { get; set; }
        public ContraAngle ContraAngle { get; set; }
        public SpeedLevel DefaultSpeedLevel { get; set; }
        public SprayLevel DefaultSprayLevel { get; set; }
        public SprayLevel DefaultSpraySelect { get; set; }
        public bool FourStatesDisabled { get; set; }
        public int MaximumSpeedLevel1 { get; set; }
        public int MaximumSpeedLevel2 { get; set; }
        public int MaximumSpeedLevel3 { get; set; }
        public int MinimumSpeed { get; set; }
        public int SprayWaterLevel1 { get; set; }
        public int SprayWaterLevel2 { get; set; }
        public int SprayWaterLevel3 { get; set; }
        public bool SprayDisabled { get; set; }
        public double Torque { get; set; }
        public bool UsePeristalticPump { get; set; }
    }

    [Serializable]
    public class MotorProgram : MotorProgramBase
    {
        public bool AutoStopDisabled { get; set; }
        public bool ChipBlowDisabled { get; set; }
        public bool DefaultAutoStopOn { get; set; }
        public bool DefaultChipOn { get; set; }
        public int SprayAir { get; set; }
    }

    [Serializable]
    public class MotorMxProgram : MotorProgramBase
    {
        public bool ChipBlowDisabled { get; set; }
        public bool DefaultChipOn { get; set; }
        public MotorMxMode DefaultMode { get; set; }
        public int SprayAir { get; set; }
        public bool TorqueLimited { get; set; }
    }

    [Serializable]
    public class OsseoMotorProgram : MotorProgramBase
    {
        public string LongName { get; set; }
    }

    [Serializable]
    public class ScalerProgram : InstrumentProgramBase
    {
        public bool SprayDisabled { get; set; }
    }

    [Serializable]
    public class TurbineProgram : InstrumentProgramBase
    {
    }

    [Serializable]
    public class TreatmentStep
    {
        public TreatmentStep(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    /// <summary>Several steps, each one program.</summary>
    [Serializable]
    public class TreatmentBase : ICloneable
    {
        public TreatmentBase(string name)
        {
            Name = name;
            UnitName = name;
            Programs = new List<InstrumentProgramBase>();
            Steps = new List<TreatmentStep>();
        }

        public List<InstrumentProgramBase> Programs { get; private set; }
        public List<TreatmentStep> Steps { get; private set; }
        public string Name { get; set; }
        public string UnitName { get; set; }
        public string Description { get; set; }
        public bool IsDefault { get; set; }

        /// <summary>A deep copy.</summary>
        public object Clone()
        {
            return SerializationUtillity.Deserialize(SerializationUtillity.Serialize(this), GetType().Assembly);
        }
    }

    [Serializable]
    public class MotorTreatment : TreatmentBase
    {
        public MotorTreatment(string name) : base(name) { }
    }

    [Serializable]
    public class MotorMxTreatment : TreatmentBase
    {
        public MotorMxTreatment(string name) : base(name) { }
    }

    /// <summary>The unit's live values for the instrument in use.</summary>
    public class CurrentValueSet
    {
        public SprayLevel CurrentSpraySelect { get; set; }
    }

    public class NoInstrumentCurrentValueSet : CurrentValueSet { }
    public class MotorCurrentValueSet : CurrentValueSet { }
    public class MotorMxCurrentValueSet : CurrentValueSet { }
    public class OsseoMotorCurrentValueSet : CurrentValueSet { }
    public class ScalerCurrentValueSet : CurrentValueSet { }
    public class TurbineCurrentValueSet : CurrentValueSet { }
}

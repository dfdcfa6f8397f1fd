/*
 * Declares the treadmill measurement contract: eight read-only values (Distance, Energy, Grade,
 * HeartRate, MET, Power, Speed, Time), each paired with a change event whose delegate carries the
 * new value in that value's type. It also declares commands that reset or set the counters and set
 * an event mask. TreadmillMeasures implements it over an XDOPLib service.
 */
using CodeGenerator;

namespace XDOP.schemas_galdevia_org.service {
    public interface ISTreadmillMeasures : IServiceObject {

        float Distance { get;}
        event OnChangeTreadmillMeasuresDistance DistanceChanged;
        float Energy { get;}
        event OnChangeTreadmillMeasuresEnergy EnergyChanged;
        float Grade { get;}
        event OnChangeTreadmillMeasuresGrade GradeChanged;
        byte HeartRate { get;}
        event OnChangeTreadmillMeasuresHeartRate HeartRateChanged;
        float MET { get;}
        event OnChangeTreadmillMeasuresMET METChanged;
        float Power { get;}
        event OnChangeTreadmillMeasuresPower PowerChanged;
        float Speed { get;}
        event OnChangeTreadmillMeasuresSpeed SpeedChanged;
        uint Time { get;}
        event OnChangeTreadmillMeasuresTime TimeChanged;

        void ResetDistance();
        void ResetEnergy();
        void ResetTime();
        void SetDistance(float distance);
        void SetEventMask(byte[] eventMask);
        void SetTime(byte hrs, byte min, byte sec);
    }
}

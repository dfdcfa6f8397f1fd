/*
 * Checks the exercise ECG settings code against a "PC ECG.xml" that each test writes into the
 * output folder. Values saved by XPath can be read back, and a missing node reads as empty. With
 * no sampling box attached, the connection, serial-number and code checks all fail and leave the
 * error text empty.
 */
using System;
using System.IO;
using IXSANIX.Server.ExerciseECG;
using Xunit;

namespace IXSANIX.Server.ExerciseECG.Tests
{
    public class ExerciseCodeSettingsTests
    {
        [Fact]
        public void PortAndIndexAreWrittenToAndReadFromPcEcgXml()
        {
            // Plain concatenation relies on BaseDirectory ending with a separator.
            string path = AppDomain.CurrentDomain.BaseDirectory + "PC ECG.xml";
            File.WriteAllText(path, "<root><sampleSetting><port>1</port><index>0</index></sampleSetting></root>");
            var code = new ExerciseCode();

            Assert.True(code.SavePcEcgPort("/root/sampleSetting/port", "4"));
            Assert.True(code.SavePcEcgPort("/root/sampleSetting/index", "2"));

            // Each read uses a new instance, so the values must have reached the file rather than
            // staying in one object.
            Assert.Equal("4", new ExerciseCode().GetPcEcgPort("/root/sampleSetting/port"));
            Assert.Equal("2", new ExerciseCode().GetPcEcgPort("/root/sampleSetting/index"));
            Assert.Equal("", new ExerciseCode().GetPcEcgPort("/root/sampleSetting/absent"));
        }

        [Fact]
        public void ExerciseEcgCodeIsRefusedWhenNoSamplingBoxAnswers()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "PC ECG.xml";
            File.WriteAllText(path, "<root><sampleSetting><DevicePort>3</DevicePort><DeviceIndex>1</DeviceIndex></sampleSetting></root>");
            var code = new ExerciseCode();

            string error = "";
            Assert.False(code.SampleBoxIsConnection(ref error));
            Assert.Equal("", error);
            Assert.Equal("", code.GetSampleBoxSerialNo(ref error));
            Assert.False(code.CheckExerciseECGCode("0", ref error));
        }
    }
}

/* Stand-in for the sampling-box detector SamplingDeviceDetect.dll (a device driver library,
 * used by 033 ExerciseCode). No sampling box is attached here: every call answers "none".
 * BOOL results are 32-bit ints, as the C# side marshals bool. */
int IsSamlingBoxExist(int *port) { *port = 0; return 0; }

int IsSE12SampleDevice(int port) { return 0; }

int GetTypeAndSerialNo(int port, int *index, unsigned int *serialNo, int nTimeOut)
{
    *index = 0;
    *serialNo = 0;
    return 0;
}

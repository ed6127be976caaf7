/// <summary>
/// Defines bus metering bit flags; the value 8 is skipped and KPower uses 16.
/// </summary>
public enum AkMeteringFlags
{
    AK_NoMetering = 0,
    AK_EnableBusMeter_Peak = 1,
    AK_EnableBusMeter_TruePeak = 2,
    AK_EnableBusMeter_RMS = 4,
    AK_EnableBusMeter_KPower = 16,
}

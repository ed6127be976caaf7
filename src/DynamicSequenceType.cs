/// <summary>
/// The zero default is SampleAccurate, which its own comment calls the most CPU-intensive mode.
/// </summary>
public enum DynamicSequenceType
{
    // Specifies that the next clip in the sequence must transition immediately on the exact
    // sample, with little tolerance for audio engine callback scheduling jitter. This is the most CPU-intensive mode.
    DynamicSequenceType_SampleAccurate,

    // Specifies that the next sequence item starts playing after the current one finishes completely - no overlapping.
    DynamicSequenceType_NormalTransition
}

using UnityEngine;

public class RandomStream : System.Random
{
    /// <summary>
    /// Seed 0 gives the same sequence on every run.
    /// </summary>
    public RandomStream() : base(0) { }

    public RandomStream(int Seed) : base(Seed) { }

    // Single-precision random number between [min,max)
    internal float Range(float min, float max)
    {
        // NextDouble is in [0,1). For example, min 2, max 4 and a sample of 0.5 give 3.
        float sample = (float)NextDouble();
        return min + (sample * (max - min));
    }

    // Integer random number between [min,max) - max exclusive
    internal int Range(int min, int max)
    {
        return this.Next(min, max);
    }

}

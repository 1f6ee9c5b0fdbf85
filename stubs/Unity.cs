// Stand-in for the Unity engine's Random.
namespace UnityEngine
{
    public static class Random
    {
        // Both ends included, as Unity's float Range.
        public static float Range(float min, float max)
        {
            return min + (max - min) * (System.Random.Shared.Next(int.MaxValue) / (float)(int.MaxValue - 1));
        }
    }
}

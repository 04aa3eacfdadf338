/*
 * Turns a sharpness of 0 to 100 and a frame time into a lerp fraction; sharpness 10 over 0.01 s
 * gives 0.1.
 */
using UnityEngine;

public static class LerpTools
{
    private const int referenceTickRate = 100;
    private const float sharpnessScale = 100f;

    public static float Exponential(float sharpness, float deltaTime)
    {
        return 1f - Mathf.Pow(1f - sharpness/ sharpnessScale, deltaTime * sharpnessScale);
    }
}

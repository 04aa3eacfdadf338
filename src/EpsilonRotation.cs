/// <summary>
/// Wrapper for an epsilon of float
/// </summary>
public static class Epsilon
{
	/// <summary>
	/// Epsilon that ignores small values
	/// </summary>
	public const float large = 0.01f;
	/// <summary>
	/// Epsilon that ignores average-small values
	/// </summary>
	public const float avg = 0.0001f;
	/// <summary>
	/// Epsilon that ignores tiny values
	/// </summary>
	public const float tiny = 0.0000001f;
	/// <summary>
	/// Ratio of large/tiny
	/// </summary>
	public const float inverse = large / tiny;
}
/// <summary>
/// States enum for managing flow between IDLE state to SPUN state
/// </summary>
public enum SpinState
{
	// Ordered chronologically
	Idle,           // Nothing is happening 
	/// <summary>
	/// States are ordered chronologically. Inserting a new state shifts the integer value of every
	/// later one.
	/// </summary>
	SpinRampUp,     // Rotating up to speed

	/// <summary>
	/// Post spin-up, pre-deceleration spin ramp down
	/// </summary>
	SpinWait,       // Rotating at speed, waitinig for good time to start winding down.

	SpinRampDown,   // Rotating down to a stop
	/// <summary>
	/// Final state of the flow.
	/// </summary>
	Spun,           // Spun to a targeted position
}

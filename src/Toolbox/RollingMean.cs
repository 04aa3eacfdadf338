/*
 * Gives the mean of the last windowSize values, keeping a running sum that drops each value
 * leaving the queue.
 */
using System.Collections.Generic;

namespace Toolbox
{
	public class RollingMean
	{
		private readonly Queue<float> values = new Queue<float>();

		private float valueAccumulator;

		private readonly int windowSize;

		public float Mean { get; private set; }

		public RollingMean(int windowSize)
		{
			this.windowSize = windowSize;
		}

		public void Insert(float value)
		{
			valueAccumulator += value;
			values.Enqueue(value);
			if (values.Count > windowSize)
			{
				valueAccumulator -= values.Dequeue();
			}
			// Before the window fills it divides by the real count, so 2 and 4 give 3.
			Mean = valueAccumulator / values.Count;
		}
	}
}

/*
 * Builds a fixed table of 13 input channel descriptors: seven direct channels (four voltage, then
 * three current), followed by two probe sets of three channels each. The same descriptor objects
 * are referenced from the all-channels array and from the direct or probe-set arrays, so a change
 * made through one view is seen in the others. Queries scan the channels in number order. Two
 * static helpers map a channel number to its probe set and to its lead within that set.
 */
using System.Collections.Generic;

using Drawing = System.Drawing;
namespace Product
{
	public class InputTable
	{
		public const int NUM_DIRECT_VOLTAGE_CHANNELS = 4;
		public const int NUM_DIRECT_CURRENT_CHANNELS = 3;
		public const int NUM_PROBE_SET_CHANNELS = 3;
		public const int NUM_PROBE_SETS = 2;
		public const int NUM_DIRECT_CHANNELS = NUM_DIRECT_VOLTAGE_CHANNELS + NUM_DIRECT_CURRENT_CHANNELS; // 7
		public const int MAX_CHANNELS = NUM_DIRECT_CHANNELS + (NUM_PROBE_SET_CHANNELS * NUM_PROBE_SETS); // 13

		public const int FIRST_DIRECT_VOLTAGE_CHANNEL = 0;
		public const int FINAL_DIRECT_VOLTAGE_CHANNEL = FIRST_DIRECT_VOLTAGE_CHANNEL + NUM_DIRECT_VOLTAGE_CHANNELS - 1; // 3
		public const int FIRST_DIRECT_CURRENT_CHANNEL = FIRST_DIRECT_VOLTAGE_CHANNEL + NUM_DIRECT_VOLTAGE_CHANNELS; // 4
		public const int FINAL_DIRECT_CURRENT_CHANNEL = FIRST_DIRECT_CURRENT_CHANNEL + NUM_DIRECT_CURRENT_CHANNELS - 1; // 6
		public const int FIRST_PROBE_CHANNEL = FIRST_DIRECT_CURRENT_CHANNEL + NUM_DIRECT_CURRENT_CHANNELS; // 7

		InputDescriptor[] m_all;
		InputDescriptor[] m_directInputs;
		/// <summary>
		/// m_probeInputs[0] holds channels 7 to 9 and m_probeInputs[1] holds channels 10 to 12.
		/// </summary>
		InputDescriptor[][] m_probeInputs; //array of probe sets with NUM_PROBE_SET_CHANNELS elements each.

		public InputDescriptor[] AllInputs
		{ get { return m_all; } }

		public InputDescriptor[] DirectInputs
		{ get { return m_directInputs; } }

		/// <summary>
		/// Returns the internal array itself, so writes to its elements change the table.
		/// </summary>
		public InputDescriptor[] ProbeSet1
		{ get { return m_probeInputs[0]; } }

		public InputDescriptor[] ProbeSet2
		{ get { return m_probeInputs[1]; } }

		public InputTable()
		{
			m_all = new InputDescriptor[MAX_CHANNELS];
			m_directInputs = new InputDescriptor[NUM_DIRECT_CHANNELS];
			m_probeInputs = new InputDescriptor[NUM_PROBE_SETS][];

			// channel keeps counting across both loops, so probe channels continue from 7 after
			// the direct ones.
			int channel = 0;
			//Populate the All and DirectInputs arrays.
			for (int i = 0; i < NUM_DIRECT_CHANNELS; i++, channel++)
			{
				InputDescriptor inputDesc = new InputDescriptor(channel);
				m_all[channel] = inputDesc;
				m_directInputs[channel] = inputDesc;
			}
			//Populate the All and ProbeInputs arrays.
			for (int j = 0; j < NUM_PROBE_SETS; j++)
			{
				m_probeInputs[j] = new InputDescriptor[NUM_PROBE_SET_CHANNELS];
				for (int m = 0; m < NUM_PROBE_SET_CHANNELS; m++, channel++)
				{
					InputDescriptor inputDesc = new InputDescriptor(channel);
					m_all[channel] = inputDesc;
					m_probeInputs[j][m] = inputDesc;
				}
			}
		}

		public void Reset()
		{
			// Resetting through m_all also covers the direct and probe views, since they hold the
			// same objects.
			foreach (InputDescriptor input in m_all) input.Reset();
		}

		public int CountLights(Drawing.Color color)
		{
			int ret = 0;
			foreach (var inputDescriptor in AllInputs)
			{
				// System.Drawing.Color equality also compares the known-color name, so a FromArgb
				// color with the same ARGB as a named color is not counted.
				if (inputDescriptor.Color == color)
					++ret;
			}
			return ret;
		}

		public int CountRedLights()
		{
			int ret = 0;
			foreach (var inputDescriptor in AllInputs)
			{
				if (inputDescriptor.Color == Drawing.Color.Red)
					++ret;
			}
			return ret;
		}

		public List<string> Dump()
		{
			var ret = new List<string>(MAX_CHANNELS);
			ret.Add("DIRECT:");
			int probeSetNum = 0;
			foreach (var inputDescriptor in AllInputs)
			{
				// A header goes before each probe input whose ExpectedPhase is 'a', which gives
				// the lines after it a set number. The MAX_CHANNELS capacity is only a starting
				// size, since the headers add more entries.
				if (inputDescriptor.IsProbe && inputDescriptor.ExpectedPhase == 'a')
				{
					ret.Add(string.Format("PROBE SET {0}:", ++probeSetNum));
				}
				ret.Add("  " + inputDescriptor.ToString());
			}
			return ret;
		}

		public InputDescriptor FindByPurpose(string purpose)
		{
			foreach (var descriptor in AllInputs)
			{
				// Returns the lowest-numbered match, or null when no descriptor has this purpose.
				if (descriptor.Purpose == purpose)
					return descriptor;
			}
			
			return null;
		}
		
		public static int GetProbeSetIndexForInputChannel(int ch)
		{
			// Example: channel 11 gives (11 - 7) / 3 = 1, the second set, and channel 9 gives 0.
			// No upper bound is checked.
			if (ch >= InputTable.FIRST_PROBE_CHANNEL)
				return (ch - InputTable.FIRST_PROBE_CHANNEL) / InputTable.NUM_PROBE_SET_CHANNELS;
			else
				return -1; //Direct input channels are not part of a probe set.
		}

		public static int GetLeadIndexForProbeInputChannel(int ch)
		{
			// Example: channel 11 gives (11 - 7) % 3 = 1, the second lead of its set, and channel
			// 7 gives 0.
			if (ch >= InputTable.FIRST_PROBE_CHANNEL)
				return (ch - InputTable.FIRST_PROBE_CHANNEL) % InputTable.NUM_PROBE_SET_CHANNELS;
			else
				return -1; //Direct input channels do not have an phase designation.
		}

	} //end public class InputTable
} //end namespace Product

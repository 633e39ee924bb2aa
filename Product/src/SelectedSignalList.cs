/*
 * Keeps measurement ids mapped to strings, sorted by id, and returns the ids as a new array.
 */
using System.Collections.Generic;

namespace Product
{
	public class SelectedSignalList : SortedList<TestConst.MeasurementId, string>
	{
		public SelectedSignalList() { }
		public SelectedSignalList( int capacity ) : base( capacity ) { }

		public TestConst.MeasurementId[] MeasurementIds 
		{
			get 
			{
				TestConst.MeasurementId[] values = new TestConst.MeasurementId[ Count ];
				int i = 0;
				// Keys come in sorted order, so the array is sorted too.
				foreach ( TestConst.MeasurementId key in Keys )
					values[ i++ ] = key;
				return values;
			}
		}
	}
}

/*
 * A typed list of WorkSheet objects, which ExcelFile fills in schema-table order.
 */
using System.Collections;

namespace ExcelFileBO
{
	public class WorkSheets : CollectionBase
	{
		public void add(WorkSheet workSheet) {
			List.Add(workSheet);
		}
		
		public virtual WorkSheet this[int index] {
			// The stored item is cast back to WorkSheet; an index outside 0 to Count-1 throws.
			get { return ((WorkSheet)List[index]); }
		}
		
		public WorkSheet getWorkSheet(int index) {
			return ((WorkSheet)List[index]);
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		public WorkSheets() : base() { }
		
	}
}

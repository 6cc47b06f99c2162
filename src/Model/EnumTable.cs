/*
 * Plain holder pairing an integer EnumIndex with a Bound string.
 */
using TalbeVex.SelvoMex;

namespace TalbeVex.SelvoMex.Model
{
	public class EnumTable
	{

		public int EnumIndex { get; set; }

		public string Bound { get; set; }

		public EnumTable()
		{
		}
	}
}

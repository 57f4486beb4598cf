/*
 * Holds the names of the search parameters for name, description and department, nested in Params.
 * Neither class has any instance state.
 */
namespace TalraLio.NetCommon
{
	/// <summary>
	/// Summary description for TalraLioSearch.
	/// </summary>
	public class TalraLioSearch
	{
		public TalraLioSearch()
		{
		}

		public class Params
		{
			public Params()
			{
			}

            public static readonly string Name = "Name";
            public static readonly string Desc = "Description";
            public static readonly string Dept = "Department";
		}
	}
}

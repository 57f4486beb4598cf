using System;
using System.Resources;
using System.Windows.Forms;
using System.ServiceModel;

namespace TalraLio.NetCommon
{
	/// <summary>
	/// String values of variant booleans.
	/// </summary>
	public class VariantBool 
	{
		/// <summary>
		/// VARIANT_TRUE is -1, with all bits set, not 1.
		/// </summary>
		public const string VariantTrue			= "-1";
		public const string VariantFalse		= "0";

        private VariantBool()
        {
        }
    }
}

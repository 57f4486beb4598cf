/*
 * Lists the family name of each font installed on the machine, read from a new
 * InstalledFontCollection into a new list on every call.
 */
using System.Collections.Generic;
using System.Drawing.Text;

namespace TalraLio.Core.Wrappers
{
    public class FontAccessor : IFontAccessor
    {
        #region IFontAccessor Members

        public List<string> GetInstalledFontList()
        {
            List<string> fontList = new List<string>();

            InstalledFontCollection fontCollection = new InstalledFontCollection();

            foreach (System.Drawing.FontFamily family in fontCollection.Families)
            {
                fontList.Add(family.Name);
            }

            return fontList;
        }

        #endregion
    }
}

/*
 * Lists the names of installed fonts.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;

namespace TalraLio.Core.Wrappers
{
    public interface IFontAccessor
    {
        List<String> GetInstalledFontList();
    }
}

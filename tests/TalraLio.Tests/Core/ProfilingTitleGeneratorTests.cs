/*
 * Tests ProfilingTitleGenerator, which joins profiling values with " - " in the order set by each
 * field's PositionInTitle. Info builds the layout: parent name at 0, the Ward Name custom field at
 * 1, document type at 2 and location at 3, with notes left out. Values come either from an
 * attribute dictionary or from ProfilingValues.
 */
using System;
using System.Collections.Generic;
using TalraLio.Core;
using TalraLio.Core.Profiling;
using Xunit;

namespace TalraLio.Tests.Core;

public class ProfilingTitleGeneratorTests
{
    /// <summary>
    /// Shared by Info and the attribute test, so the document type GUID resolves to the display
    /// name "Letter".
    /// </summary>
    private static readonly Guid Letter = Guid.NewGuid();

    private static ProfilingInfo3 Info()
    {
        var info = new ProfilingInfo3();
        info.DocumentTypeField.DocumentTypes.Add(new ProfilingDocumentType { documentTypeGuid = Letter, displayName = "Letter" });
        info.DocumentTypeField.PositionInTitle = 2;
        info.ParentNameField.PositionInTitle = 0;
        info.LocationField.PositionInTitle = 3;
        info.NotesField.PositionInTitle = -1; // below zero: not in the title
        info.CustomFields.Add(new CustomField("Ward Name") { PositionInTitle = 1 });
        return info;
    }

    [Fact]
    public void TitleJoinsPositionedValuesFromTheAttributes()
    {
        // Here the custom field "Ward Name" is looked up under "profiling_ward_name".
        var attributes = new Dictionary<string, string>
        {
            { "profiling_parentname", "Smith" },
            { "profiling_documenttype", Letter.ToString() },
            { "profiling_location", @"Ward\" },
            { "profiling_ward_name", "North" },
            { "profiling_notes", "not in title" }
        };
        // The GUID becomes "Letter", the backslash in the location becomes a hyphen, and notes
        // stay out of the title.
        Assert.Equal(@"Smith - North - Letter - Ward-", new ProfilingTitleGenerator().GenerateTitle(Info(), attributes));
    }

    [Fact]
    public void EmptyValuesAreSkippedAndOnlyMatchingTitlesAreOverwritten()
    {
        var generator = new ProfilingTitleGenerator();
        var values = new ProfilingValues { ParentName = "Smith", DocumentTypeName = "", Location = "Leeds", CustomProfilingAttributes = new Dictionary<string, string>() };

        // The empty document type and the absent custom value are skipped, leaving "Smith - Leeds"
        // with no empty separators.
        Assert.Equal("Smith - Leeds", generator.GenerateTitle(Info(), values));
        Assert.Equal(string.Empty, generator.GenerateTitle(Info(), (ProfilingValues)null));
        // A title is overwritten when there is none or when it equals the generated one; a title
        // typed by hand is kept.
        Assert.True(generator.ShouldOverwriteTitle(null, Info(), values));
        Assert.True(generator.ShouldOverwriteTitle("Smith - Leeds", Info(), values));
        Assert.False(generator.ShouldOverwriteTitle("Typed by hand", Info(), values));
    }
}

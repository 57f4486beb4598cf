/*
 * Pins the output of TalraLio.Core.Json.JsonSerializer under default and altered
 * JsonSerializerSettings. Sample covers strings, nulls, TimeSpan, DateTime, DateTimeOffset and a
 * dictionary.
 */
using System;
using System.Collections.Generic;
using TalraLio.Core.Json;
using Xunit;

namespace TalraLio.Tests.Core;

public class JsonSerializerTests
{
    public class Sample
    {
        public string Name { get; set; }
        public string Missing { get; set; }
        public TimeSpan Duration { get; set; }
        public DateTime When { get; set; }
        public DateTimeOffset At { get; set; }
        public Dictionary<string, int> Counts { get; set; }
    }

    [Fact]
    public void DefaultSettingsCamelCaseMillisecondsIsoDatesAndDropNulls()
    {
        var serializer = new JsonSerializer();
        var sample = new Sample
        {
            Name = "a", Duration = TimeSpan.FromSeconds(1.5),
            When = new DateTime(2020, 5, 6, 7, 8, 9, DateTimeKind.Utc),
            At = new DateTimeOffset(2020, 5, 6, 7, 8, 9, TimeSpan.FromHours(2)),
            Counts = new Dictionary<string, int> { { "KeepCase", 1 } }
        };

        var json = serializer.Serialize(sample);
        // With the defaults, property names are camelCase but dictionary keys keep their case, and
        // the 1.5 s TimeSpan is written as 1500.0 milliseconds. Dates use ISO form, with Z for UTC
        // and the +02:00 offset kept. The null Missing property is left out.
        Assert.Equal("{\"name\":\"a\",\"duration\":1500.0,\"when\":\"2020-05-06T07:08:09Z\",\"at\":\"2020-05-06T07:08:09+02:00\",\"counts\":{\"KeepCase\":1}}", json);

        // Deserializing reverses each conversion, so every value compares equal to the original.
        var back = serializer.Deserialize<Sample>(json);
        Assert.Equal(sample.Duration, back.Duration);
        Assert.Equal(sample.When, back.When);
        Assert.Equal(sample.At, back.At);
        Assert.Equal(1, back.Counts["KeepCase"]);
        // A null object throws rather than producing JSON.
        Assert.Throws<ArgumentNullException>(() => serializer.Serialize(null));
    }

    [Fact]
    public void OtherSettingsKeepNamesNullsAndMicrosoftDates()
    {
        // Each default is turned off: names keep their declared case and nulls are written.
        // TimeSpan becomes "00:01:00", and DateTime uses the \/Date(ms)\/ form, where one second
        // after the 1970 epoch gives 1000. Indentation adds a space after colons and line breaks
        // between members.
        var serializer = new JsonSerializer(new JsonSerializerSettings { UseJsTimeSpanFormat = false, UseIsoDateFormat = false, IgnoreNullValues = false, UseIndentation = true });
        var json = serializer.Serialize(new Sample { Duration = TimeSpan.FromMinutes(1), When = new DateTime(1970, 1, 1, 0, 0, 1, DateTimeKind.Utc) });
        Assert.Contains("\"Missing\": null", json);
        Assert.Contains("\"Duration\": \"00:01:00\"", json);
        Assert.Contains("\"When\": \"\\/Date(1000)\\/\"", json);
        Assert.Contains(Environment.NewLine, json);
    }
}

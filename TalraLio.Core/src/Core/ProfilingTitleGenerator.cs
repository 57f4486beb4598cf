/*
 * Builds a title for a dictation from its profiling data. Field definitions in a ProfilingInfo3
 * decide which values appear and in what order, through PositionInTitle. The text comes from a
 * ProfilingValues instance, which is either supplied by the caller or built from a dictionary of
 * profiling_ attributes. Values are joined with " - " and blanks are skipped, and a trailing
 * backslash is turned into a dash. ShouldOverwriteTitle runs the same generation to decide whether
 * an existing title may be replaced.
 */
namespace TalraLio.Core
{
    using TalraLio.Core.Profiling;
    using System;
    using System.Collections.Generic;

    public class ProfilingTitleGenerator : IProfilingTitleGenerator
    {
        private const string ProfilingPrefix = "profiling_";

        public string GenerateTitle(
            ProfilingInfo3 profilingInfo,
            Dictionary<string, string> customAttributes)
        {
            // Converts the raw attribute dictionary into typed values first, so both overloads
            // build titles through the same path.
            var profilingValues = GetProfilingValues(customAttributes, profilingInfo);
            return GenerateTitle(profilingInfo, profilingValues);
        }

        public string GenerateTitle(
            ProfilingInfo3 profilingInfo,
            ProfilingValues profilingValues)
        {
            var title = string.Empty;

            // Values returned in the order of their position in the title
            var profilingValuesForTitle = this.GetProfilingValuesForTitle(
                profilingInfo,
                profilingValues);

            // Example: the values "Letter", null and "Smith" give "Letter - Smith", because null
            // or empty entries are dropped.
            foreach (var value in profilingValuesForTitle)
            {
                this.AddFieldToTitle(
                    value,
                    ref title);
            }

            // Example: "Letter - Ward\" becomes "Letter - Ward-". Only a single trailing backslash
            // is replaced.
            if (title.EndsWith(@"\"))
            {
                // We don't want to end the title with \
                title = title.Remove(title.Length - 1);
                title = title + "-";
            }

            return title;
        }

        // This method compares the generated title with the current 'title' of the dictation
        // and returns true if the 'title' should be overwritten by the generated title
        // This only happens if the current dictation doesn't have a title or if the generated title is identical
        // to the current title
        public bool ShouldOverwriteTitle(
            string title,
            ProfilingInfo3 profilingInfo,
            ProfilingValues profilingValues)
        {
            if (string.IsNullOrEmpty(title))
            {
                // No title exists, so generate it
                return true;
            }

            // If the new title hasn't changed from the existing, we can overwrite
            return this.GenerateTitle(
                profilingInfo,
                profilingValues) == title;
        }

        private List<string> GetProfilingValuesForTitle(
            ProfilingInfo3 profilingInfo,
            ProfilingValues profilingValues)
        {
            List<string> profilingValuesForTitle = new List<string>();

            var profilingFieldsForTitle = this.GetProfilingFieldsForTitle(profilingInfo);

            // With no values the list stays empty, and GenerateTitle then returns an empty string.
            if (profilingValues != null)
            {
                foreach (var profilingField in profilingFieldsForTitle)
                {
                    // The match is on the exact runtime type. A class derived from one of the
                    // built-in field types therefore falls through to the custom-field branch.
                    Type fieldType = profilingField.GetType();
                    if (fieldType == typeof(DocumentTypeField))
                    {
                        profilingValuesForTitle.Add(profilingValues.DocumentTypeName);
                    }
                    else if (fieldType == typeof(ParentNameField))
                    {
                        profilingValuesForTitle.Add(profilingValues.ParentName);
                    }
                    else if (fieldType == typeof(ChildNameField))
                    {
                        profilingValuesForTitle.Add(profilingValues.ChildName);
                    }
                    else if (fieldType == typeof(LocationField))
                    {
                        profilingValuesForTitle.Add(profilingValues.Location);
                    }
                    else if (fieldType == typeof(DateField))
                    {
                        // An unset date still adds an empty entry, which AddFieldToTitle then
                        // skips. ToShortDateString formats with the current culture, so the same
                        // date can give different titles under different culture settings.
                        profilingValuesForTitle.Add(profilingValues.Date.HasValue ? profilingValues.Date.Value.ToShortDateString() : string.Empty);
                    }
                    else if (fieldType == typeof(NotesField))
                    {
                        profilingValuesForTitle.Add(profilingValues.Notes);
                    }
                    else
                    {
                        // Custom values are looked up by a key built from the field ID: spaces
                        // become underscores and the result is lowercased, so the ID "Ward Name"
                        // maps to "profiling_ward_name". A custom field with no matching attribute
                        // adds nothing.
                        string listProfilingKey = ProfilingPrefix + profilingField.GetID().Replace(" ", "_").ToLower();

                        if (profilingValues.CustomProfilingAttributes.ContainsKey(listProfilingKey))
                        {
                            profilingValuesForTitle.Add(profilingValues.CustomProfilingAttributes[listProfilingKey]);
                        }
                    }
                }
            }

            return profilingValuesForTitle;
        }

        private List<ProfilingFieldBase> GetProfilingFieldsForTitle(ProfilingInfo3 profilingInfo)
        {
            List<ProfilingFieldBase> profilingFieldsForTitle = new List<ProfilingFieldBase>();
            // PositionInTitle is nullable, and the removal below drops both unset and negative
            // positions. A field at position 0 is kept, while one at -1 or unset is removed, so
            // every field that reaches the sort has a position.
            if (profilingInfo != null)
            {
                // Add the built-in fields 
                profilingFieldsForTitle.Add(profilingInfo.DocumentTypeField);
                profilingFieldsForTitle.Add(profilingInfo.ParentNameField);
                profilingFieldsForTitle.Add(profilingInfo.ChildNameField);
                profilingFieldsForTitle.Add(profilingInfo.LocationField);
                profilingFieldsForTitle.Add(profilingInfo.DateField);
                profilingFieldsForTitle.Add(profilingInfo.NotesField);

                // Add custom fields
                if (profilingInfo.CustomFields != null)
                {
                    foreach (var customField in profilingInfo.CustomFields)
                    {
                        profilingFieldsForTitle.Add(customField);
                    }
                }

                // Remove any that don't have an assigned position
                profilingFieldsForTitle.RemoveAll(x => !(x.PositionInTitle >= 0));

                // Sort fields in the order we should use to generate the title
                profilingFieldsForTitle.Sort(this.SortProfilingFieldsByTitlePosition);
            }

            return profilingFieldsForTitle;
        }

        /// <summary>
        /// Comparison for List.Sort: ascending by PositionInTitle, with a field that has no
        /// position ordered before one that has one. After the removal in
        /// GetProfilingFieldsForTitle only the last branch is reached. List.Sort is not stable, so
        /// fields that share a position may come out in either order.
        /// </summary>
        int SortProfilingFieldsByTitlePosition(ProfilingFieldBase x, ProfilingFieldBase y)
        {
            var xPosition = x.PositionInTitle;
            var yPosition = y.PositionInTitle;

            if (!xPosition.HasValue && !yPosition.HasValue)
            {
                return 0;
            }
            else if(xPosition.HasValue && !yPosition.HasValue)
            {
                return 1;
            }
            else if(!xPosition.HasValue && yPosition.HasValue)
            {
                return -1;
            }
            else
            {
                return xPosition.Value.CompareTo(yPosition.Value);
            }
        }

        /// <summary>
        /// Updates the title in place through the ref parameter. The first non-empty value becomes
        /// the whole title, and each later one is appended after " - ".
        /// </summary>
        private void AddFieldToTitle(
            string value,
            ref string title)
        {
            if ((value != null) && (value.Length > 0))
            {
                if (title.Length > 0)
                {
                    title = title + string.Format(" - {0}", value);
                }
                else
                {
                    title = value;
                }
            }
        }

        /// <summary>
        /// Copies the known profiling_ keys into typed properties and leaves any absent key at its
        /// default. The document type entry holds a GUID string, whose name is resolved through
        /// ProfilingCommon. An empty string is skipped, while a malformed one makes the Guid
        /// constructor throw FormatException.
        /// </summary>
        private ProfilingValues GetProfilingValues(Dictionary<string, string> profilingData,
                                                   ProfilingInfo3 profilingInfo)
        {
            ProfilingValues values = new ProfilingValues();
            if (profilingData.ContainsKey("profiling_datetime"))
            {
                values.Date = ProfilingCommon.ParseDateTimeString(profilingData["profiling_datetime"]);
            }

            if (profilingData.ContainsKey("profiling_documenttype"))
            {
                if (!String.IsNullOrEmpty(profilingData["profiling_documenttype"]))
                {
                    values.DocumentTypeName = ProfilingCommon.GetDocumentTypeName(new Guid(profilingData["profiling_documenttype"]), profilingInfo);
                }
            }

            if (profilingData.ContainsKey("profiling_childname"))
            {
                values.ChildName = profilingData["profiling_childname"];
            }

            if (profilingData.ContainsKey("profiling_location"))
            {
                values.Location = profilingData["profiling_location"];
            }

            if (profilingData.ContainsKey("profiling_notes"))
            {
                values.Notes = profilingData["profiling_notes"];
            }

            if (profilingData.ContainsKey("profiling_parentname"))
            {
                values.ParentName = profilingData["profiling_parentname"];
            }

            // The whole dictionary, built-in keys included, becomes the source for custom
            // attributes. Only the reference is stored, so later changes to the caller's
            // dictionary show through it.
            values.CustomProfilingAttributes = profilingData;

            return values;
        }
    }
}

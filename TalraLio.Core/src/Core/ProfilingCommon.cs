/*
 * Holds the profiling values of a work item and provides helpers that turn dates into strings and
 * back, either in the en-GB culture or in a culture the caller passes in, and that look up a
 * document type's display name. The formatting helpers briefly change the current thread's culture
 * and then restore it, because the short-date and long-time methods read that culture. The parsing
 * helpers pass the culture straight to DateTime.TryParse and leave the thread untouched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using TalraLio.Core.Profiling;

namespace TalraLio.Core
{
    public class ProfilingValues
    {
        public Guid? DocumentTypeId { get; set; }
        public string DocumentTypeName { get; set; }
        public string ParentName { get; set; }
        public string ChildName { get; set; }
        public string Location { get; set; }
        public DateTime? Date { get; set; }
        public string Notes { get; set; }
        public bool FileRequired { get; set; }
        public Dictionary<string, string> CustomProfilingAttributes { get; set; }
    }

    public static class ProfilingCommon
    {
        public static DateTime? ParseDateTimeString(string dateTimeString)
        {
            // Stays null when the text is null or cannot be parsed, so callers get null instead of
            // an exception.
            DateTime? dateTime = null;
            DateTime resultDateTime;
            // The en-GB culture reads the day first, so "03/04/2020" becomes 3 April 2020.
            if (DateTime.TryParse(dateTimeString, new CultureInfo("en-GB"), DateTimeStyles.None, out resultDateTime))
            {
                dateTime = resultDateTime;
 	        }

            return dateTime;
        }

        public static string GetDateStringInUKLocale(DateTime? dateTime)
        {
            // The caller's culture is saved here and put back after formatting, so the change
            // affects only this call.
            CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            string dateTimeString = dateTime.HasValue ? dateTime.Value.ToShortDateString() : string.Empty;
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;

            return dateTimeString;
        }

        public static string GetTimeStringInUKLocale(DateTime? dateTime)
        {
            CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            // Under en-GB the long time pattern is 24-hour with seconds, so 2:05:09 PM gives
            // "14:05:09".
            string dateTimeString = dateTime.HasValue ? dateTime.Value.ToLongTimeString() : string.Empty;
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
            
            return dateTimeString;
        }

        public static string GetDocumentTypeName(Guid? documentTypeId, ProfilingInfo profilingInfo)
        {
            string documentTypeName = string.Empty;
            // Gives an empty string when there is no id, no profiling info, or no matching
            // document type.
            if (documentTypeId.HasValue && profilingInfo != null)
            {
                // List.Find returns the first document type whose guid matches the id.
                ProfilingDocumentType documentType = profilingInfo.DocumentTypeField.DocumentTypes.Find(x => x.documentTypeGuid == documentTypeId);
                if (documentType != null)
                {
                    documentTypeName = documentType.displayName;
                }
            }

            return documentTypeName;
        }


        public static string GetDateStringInCulture(DateTime? dateTime, CultureInfo culture)
        {
            CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            // A null date gives an empty string.
            string dateTimeString = (dateTime.HasValue ? dateTime.Value.ToShortDateString() : null) ?? string.Empty;
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;

            return dateTimeString;
        }

        public static DateTime? ParseDateTimeString(string dateTimeString, CultureInfo culture)
        {
            DateTime? dateTime = null;
            DateTime resultDateTime;
            if (DateTime.TryParse(dateTimeString, culture, DateTimeStyles.None, out resultDateTime))
            {
                dateTime = resultDateTime;
            }

            return dateTime;
        }
    }
}

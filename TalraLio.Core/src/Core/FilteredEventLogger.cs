/*
 * Logs each exception type at most once per host name, keeping a per-host list of the full type
 * names already logged until ClearErrorForHost empties that host's list.
 */
using System;
using System.Collections.Generic;
using TalraLio.NetCommon;

namespace TalraLio.Core
{
    public class FilteredEventLogger
    {
        private Dictionary<string, List<string>> _errorsRaised;

        public FilteredEventLogger()
            : base()
        {
            _errorsRaised = new Dictionary<string, List<string>>();
        }

        public void ClearErrorForHost(string hostname)
        {
            if (_errorsRaised.ContainsKey(hostname))
            {
                _errorsRaised[hostname].Clear();
            }
        }

        public void LogErrorForHost(string hostname, Exception e)
        {
            if (!_errorsRaised.ContainsKey(hostname))
            {
                _errorsRaised.Add(hostname, new List<string>());
            }
            // A later exception of the same type for the same host is dropped, even when its
            // message differs; LogException is only reached for a type not yet in the list.
            if (!_errorsRaised[hostname].Contains(e.GetType().FullName))
            {
                _errorsRaised[hostname].Add(e.GetType().FullName);
                LogException(e);
            }
        }

        protected virtual void LogException(Exception e)
        {
            CalriNor.Exception(e);
        }
    }
}

/*
 * Holds a named action together with string parameters whose names are matched without regard to
 * case, and gives it value equality so two actions built separately can compare equal.
 */
using System;
using System.Collections.Generic;

namespace TalraLio.Core.SystemAdmin
{
    public class TemplateAction
    {
        private string _actionName;
        private Dictionary<string, string> _actionParameters;

        public TemplateAction(string actionName)
        {
            _actionName = actionName;
            // OrdinalIgnoreCase makes Timeout and TIMEOUT the same key, so adding both through
            // AddParameter throws on the second add, and lookups in Equals ignore case as well.
            _actionParameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }
        public string ActionName
        {
            get { return _actionName; }
        }
        /// <summary>
        /// Exposes the live dictionary, so callers can change parameters directly without
        /// AddParameter or RemoveParameter.
        /// </summary>
        public Dictionary<string, string> ActionParameters
        {
            get { return _actionParameters; }
        }
        public void AddParameter(string paramName, string paramValue)
        {
            _actionParameters.Add(paramName, paramValue);
        }
        public void RemoveParameter(string parameterName)
        {
            // Removing a name that is not present does nothing.
            if (_actionParameters.ContainsKey(parameterName))
            {
                _actionParameters.Remove(parameterName);
            }
        }
        /// <summary>
        /// Hashes the name alone, which Equals compares exactly.
        /// </summary>
        public override int GetHashCode()
        {
            // A null name hashes to 0, and two actions with null names pass the name check in
            // Equals because == on two null strings is true.
            return _actionName == null ? 0 : _actionName.GetHashCode();
        }
        /// <summary>
        /// Equal when names match exactly and both hold the same parameters, with the same values
        /// ignoring case.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool changesEqual = false;
            // A null argument, or one that is not a TemplateAction, leaves the result false.
            if (obj is TemplateAction)
            {
                TemplateAction action = (TemplateAction)obj;
                // Equal counts plus finding every key of this side in the other, whose keys also
                // ignore case, means both sides hold the same set of names.
                if (_actionName == action.ActionName && _actionParameters.Count == action.ActionParameters.Count)
                {
                    if (_actionParameters.Count == 0)
                    {
                        changesEqual = true;
                    }
                    else
                    {
                        changesEqual = true;
                        foreach (string key in _actionParameters.Keys)
                        {
                            if (!action.ActionParameters.ContainsKey(key))
                            {
                                changesEqual = false;
                                break;
                            }
                            // Example: {mode: "Fast"} and {MODE: "fast"} compare equal. A null
                            // value on either side makes ToLower throw.
                            if (_actionParameters[key].ToLower() != action.ActionParameters[key].ToLower())
                            {
                                changesEqual = false;
                                break;
                            }
                        }
                    }
                }
            }
            return changesEqual;
        }
    }
}

using System;
using System.Collections.Generic;

namespace TalraLio.Core.SystemAdmin
{
    /// <summary>
    /// A named action with parameters whose names are compared case-insensitively.
    /// </summary>
    public class TemplateAction
    {
        private string _actionName;
        private Dictionary<string, string> _actionParameters;

        public TemplateAction(string actionName)
        {
            _actionName = actionName;
            _actionParameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }
        public string ActionName
        {
            get { return _actionName; }
        }
        public Dictionary<string, string> ActionParameters
        {
            get { return _actionParameters; }
        }
        public void AddParameter(string paramName, string paramValue)
        {
            // Dictionary.Add throws ArgumentException on a name already present, including one
            // differing only in case.
            _actionParameters.Add(paramName, paramValue);
        }
        public void RemoveParameter(string parameterName)
        {
            if (_actionParameters.ContainsKey(parameterName))
            {
                _actionParameters.Remove(parameterName);
            }
        }
        /// <summary>
        /// Base hash is per instance, so two actions that Equals calls equal can hash differently;
        /// hashed collections will not treat them as the same key.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Equal when names match exactly and every parameter here exists in obj with the same
        /// value ignoring case. The check is one-sided: extra parameters in obj are not compared,
        /// so a.Equals(b) need not equal b.Equals(a).
        /// </summary>
        public override bool Equals(object obj)
        {
            bool changesEqual = false;
            if (obj is TemplateAction)
            {
                TemplateAction action = (TemplateAction)obj;
                if (_actionName == action.ActionName)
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
                            // A null parameter value throws NullReferenceException here.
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

/*
 * Adds a Windows account SID to the allowAccounts list that the net.tcp port sharing service reads
 * from its XML config file, and checks whether a SID is already listed. The update path stores the
 * SID and path in static fields, backs the file up, loads it, finds or creates
 * configuration/system.serviceModel.activation/net.tcp/allowAccounts, appends an add element when
 * the SID is absent and saves over the original. The verify path walks the same node chain on an
 * in-memory copy and never saves. A failure in either path is logged through CalriNor and rethrown
 * wrapped with the file path.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using TalraLio.NetCommon;

namespace TalraLio.WcfServices.Common {
    /// <summary>
    /// A class to modify the configuration in SMSvcHost.exe.config to share net.tcp ports
    /// MSDN: http://msdn.microsoft.com/en-us/library/ee677192.aspx#sharing_net_tcp_port
    /// </summary>
    internal static class PortSharingConfigEditor {

        /// <summary>
        /// Shared between the public overload and the private update steps; the public overload
        /// must assign both before the private update runs, and each call overwrites them.
        /// </summary>
        private static string _sid;
        private static string _configFilePath;

        public static void UpdatePortSharingServiceConfig(string sid, string configFilePath) {
            _sid = sid;
            _configFilePath = configFilePath;
            UpdatePortSharingServiceConfig();
        }

        public static bool VerifyUserIsInPortSharingServiceConfig(string sid, string configFilePath) {
            try {
                var xmlDocument = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // refers to.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(configFilePath);
                // GetAllowedAccountsNode may create missing sections in this unsaved copy, holding
                // only the built-in SIDs. For example, checking "S-1-5-18" against a file with no
                // net.tcp section returns true, while checking any SID outside that built-in list
                // returns false. A child matches when any of its attributes equals the SID, not
                // only securityIdentifier.
                return GetAllowedAccountsNode(xmlDocument).OfType<XmlElement>().Any(child => child.Attributes.OfType<XmlAttribute>().Any(attribute => attribute.Value == sid));
            }
            catch (Exception ex) {
                CalriNor.Exception(ex);
                throw new Exception("Unable to read from the config file: " + configFilePath, ex);
            }
        }

        private static void UpdatePortSharingServiceConfig() {
            try {
                // The backup is taken before loading, so a failed load or save still leaves a copy
                // of the prior file.
                BackupConfigFile();
                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(_configFilePath);
                var allowAccounts = GetAllowedAccountsNode(xmlDocument);
                AddUserToConfig(xmlDocument, allowAccounts);
                // The file is rewritten even when AddUserToConfig found the SID already present.
                xmlDocument.Save(_configFilePath);
            }
            catch (Exception ex) {
                CalriNor.Exception(ex);
                throw new Exception("Unable to update the port sharing config file: " + _configFilePath, ex);
            }
        }

        private static XmlNode GetAllowedAccountsNode(XmlDocument document) {

            // Each level is looked up among the direct element children of the previous one; a
            // file with no configuration root leaves this null, and the next lookup throws, which
            // the callers wrap.
            var configurationNode = GetChildNode(document, "configuration");
            var systemServiceModelActivation = GetChildNode(configurationNode, "system.serviceModel.activation");
            // A missing level is appended empty and then fetched again by name, so the node
            // returned is the one just created.
            if (systemServiceModelActivation == null) {
                AddSystemServiceModelActivation(document, configurationNode);
                systemServiceModelActivation = GetChildNode(configurationNode, "system.serviceModel.activation");
            }
            
            var netTcp = GetChildNode(systemServiceModelActivation, "net.tcp");
            if (netTcp == null) {
                AddNetTcp(document, systemServiceModelActivation);
                netTcp = GetChildNode(systemServiceModelActivation, "net.tcp");
            }
            
            var allowAccounts = GetChildNode(netTcp, "allowAccounts");
            if (allowAccounts == null) {
                // A newly created allowAccounts list starts with the built-in accounts, so a
                // target SID added later comes after them.
                AddAllowedAccounts(document, netTcp);
                allowAccounts = GetChildNode(netTcp, "allowAccounts");
            }
            return allowAccounts;
        }

        private static void AddUserToConfig(XmlDocument document, XmlNode allowAccounts) {
            // Prevents duplicates: the SID is appended only when no child element has an attribute
            // with exactly that value, compared case-sensitively.
            if (!allowAccounts.OfType<XmlElement>().Any(child => child.Attributes.OfType<XmlAttribute>().Any(attribute => attribute.Value == _sid))) {
                AddAccount(document, allowAccounts, _sid);
            }
        }

        private static void BackupConfigFile() {
            // The backup name is the full path with "backup_" and the current tick count appended,
            // so C:\x\SMSvcHost.exe.config becomes C:\x\SMSvcHost.exe.configbackup_ followed by
            // the ticks; File.Copy does not overwrite, so a name clash throws and aborts the
            // update.
            File.Copy(_configFilePath, _configFilePath + "backup_" + DateTime.Now.Ticks.ToString());
        }

        private static XmlNode GetChildNode(XmlNode parent, string nodeName) {
            // Compares Name, which includes any prefix, and returns the first matching element or
            // null; text and comment nodes are skipped by OfType.
            return parent.OfType<XmlElement>().FirstOrDefault(child => child.Name == nodeName);
        }

        private static void AddSystemServiceModelActivation(XmlDocument document, XmlNode node) {
            AppendElement(document, node, "system.serviceModel.activation");
        }

        private static void AddNetTcp(XmlDocument document, XmlNode node) {
            // Only a newly created net.tcp element gets these fixed listener settings; an existing
            // one is left as found.
            var netTcpList = AppendElement(document, node, "net.tcp");
            AppendAttribute(document, netTcpList, "listenBacklog", "10");
            AppendAttribute(document, netTcpList, "maxPendingConnections", "100");
            AppendAttribute(document, netTcpList, "maxPendingAccepts", "2");
            AppendAttribute(document, netTcpList, "receiveTimeout", "00:00:10");
            AppendAttribute(document, netTcpList, "teredoEnabled", "false");
        }

        private static void AddAllowedAccounts(XmlDocument document, XmlNode node) {
            var allowAccounts = AppendElement(document, node, "allowAccounts");

            // Add all the built in accounts who are allowed to communicate trough the net TCP service model
            AddAccount(document, allowAccounts, "S-1-5-18"); // Local System (System Management Access)
            AddAccount(document, allowAccounts, "S-1-5-19"); // Local Service (Management service)
            AddAccount(document, allowAccounts, "S-1-5-20"); // Network Service (Windows Remote Management)
            AddAccount(document, allowAccounts, "S-1-5-32-544"); // Builtin Administrators
            AddAccount(document, allowAccounts, "S-1-5-32-568"); // IIS_IUSRS group

        }

        private static void AddAccount(XmlDocument document, XmlNode allowedAccounts, string sid) {
            // Each account becomes an add element whose securityIdentifier attribute holds the
            // SID.
            var add = AppendElement(document, allowedAccounts, "add");
            AppendAttribute(document, add, "securityIdentifier", sid);
        }


        private static XmlElement AppendElement(XmlDocument document, XmlNode parent, string name) {
            // Elements are created without a namespace and appended as the last child.
            var element = document.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        private static void AppendAttribute(XmlDocument document, XmlNode element, string name, string value) {
            var attribute = document.CreateAttribute(name);
            attribute.Value = value;
            element.Attributes.Append(attribute);
        }

    }
}

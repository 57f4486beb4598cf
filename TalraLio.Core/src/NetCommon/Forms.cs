using System;
using System.Collections.Generic;

namespace TalraLio.NetCommon
{
    public static class Forms
    {
        /// <summary>
        /// The value used to separate combined items in V3.3 check boxes and fixed lists.
        /// </summary>
        public static string ValueDelimiter = "%|%";

        /// <summary>
        /// The control version number for each control type when last changed.
        /// </summary>
        public static Dictionary<int,short> ControlVersion = new Dictionary<int, short>
        {
            { (int)ControlType.ComboBox, 1 },
            { (int)ControlType.TextBox, 1 },
            { (int)ControlType.CheckBox, 1 },
            { (int)ControlType.RadioButton, 1 },
            { (int)ControlType.NumericTextBox, 1 },
            { (int)ControlType.DateTimePicker, 1 },
            { (int)ControlType.LargeTextBox, 1 },
            { (int)ControlType.ClientSearch, 1 },
            { (int)ControlType.MatterSearch, 1 },
            { (int)ControlType.FreeTextComboBox, 1 },
            { (int)ControlType.DateOnlySelector, 1 },
            { (int)ControlType.TimeOnlySelector, 1 },
            { (int)ControlType.ReadonlyField, 1 },
            { (int)ControlType.PrioritiesField, 1 },
            { (int)ControlType.InstructionsField, 1 },
            { (int)ControlType.SectionField, 1 },
            { (int)ControlType.EffortField, 1 },
            { (int)ControlType.RequestedDeadlineField, 1 },
            { (int)ControlType.DeadlineFields, 1 },
            { (int)ControlType.MultiCheckBox, 1 },
            { (int)ControlType.ExternalIdField, 1 },
            { (int)ControlType.AttachmentPageCountField, 1 },
            { (int)ControlType.SectionHeader, 1 },
            { (int)ControlType.Page, 1 },
            { (int)ControlType.Section, 1 },
            { (int)ControlType.ControlContainer, 1}
        };

        /// <summary>
        /// Property names used as keys in form control data; changing them orphans saved values.
        /// </summary>
        public static string InstructionTextProperty = "InstructionTextProperty";
        public static string OtherOptionProperty = "OtherOptionProperty";

        /// <summary>
        /// Kept as a string, not a Guid, so it can be compared directly with stored text values.
        /// </summary>
        public static string OtherOptionIdentifier = "6883e9aa-b40b-4727-b7e7-4d5acaf2f73e";

        #region Profiling
        public static class Profiling
        {
            /// <summary>
            /// Author Profile Control Profiling Id.
            /// </summary>
            public static Guid Id = new Guid("{BF9328EB-6FFD-43E5-8EE6-F1EADA982A79}");

            /// <summary>
            /// Form Instance Control Profiling Id.
            /// </summary>
            public static Guid InstanceId = new Guid("{5aee09a4-fa20-494b-972b-b33777f5e8a5}");

            /// <summary>
            /// Page Control Profiling Id.
            /// </summary>
            public static Guid PageId = new Guid("{b7d55b9b-7837-49b8-8131-7da050f37670}");

            /// <summary>
            /// Section Control Profiling Id.
            /// </summary>
            public static Guid SectionId = new Guid("{a91b938b-85fd-41ac-b291-2d9efc7da055}");

            /// <summary>
            /// Control Container Control Profiling Id.
            /// </summary>
            public static Guid ControlContainerId = new Guid("{44A65B45-3CFD-46E1-9BCC-53DF5F491D21}");

            #region Controls
            /// <summary>
            /// These alias the Sources free-text ids. Static fields start up in the order they are
            /// written, across classes as the runtime needs them, so reading Sources here gives its
            /// set values.
            /// </summary>
            public class Controls
            {
                public Controls()
                {
                }

                /// <summary>
                /// // 99DB728E-C468-426D-AF85-F2503B113B67 (FreeTextParentId)
                /// </summary>
                public static Guid ParentId = Sources.FreeTextParentId;

                /// <summary>
                /// D915BA39-6336-4CAC-9588-F56DC06B0C2D (FreeTextChildId)
                /// </summary>
                public static Guid ChildId = Sources.FreeTextChildId;
            }
            #endregion

            #region Sources
            /// <summary>
            /// Profiling data source identifiers; parent and child ids pair up as free-text or
            /// searchable.
            /// </summary>
            public static class Sources
            {
                /// <summary>
                /// <tr>
                /// <td>Work Types</td>
                /// <td>B488652F-CC2A-4994-904E-CB67C6BB07A2</td>
                /// <td>WorkTypeId</td>
                /// </tr>
                /// </summary>
                public static Guid WorkTypeId = new Guid("{B488652F-CC2A-4994-904E-CB67C6BB07A2}");

                /// <summary>
                /// <tr>
                /// <td>Locations</td>
                /// <td>19DE09F7-A142-41BD-A2D5-E80C49EFDAB3</td>
                /// <td>LocationId</td>
                /// </tr>
                /// </summary>
                public static Guid LocationId = new Guid("{19DE09F7-A142-41BD-A2D5-E80C49EFDAB3}");

                /// <summary>
                /// <tr>
                /// <td>FreeTextParentId</td>
                /// <td>99DB728E-C468-426D-AF85-F2503B113B67</td>
                /// <td>FreeText Parent Profiling Id</td>
                /// </tr>
                /// </summary>
                public static Guid FreeTextParentId = new Guid("{99DB728E-C468-426D-AF85-F2503B113B67}");

                /// <summary>
                /// <tr>
                /// <td>SearchableParentId</td>
                /// <td>AD251AA2-6E25-4B12-9DCF-A34D1D5E96EC</td>
                /// <td>Searchable Parent Profiling Id</td>
                /// </tr>
                /// </summary>
                public static Guid SearchableParentId = new Guid("{AD251AA2-6E25-4B12-9DCF-A34D1D5E96EC}");

                /// <summary>
                /// <tr>
                /// <td>FreeTextChildId</td>
                /// <td>D915BA39-6336-4CAC-9588-F56DC06B0C2D</td>
                /// <td>FreeText Child Profiling Id</td>
                /// </tr>
                /// </summary>
                public static Guid FreeTextChildId = new Guid("{D915BA39-6336-4CAC-9588-F56DC06B0C2D}");

                /// <summary>
                /// <tr>
                /// <td>SearchableChildId</td>
                /// <td>2F164346-6EA4-4DBF-9665-8C851CD7AC5E</td>
                /// <td>Searchable Child Profiling Id</td>
                /// </tr>
                /// </summary>
                public static Guid SearchableChildId = new Guid("{2F164346-6EA4-4DBF-9665-8C851CD7AC5E}");
            }
            #endregion
        }
        #endregion

        #region ControlContainerType
        public enum ControlContainerType
        {
            /// <summary>
            /// A .NET FlowLayoutPanel.
            /// </summary>
            FlowLayoutPanel = 0,

            /// <summary>
            /// A .NET TableLayoutPanel.
            /// </summary>
            TableLayoutPanel = 1
        }
        #endregion

        #region ControlType

        /// <summary>
        /// Values 0 to 21 can be defined by the client; 22 and up support sections only. Numbers
        /// are stored, so never renumber; new values must also be added to ControlVersion.
        /// </summary>
        public enum ControlType
        {
            // CONTROLS BelOW ARE CLIENT DEFINABLE CONTROLS
            ComboBox = 0,
            TextBox = 1,
            CheckBox = 2,
            RadioButton =3,
            NumericTextBox=4,
            DateTimePicker=5,
            LargeTextBox=6,
            ClientSearch=7,
            MatterSearch=8,
            FreeTextComboBox=9,
            DateOnlySelector=10,
            TimeOnlySelector=11,
            ReadonlyField=12,
            PrioritiesField=13,
            InstructionsField = 14,
            SectionField = 15,
            EffortField = 16,
            RequestedDeadlineField = 17,
            DeadlineFields = 18,
            MultiCheckBox=19,
            ExternalIdField=20,
            AttachmentPageCountField=21,
            // SPECIALIST CONTROL Begins with SectionHeader - These cannot be defined by the users - they are there to support sections
            SectionHeader = 22,
            Page = 23,
            Section = 24,
            ControlContainer = 25,
            // CONTROLS OF THE CLIENT'S TASK FORMS
            Search = 26,
            PartOfSpeech = 27,
            DateField = 28,
            Text = 29,
            IntegerField = 30,
            DecimalField = 31,
            Label = 32,
            ReferenceIdLabel = 33,
            DeadlineSectionHeader = 34
        }
        #endregion
    }
}

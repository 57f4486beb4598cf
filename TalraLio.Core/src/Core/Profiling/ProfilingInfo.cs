using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace TalraLio.Core.Profiling
{
    /// <summary>
    /// Encapsulates profiling information.
    /// 
    /// Serves as the base class for ProfilingInfo2 and ProfilingInfo3.
    /// </summary>
    [DataContract()]
    public class ProfilingInfo
    {
        /// <summary>
        /// 
        /// Constructor.
        /// 
        /// </summary>
        public ProfilingInfo()
        {
            // Every field starts populated so callers can use them without null checks.
            this.DocumentTypeField = new DocumentTypeField();
            this.ParentNameField = new ParentNameField();
            this.ChildNameField = new ChildNameField();            
            this.NotesField = new NotesField();            
            this.LocationField = new LocationField();            
        }

        // Profiling fields

        [DataMember()]
        public DocumentTypeField DocumentTypeField;

        [DataMember()]
        public ParentNameField ParentNameField;

        [DataMember()]
        public ChildNameField ChildNameField;

        [DataMember()]
        public NotesField NotesField;

        [DataMember()]
        public LocationField LocationField;
    }

    /// <summary>
    /// Encapsulates profiling information.  This is version 2.
    /// 
    /// Version 2 adds the DateField.
    /// </summary>
    [DataContract()]
    public class ProfilingInfo2 : ProfilingInfo
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ProfilingInfo2()
            : base()
        {
            this.DateField = new DateField();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="oldProfilingInfo"></param>
        public ProfilingInfo2(ProfilingInfo oldProfilingInfo)
            : this()
        {
            // The null check runs after this() has already built default fields.
            if (oldProfilingInfo == null)
            {
                throw new ArgumentNullException("oldProfilingInfo");
            }
            // The old instance's field objects are shared, not copied, so edits show through both.
            this.DocumentTypeField = oldProfilingInfo.DocumentTypeField;
            this.ParentNameField = oldProfilingInfo.ParentNameField;
            this.ChildNameField = oldProfilingInfo.ChildNameField;
            this.NotesField = oldProfilingInfo.NotesField;
            this.LocationField = oldProfilingInfo.LocationField;
        }
        [DataMember()]
        public DateField DateField;
    }

    /// <summary>
    /// Encapsulates profiling information.  This is version 3.  
    /// 
    /// Version 3 adds a set of custom fields.
    /// </summary>
    [DataContract()]
    public class ProfilingInfo3 : ProfilingInfo2
    {

        /// <summary>
        /// Default constructor. 
        /// </summary>
        public ProfilingInfo3()
        {
        }
        
        /// <summary>
        /// 
        /// Constructor.
        /// 
        /// </summary>
        /// <param name="oldProfilingInfo"></param>
        public ProfilingInfo3(ProfilingInfo2 oldProfilingInfo) : base(oldProfilingInfo)
        {
            // A null oldProfilingInfo fails in the base constructor before this line runs.
            this.DateField = oldProfilingInfo.DateField;
        }

        /// <summary>
        /// These initializers run in both constructors, so an upgraded ProfilingInfo2 gets the
        /// defaults.
        /// </summary>
        [DataMember()]
        public bool FilterChildMRUValuesBasedOnParent = true;

        [DataMember()]
        public bool UseSearchableParentChild = false;

        [DataMember()]
        public List<CustomField> CustomFields = new List<CustomField>();

        [DataMember()]
        public List<SessionDisplayFieldMapping> DisplayFieldMappings = new List<SessionDisplayFieldMapping>();
    }

    /// <summary>
    /// Encapsulates a user mapping for use with external search profile integrations.
    /// </summary>
    [DataContract()]
    public class UserMapping
    {
        [DataMember()]
        public string UserId;

        [DataMember()]
        public string TalraLioUserName;

        [DataMember()]
        public Guid TalraLioUserGuid;
    }
}

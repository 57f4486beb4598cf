/*
 * Describes an auxiliary file that belongs to a task, both as a data contract and as a mapping
 * from a database row. FromDataRow reads each field from a named BH_ column using direct casts, so
 * a missing column or a DBNull value throws instead of defaulting. OwnerName is not read from the
 * row and stays null.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace TalraLio.Core.DataContracts.FileTransfer
{
    [DataContract]
    public class AuxiliaryFileInfo2
    {
        [DataMember]
        public Guid FileGuid;

        [DataMember]
        public Int32 Type;

        [DataMember]
        public String FileLocation;

        [DataMember]
        public String FileName;

        [DataMember]
        public String FileDescription;

        [DataMember]
        public DateTime ModifiedDate;

        [DataMember]
        public Guid TaskGuid;

        [DataMember]
        public Guid OwnerGuid;

        [DataMember]
        public String OwnerName;

        [DataMember]
        public Guid LocationGuid;

        /// <summary>
        /// IsRequired = false lets incoming data leave out these two flags, and when they are
        /// absent they come out false.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool IsImported = false;

        [DataMember(IsRequired = false)]
        public bool Printed = false;


        public static AuxiliaryFileInfo2 FromDataRow(DataRow row)
        {
            AuxiliaryFileInfo2 info = new AuxiliaryFileInfo2();
            info.FileGuid = (Guid)row["BH_FileGuid"];
            info.FileDescription = (String)row["BH_FileDescription"];
            info.FileLocation = (String)row["BH_FileLocation"];
            info.FileName = (String)row["BH_FileName"];
            info.ModifiedDate = (DateTime)row["BH_ModifiedDate"];
            info.TaskGuid = (Guid)row["BH_TaskGuid"];
            info.OwnerGuid = (Guid)row["BH_Owner"];
            info.LocationGuid = (Guid)row["BH_Location"];
            // Unboxing demands the exact stored type, so the column must hold an Int16, which is
            // then widened into the Int32 Type field.
            info.Type = (Int16)row["BH_FileType"];
            info.IsImported = (bool)row["BH_Imported"];
            info.Printed = (bool)row["BH_Printed"];
            return info;
        }
    }
}

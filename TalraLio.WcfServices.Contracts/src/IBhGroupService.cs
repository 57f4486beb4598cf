using System;
using System.Collections.Generic;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Service Contract for the Group service
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IBhGroupService
    {
        /// <summary>
        /// Adds a child group to a parent group
        /// </summary>
        /// <param name="childGroupName">Child group name</param>
        /// <param name="parentGroupName">Parent group name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void AddToParentGroup(
            string childGroupName,
            string parentGroupName,
            int locale
            );

        /// <summary>
        /// Adds a child group to a parent group
        /// </summary>
        /// <param name="childGroupGuid">Child group Guid</param>
        /// <param name="parentGroupGuid">Parent group Guid</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void AddToParentGroupByGuid(
            Guid childGroupGuid,
            Guid parentGroupGuid
            );

        /// <summary>
        /// Removes a child group from a parent group
        /// </summary>
        /// <param name="childGroupName">Child group name</param>
        /// <param name="parentGroupName">Parent group name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void RemoveFromParentGroup(
            string childGroupName,
            string parentGroupName,
            int locale);

        /// <summary>
        /// Verifies whether the specified child group is a member of the specified parent group
        /// </summary>
        /// <param name="childGroupGuid">Child group guid</param>
        /// <param name="parentGroupGuid">Parent group guid</param>
        /// <returns>Whether the child group is a member of the parent group</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        bool VerifyGroupMembership(
            string childGroupGuid,
            string parentGroupGuid
            );

        /// <summary>
        /// Gets all groups from the database that match the criteria provided
        /// </summary>
        /// <param name="matchingName">Match the name of the group</param>
        /// <param name="matchingDescription">Match the description of the group</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <param name="groupTypeFilter">Filter by group type using combination of flags. 0 = no filter. See IBhGroupService2.GetGroups</param>
        /// <param name="groupGuidFilter">Group guid to filter by</param>
        /// <returns>List of matching groups</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        List<GroupData> GetGroups(
            string matchingName,
            string matchingDescription,
            int locale,
            int groupTypeFilter,
            string groupGuidFilter
            );

        /// <summary>
        /// Gets all the groups that the current user can move from the database that match the criteria provided
        /// </summary>
        /// <param name="matchingName">Match the name of the group</param>
        /// <param name="matchingDescription">Match the description of the group</param>
        /// <param name="departmentName">Department name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>List of matching groups</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<GroupData> GetGroupsForMove(
            string matchingName,
            string matchingDescription,
            string departmentName,
            int locale
            );

        /// <summary>
        /// Gets all the groups and users from the database that match the criteria provided, filtered to return
        /// only those groups and users who are members of the specified group
        /// </summary>
        /// <param name="matchingName">Match the name of the group</param>
        /// <param name="matchingDescription">Match the description of the group</param>
        /// <param name="locale">Locale to use when obtaining string values</param>
        /// <param name="filterGroupGuid">Group guid to use as a filter</param>
        /// <returns>List of matching groups and users</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<GroupData> GetGroupsAndUsers(
            string matchingName,
            string matchingDescription,
            int locale,
            string filterGroupGuid
            );

        /// <summary>
        /// Gets the information for a specified group
        /// </summary>
        /// <param name="groupName">Group name</param>
        /// <param name="inheritedPermissions">Whether to get permissions inherited from parent group(s)</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>Group information object</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        GroupData GetGroupInformation(
            string groupName,
            bool inheritedPermissions,
            int locale);

        /// <summary>
        /// Gets the information for the specified groups
        /// </summary>
        /// <param name="groupNames">Group names</param>
        /// <param name="inheritedPermissions">Whether to get permissions inherited from parent group(s)</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>List of group information objects</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        List<GroupData> GetMultiGroupInformation(
            List<string> groupNames,
            bool inheritedPermissions,
            int locale);

        /// <summary>
        /// Adds a permission to a group for a specified department, user or group
        /// </summary>
        /// <param name="groupName">Group name</param>
        /// <param name="folderName">Folder name</param>
        /// <param name="folderIsUser">Is the folder a user (or a department)</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void AddPermission(
            string groupName,
            string folderName,
            bool folderIsUser,
            int locale);

        /// <summary>
        /// Removes a permission from a group for a specified department, user or group
        /// </summary>
        /// <param name="groupName">Group name</param>
        /// <param name="folderName">Folder name</param>
        /// <param name="folderIsUser">Is the folder a user (or a department)</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void RemovePermission(
            string groupName,
            string folderName,
            bool folderIsUser,
            int locale);

        /// <summary>
        /// Add a view to a group enabling the group members to see a department, user or group
        /// </summary>
        /// <param name="viewedFolderName">Viewed folder name</param>
        /// <param name="viewedFolderIsUser">Is viewed folder a user?</param>
        /// <param name="viewingFolderName">Viewing folder name</param>
        /// <param name="viewingFolderIsUser">Is viewing folder a user?</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void AddView(
            string viewedFolderName,
            bool viewedFolderIsUser,
            string viewingFolderName,
            bool viewingFolderIsUser,
            int locale);

        /// <summary>
        /// Removes a view from a group so that the members of the group cannot see a department, user or group folder
        /// </summary>
        /// <param name="viewedFolderName">Viewed folder name</param>
        /// <param name="viewedFolderIsUser">Is viewed folder a user?</param>
        /// <param name="viewingFolderName">Viewing folder name</param>
        /// <param name="viewingFolderIsUser">Is viewing folder a user?</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void RemoveView(
            string viewedFolderName,
            bool viewedFolderIsUser,
            string viewingFolderName,
            bool viewingFolderIsUser,
            int locale);

        /// <summary>
        /// Adds a right to the specified group
        /// </summary>
        /// <param name="groupName">Group name</param>
        /// <param name="rightGuid">Right guid</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void AddRightToGroup(
            string groupName,
            string rightGuid,
            int locale);

        /// <summary>
        /// Removes a right from the specified group
        /// </summary>
        /// <param name="groupName">Group name that the right is to be removed from</param>
        /// <param name="rightGuid">Right guid</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void RemoveRightFromGroup(
            string groupName,
            string rightGuid,
            int locale);

        /// <summary>
        /// Creates a group
        /// </summary>
        /// <param name="name">Group name</param>
        /// <param name="description">Group description</param>
        /// <param name="departmentName">Parent department name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void CreateGroup(
            string name,
            string description,
            string departmentName,
            int locale);

        /// <summary>
        /// Deletes the specified group
        /// </summary>
        /// <param name="name">Group name</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void DeleteGroup(
            string name);

        /// <summary>
        /// Updates the details of the specified group
        /// </summary>
        /// <param name="guid">Group guid</param>
        /// <param name="name">New group name</param>
        /// <param name="description">New group description</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void UpdateGroup(
            string guid,
            string name,
            string description);

        /// <summary>
        /// Moves a group from one department to another
        /// </summary>
        /// <param name="groupName">Group name</param>
        /// <param name="oldDepartmentName">Department name</param>
        /// <param name="newDepartmentName">New department name</param>
        /// <param name="locale">Client locale to use when looking-up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void MoveGroup(
            string groupName,
            string oldDepartmentName,
            string newDepartmentName,
            int locale);

        /// <summary>
        /// Gets all the system groups for the specified department
        /// </summary>
        /// <param name="departmentName">Department name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>A list of system groups</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        List<GroupData> GetSystemGroupsForDepartment(
            string departmentName,
            int locale);

        /// <summary>
        /// Gets all the rights whose name matches the criteria provided, with display strings
        /// looked up for the client locale. This is the session-identity counterpart of
        /// GetRightsSecure, which takes the same matchingName and locale after an IdentityToken;
        /// keep the two signatures and fault contracts in step when changing either. The guids in
        /// the returned RightData are what AddRightToGroup and RemoveRightFromGroup expect as their
        /// rightGuid string, so a client normally calls this first to choose a right and then
        /// passes its guid on. Unlike GetGroups, there is no type or guid filter, so name matching
        /// is the only narrowing available. Faults arrive as FaultException, and a flowed
        /// transaction is allowed but not required.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        List<RightData> GetRights(
            string matchingName,
            int locale);

        /// <summary>
        /// Adds a child group to a parent group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="childGroupName">Child group name</param>
        /// <param name="parentGroupName">Parent group name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void AddToParentGroupSecure(
            IdentityToken identityToken,
            string childGroupName,
            string parentGroupName,
            int locale
            );

        /// <summary>
        /// Adds a child group to a parent group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="childGroupGuid">Child group Guid</param>
        /// <param name="parentGroupGuid">Parent group Guid</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void AddToParentGroupByGuidSecure(
            IdentityToken identityToken,
            Guid childGroupGuid,
            Guid parentGroupGuid);

        /// <summary>
        /// Removes a child group from a parent group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="childGroupName">Child group name</param>
        /// <param name="parentGroupName">Parent group name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void RemoveFromParentGroupSecure(
            IdentityToken identityToken,
            string childGroupName,
            string parentGroupName,
            int locale);

        /// <summary>
        /// Verifies whether the specified child group is a member of the specified parent group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="childGroupGuid">Child group guid</param>
        /// <param name="parentGroupGuid">Parent group guid</param>
        /// <returns>Whether the child group is a member of the parent group</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        bool VerifyGroupMembershipSecure(
            IdentityToken identityToken,
            string childGroupGuid,
            string parentGroupGuid);

        /// <summary>
        /// Gets all groups from the database that match the criteria provided
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="matchingName">Match the name of the group</param>
        /// <param name="matchingDescription">Match the description of the group</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <param name="groupTypeFilter">Filter by group type using combination of flags. 0 = no filter. (see IBhGroupService2)</param>
        /// <param name="groupGuidFilter">Group guid to filter by</param>
        /// <returns>List of matching groups</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        List<GroupData> GetGroupsSecure(
            IdentityToken identityToken,
            string matchingName,
            string matchingDescription,
            int locale,
            int groupTypeFilter,
            string groupGuidFilter
            );

        /// <summary>
        /// Gets all the groups that the current user can move from the database that match the criteria provided
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="matchingName">Match the name of the group</param>
        /// <param name="matchingDescription">Match the description of the group</param>
        /// <param name="departmentName">Department name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>List of matching groups</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        List<GroupData> GetGroupsForMoveSecure(
            IdentityToken identityToken,
            string matchingName,
            string matchingDescription,
            string departmentName,
            int locale
            );

        /// <summary>
        /// Gets all the groups and users from the database that match the criteria provided, filtered to return
        /// only those groups and users who are members of the specified group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="matchingName">Match the name of the group</param>
        /// <param name="matchingDescription">Match the description of the group</param>
        /// <param name="locale">Locale to use when obtaining string values</param>
        /// <param name="filterGroupGuid">Group guid to use as a filter</param>
        /// <returns>List of matching groups and users</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        List<GroupData> GetGroupsAndUsersSecure(
            IdentityToken identityToken,
            string matchingName,
            string matchingDescription,
            int locale,
            string filterGroupGuid
            );

        /// <summary>
        /// Gets the information for a specified group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="groupName">Group name</param>
        /// <param name="inheritedPermissions">Whether to get permissions inherited from parent group(s)</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>Group information object</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        GroupData GetGroupInformationSecure(
            IdentityToken identityToken,
            string groupName,
            bool inheritedPermissions,
            int locale);

        /// <summary>
        /// Gets the information for the specified groups
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="groupNames">Group names</param>
        /// <param name="inheritedPermissions">Whether to get permissions inherited from parent group(s)</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>List of group information objects</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        List<GroupData> GetMultiGroupInformationSecure(
            IdentityToken identityToken,
            List<string> groupNames,
            bool inheritedPermissions,
            int locale);

        /// <summary>
        /// Adds a permission to a group for a specified department, user or group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="groupName">Group name</param>
        /// <param name="folderName">Folder name</param>
        /// <param name="folderIsUser">Is the folder a user (or a department)</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void AddPermissionSecure(
            IdentityToken identityToken,
            string groupName,
            string folderName,
            bool folderIsUser,
            int locale);

        /// <summary>
        /// Removes a permission from a group for a specified department, user or group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="groupName">Group name</param>
        /// <param name="folderName">Folder name</param>
        /// <param name="folderIsUser">Is the folder a user (or a department)</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void RemovePermissionSecure(
            IdentityToken identityToken,
            string groupName,
            string folderName,
            bool folderIsUser,
            int locale);

        /// <summary>
        /// Add a view to a group enabling the group members to see a department, user or group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="viewedFolderName">Viewed folder name</param>
        /// <param name="viewedFolderIsUser">Is viewed folder a user?</param>
        /// <param name="viewingFolderName">Viewing folder name</param>
        /// <param name="viewingFolderIsUser">Is viewing folder a user?</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void AddViewSecure(
            IdentityToken identityToken,
            string viewedFolderName,
            bool viewedFolderIsUser,
            string viewingFolderName,
            bool viewingFolderIsUser,
            int locale
            );

        /// <summary>
        /// Removes a view from a group so that the members of the group cannot see a department, user or group folder
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="viewedFolderName">Viewed folder name</param>
        /// <param name="viewedFolderIsUser">Is viewed folder a user?</param>
        /// <param name="viewingFolderName">Viewing folder name</param>
        /// <param name="viewingFolderIsUser">Is viewing folder a user?</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void RemoveViewSecure(
            IdentityToken identityToken,
            string viewedFolderName,
            bool viewedFolderIsUser,
            string viewingFolderName,
            bool viewingFolderIsUser,
            int locale
            );

        /// <summary>
        /// Adds a right to the specified group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="groupName">Group name</param>
        /// <param name="rightGuid">Right guid</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void AddRightToGroupSecure(
            IdentityToken identityToken,
            string groupName,
            string rightGuid,
            int locale);

        /// <summary>
        /// Removes a right from the specified group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="groupName">Group name that the right is to be removed from</param>
        /// <param name="rightGuid">Right guid</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void RemoveRightFromGroupSecure(
            IdentityToken identityToken,
            string groupName,
            string rightGuid,
            int locale);

        /// <summary>
        /// Creates a group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="name">Group name</param>
        /// <param name="description">Group description</param>
        /// <param name="departmentName">Parent department name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void CreateGroupSecure(
            IdentityToken identityToken,
            string name,
            string description,
            string departmentName,
            int locale);

        /// <summary>
        /// Deletes the specified group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="name">Group name</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void DeleteGroupSecure(
            IdentityToken identityToken,
            string name);

        /// <summary>
        /// Updates the details of the specified group
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="guid">Group guid</param>
        /// <param name="name">New group name</param>
        /// <param name="description">New group description</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void UpdateGroupSecure(
            IdentityToken identityToken,
            string guid,
            string name,
            string description);

        /// <summary>
        /// Moves a group from one department to another
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="groupName">Group name</param>
        /// <param name="oldDepartmentName">Department name</param>
        /// <param name="newDepartmentName">New department name</param>
        /// <param name="locale">Client locale to use when looking-up strings</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        void MoveGroupSecure(
            IdentityToken identityToken,
            string groupName,
            string oldDepartmentName,
            string newDepartmentName,
            int locale);

        /// <summary>
        /// Gets all the system groups for the specified department
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="departmentName">Department name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>A list of system groups</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        List<GroupData> GetSystemGroupsForDepartmentSecure(
            IdentityToken identityToken,
            string departmentName,
            int locale);

        /// <summary>
        /// Gets all the rights that match the criteria provided
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="matchingName">Match the rights name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>A list of rights that match the filter criteria</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(FaultException))]
        List<RightData> GetRightsSecure(
            IdentityToken identityToken,
            string matchingName,
            int locale);
    }
}

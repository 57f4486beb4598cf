using TalraLio.Core;
using TalraLio.Core.Data;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Service Contract for the Department service
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IBhDepartmentService
    {
        /// <summary>
        /// Checks the database to determine whether the department name is unique
        /// </summary>
        /// <param name="departmentName">Department name</param>
        /// <returns>true or false</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        bool IsDepartmentNameUnique(
            string departmentName
            );

        /// <summary>
        /// Gets a department hierarchy starting from the root
        /// </summary>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>Department hierarchy as a list</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<DepartmentHierarchyData> GetDepartmentHierarchy(
            int locale
            );
        
        /// <summary>
        /// Gets the information for a specified department
        /// </summary>
        /// <param name="departmentName">Department name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>Department information object</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DepartmentData GetDepartmentInfo(
            string departmentName,
            int locale);

        /// <summary>
        /// Creates a department
        /// </summary>
        /// <param name="departmentName">Department name</param>
        /// <param name="departmentDescription">Department description</param>
        /// <param name="parentDepartmentName">Parent department name</param>
        /// <param name="newWorkflowName">New workflow name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void CreateDepartment(
            string departmentName,
            string departmentDescription,
            string parentDepartmentName,
            string newWorkflowName,
            int locale
            );

        /// <summary>
        /// Gets all of the department folders beneath the user's department
        /// </summary>
        /// <param name="matchingName">Matching name</param>
        /// <param name="matchingDescription">Matching description</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>List of department folders</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<FolderData> GetDepartmentFolders(
            string matchingName,
            string matchingDescription,
            int locale
            );

        /// <summary>
        /// Gets all of the department and user folders beneath the user's department
        /// </summary>
        /// <param name="matchingName">Matching name</param>
        /// <param name="matchingDescription">Matching description</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>List of department and user folders</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<FolderData> GetDepartmentAndUserFolders(
            string matchingName,
            string matchingDescription,
            int locale
            );

        /// <summary>
        /// Gets all of the department folders that the user has permission to delete
        /// </summary>
        /// <param name="matchingName">Matching name</param>
        /// <param name="matchingDescription">Matching description</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>List of department folders</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<DepartmentData> GetDepartmentsForDeletion(
            string matchingName,
            string matchingDescription,
            int locale
            );

        /// <summary>
        /// Deletes a specified department
        /// </summary>
        /// <param name="departmentName">Department name</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void DeleteDepartment(
            string departmentName);

        /// <summary>
        /// Edits the name and description of the specified department
        /// </summary>
        /// <param name="departmentGuid">Department guid</param>
        /// <param name="departmentName">Department name</param>
        /// <param name="departmentDescription">Department description</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void EditDepartmentDetails(
            string departmentGuid,
            string departmentName,
            string departmentDescription,
            int locale);

        /// <summary>
        /// Checks the database to determine whether the department name is unique
        /// </summary>
        /// <param name="token">Identity token</param>
        /// <param name="departmentName">Department name</param>
        /// <returns>true or false</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        bool IsDepartmentNameUniqueSecure(
            IdentityToken token,
            string departmentName
            );

        /// <summary>
        /// Gets a department hierarchy starting from the root
        /// </summary>
        /// <param name="token">Identity token</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>Department hierarchy as a list</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<DepartmentHierarchyData> GetDepartmentHierarchySecure(
            IdentityToken token,
            int locale);

        /// <summary>
        /// Gets the information for a specified department
        /// </summary>
        /// <param name="token">Identity token</param>
        /// <param name="departmentName">Department name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>Department information object</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DepartmentData GetDepartmentInfoSecure(
            IdentityToken token,
            string departmentName,
            int locale
            );

        /// <summary>
        /// Creates a department
        /// </summary>
        /// <param name="token">Identity token</param>
        /// <param name="departmentName">Department name</param>
        /// <param name="departmentDescription">Department description</param>
        /// <param name="parentDepartmentName">Parent department name</param>
        /// <param name="newWorkflowName">New workflow name</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void CreateDepartmentSecure(
            IdentityToken token,
            string departmentName,
            string departmentDescription,
            string parentDepartmentName,
            string newWorkflowName,
            int locale);

        /// <summary>
        /// Gets all of the department folders beneath the user's department
        /// </summary>
        /// <param name="token">Identity token</param>
        /// <param name="matchingName">Matching name</param>
        /// <param name="matchingDescription">Matching description</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>List of department folders</returns>
        [OperationContract]
        List<FolderData> GetDepartmentFoldersSecure(
            IdentityToken token,
            string matchingName,
            string matchingDescription,
            int locale
            );

        /// <summary>
        /// Gets all of the department and user folders beneath the user's department
        /// </summary>
        /// <param name="token">Identity token</param>
        /// <param name="matchingName">Matching name</param>
        /// <param name="matchingDescription">Matching description</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>List of department and user folders</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<FolderData> GetDepartmentAndUserFoldersSecure(
            IdentityToken token,
            string matchingName,
            string matchingDescription,
            int locale
            );

        /// <summary>
        /// Gets all of the department folders that the user has permission to delete
        /// </summary>
        /// <param name="token">Identity token</param>
        /// <param name="matchingName">Matching name</param>
        /// <param name="matchingDescription">Matching description</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>List of department folders</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<DepartmentData> GetDepartmentsForDeletionSecure(
            IdentityToken token,
            string matchingName,
            string matchingDescription,
            int locale
            );

        /// <summary>
        /// Deletes a specified department
        /// </summary>
        /// <param name="token">Identity token</param>
        /// <param name="departmentName">Department name</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void DeleteDepartmentSecure(
            IdentityToken token,
            string departmentName
            );

        /// <summary>
        /// Edits the name and description of the specified department
        /// </summary>
        /// <param name="token">Identity token</param>
        /// <param name="departmentGuid">Department guid</param>
        /// <param name="departmentName">Department name</param>
        /// <param name="departmentDescription">Department description</param>
        /// <param name="locale">Client locale to use when looking up strings</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void EditDepartmentDetailsSecure(
            IdentityToken token,
            string departmentGuid,
            string departmentName,
            string departmentDescription,
            int locale);

        /// <summary>
        /// Returns the root department
        /// </summary>
        /// <param name="locale">Client locale to use when looking up strings</param>
        /// <returns>The root department</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        DepartmentData GetRootDepartment(int locale);


        /// <summary>
        /// Creates a new company, not assigned to any department
        /// </summary>
        /// <param name="company">Company data</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(BhErrorCode))]
        void CreateCompany(Company company);

        /// <summary>
        /// Returns the company attached to the department with the given guid. Unlike the
        /// department operations above, which take the department name or a guid string, this one
        /// takes a typed Guid, so callers holding a string guid must parse it before calling.
        /// Faults are declared with BhErrorCode as the detail type, matching CreateCompany and
        /// UpdateCompany, so clients catching FaultException&lt;BhErrorCode&gt; for the company
        /// calls must not assume the FaultException detail used by the department calls. No locale
        /// is passed, so returned strings are not localised by the client's locale here. The
        /// contract requires a session and allows a flowed transaction, so a read made inside a
        /// caller's transaction sees that transaction's uncommitted company changes if the binding
        /// flows it. There is no Secure variant taking an IdentityToken, so this call always runs
        /// under the session's own identity.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(BhErrorCode))]
        Company GetCompanyFromDepartmentId(Guid departmentGuid);

        /// <summary>
        /// Updates data pertaining to specified company
        /// </summary>
        /// <param name="company">Company data, with updated fields</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(BhErrorCode))]
        void UpdateCompany(Company company);
    }
}

using System;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.API.Services.Interfaces
{
    /// <summary>
    /// The company's offices; handed in by the client application through the session.
    /// </summary>
    public interface ICompanyService
    {
        Office GetOfficeById(Guid officeId);
    }
}

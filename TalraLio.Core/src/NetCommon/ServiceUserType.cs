namespace TalraLio.NetCommon
{
    // NOTE: The xml project aims to represent these same values in xml...

    //
    // At the moment this has confusion with the userProfile type,
    // which is undefined and need a service name
    //
    // The external workflow is not a service account but should have similar 
    // functionality such as shared folders and importing tasks
    //

    public enum ServiceUserType
    {
        /// <summary>
        /// Starts at 1 and each later member takes the next value; add members only at the end,
        /// since inserting one renumbers those after it and breaks values kept elsewhere.
        /// </summary>
        SecurityBrokerService = 1,
        EmailExchangeService,
        TimeCaptureService,
        ServiceProviderService,
        ServiceProviderClient,
        ExternalWorkflowService,
        WorkflowEscalations,
        ScribeTech,
        SmartImport,
        TranscriptionServer,
        GatewayService,
        FileService
    }
}

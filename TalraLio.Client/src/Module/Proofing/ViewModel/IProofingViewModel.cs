namespace TalraLio.Client.Module.Proofing.ViewModel
{
    /// <summary>
    /// The proofing panel of the Recorder (the proofing module, handed in by the client
    /// application): the text recognised from the dictation, as the user corrected it.
    /// </summary>
    public interface IProofingViewModel
    {
        string ProofText { get; }
    }
}

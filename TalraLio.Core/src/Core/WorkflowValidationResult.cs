/*
 * Reasons a workflow fails validation, covering missing or duplicate steps and options,
 * reachability, destinations and invalid properties.
 */
namespace TalraLio.Core
{
	public enum WorkflowValidationResult
	{
		NoSteps,
		NoOptions,
		InvalidCompleteOption,
		InvalidTargetStep,
		NoFinalStep,
		NoInitialStep,
		MultipleInitialSteps,
		StepUnreachableFromStart,
		EndUnreachableFromStep,
		DuplicateOptionNames,
		InvalidStepDestination,
		SpecialStepHasMultipleOptions,
		InvalidOptionCombination,
		MinumumOptionInstancesNotExceeded,
		OptionTypeUnavailable,		
		PropertyInvalid
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using TalraLio.NetCommon;

namespace TalraLio.Core
{
    /// <summary>
    /// Validates workflows against the workflow rules.
    /// </summary>
    public class WorkflowValidator
    {
        //All options checked in DoesWorkflowStepReachWorkflowStep
        private List<WorkflowStepOption> _optionsChecked;

        /// <summary>
        /// Validates a workflow against the workflow rules.
        /// </summary>
        /// <param name="workflow"></param>
        /// <param name="availableStepTypes"></param>
        public virtual void ValidateWorkflow(WorkflowDataEx workflow, List<WorkflowStepType> availableStepTypes)
        {
            // Null workflow is a caller error, so it gets ArgumentException rather than a
            // validation result.
            if (workflow == null)
            {
                throw new ArgumentException("Unable to validate the workflow as there is no workflow information available.");
            }

            //Rule checking 
            //Check if there are any steps
            if (workflow.steps == null || workflow.steps.Count == 0)
            {
                throw new WorkflowValidationException(WorkflowValidationResult.NoSteps, "The workflow has no steps.");
            }

            //Check for Success and Failure steps
            CheckWorkflowForSuccessAndFailureSteps(workflow);

            //Check for step destinations
            foreach (WorkflowStep step in workflow.steps)
            {
                // A destination whose guid is Guid.Empty counts as missing, the same as a null
                // destination.
                if (step.Destination == null || step.Destination.guid == Guid.Empty)
                {
                    throw new WorkflowValidationException(WorkflowValidationResult.InvalidStepDestination,
                    string.Format("Invalid workflow: the step '{0}' has no destination.", step.Name));
                }

                //Check for Null properties
                if (step.StepProperties != null && step.StepProperties.Count > 0)
                {
                    // Only null values are rejected here; empty strings pass.
                    if (step.StepProperties.ContainsValue(null))
                    {
                        throw new WorkflowValidationException(WorkflowValidationResult.PropertyInvalid, string.Format("The step '{0}' contains invalid properties.", step.Name));
                    }
                }

                //Check for any options on this step
                if (step.Options == null || step.Options.Count == 0) //2.26 If there are no options on this step, it will just hang there forever, so error if this isn't the case
                {
                    throw new WorkflowValidationException(WorkflowValidationResult.NoOptions, string.Format("Step '{0}' has no options.", step.Name));
                }

                //Check for Fail/Success steps with general options
                if (NetCommon.PelriRo.WorkflowStepTypes.IsSuccessFailStepType(step.StepType))
                {
                    // When a success/fail step type has no Success or Failure option, it may have
                    // at most one General option.
                    if (!step.Options.Exists(x => x.OptionType == NetCommon.PelriRo.OptionTypes.Success || x.OptionType == NetCommon.PelriRo.OptionTypes.Failure))
                    {
                        //If there are no success/failure options on this step, then
                        //only a single general option is allowed
                        if (step.Options.FindAll(x => x.OptionType == NetCommon.PelriRo.OptionTypes.General).Count > 1)
                        {
                            throw new WorkflowValidationException(WorkflowValidationResult.SpecialStepHasMultipleOptions,
                                string.Format("Special steps such as '{0}' can only have one option of 'General' type.", step.Name));
                        }
                    }
                }

                //Check Min options
                WorkflowStepType type = availableStepTypes.Find(x => x.WorkflowStepTypeGuid == step.StepType);
                // Unknown step types skip the minimum-instance and option-type checks rather than
                // failing.
                if (type != null)
                {
                    foreach (var optionType in type.OptionTypes)
                    {
                        var optionsOfType = step.Options.FindAll(x => x.OptionType == optionType.OptionType);
                        if (optionsOfType.Count < optionType.MinimumInstances)
                        {
                            throw new WorkflowValidationException(WorkflowValidationResult.MinumumOptionInstancesNotExceeded,
                                string.Format("Workflow step '{0}' needs to be assigned at least {1} '{2}' option(s)", step.Name, optionType.MinimumInstances, optionType.Name));
                        }
                    }
                }

                foreach (WorkflowStepOption option in step.Options)
                {
                    // System state options are exempt from the complete, duplicate-name, target
                    // and option-type checks below.
                    if (!option.IsSystemState) //We don't check system states as they map directly to their step (label) guids
                    {
                        //Checks on guids if there is one - Complete options cannot have flow control
                        if (option.HasCompleteOptionGuid() && option.TargetStep.HasValue || !option.HasCompleteOptionGuid() && !option.TargetStep.HasValue)
                        {
                            throw new WorkflowValidationException(WorkflowValidationResult.InvalidCompleteOption, string.Format("The 'Complete' option on step '{0}' should end the workflow.", step.Name));
                        }

                        //Check for duplicate option names within same step
                        if (step.Options.FindAll(o => o.Name == option.Name).Count > 1)
                        {
                            throw new WorkflowValidationException(WorkflowValidationResult.DuplicateOptionNames, string.Format("The option name '{0}' is used more than once on step '{1}'.", option.Name, step.Name));
                        }

                        //Target step should metch an actual step
                        if (option.TargetStep.HasValue)
                        {
                            //Check that the target step is in the steps collection
                            if (!(workflow.steps.Exists(x => x.StepGuid == option.TargetStep)))
                            {
                                throw new WorkflowValidationException(WorkflowValidationResult.InvalidTargetStep, string.Format("The option '{0}' in step '{1}' targets a step that does not exist.", option.Name, step.Name));
                            }
                        }

                        //Check that the option type is available for the step type
                        if (type != null && type.OptionTypes != null)// if we haven't found the step type we can't validate it
                        {
                            if (!type.OptionTypes.Exists(x => x.OptionType == option.OptionType))
                            {
                                throw new WorkflowValidationException(WorkflowValidationResult.OptionTypeUnavailable,
                                    string.Format("The option type on option '{0}' cannot be found for the workflow step '{1}'.", option.Name, step.Name));
                            }
                        }

                    }
                }

            }

            //Check that the workflow has an initial step
            var initialSteps = workflow.steps.FindAll(x => x.IsInitialStep);

            // Exactly one initial step is required; its index zero is used for the path check
            // below.
            if (initialSteps.Count == 0)
            {
                throw new WorkflowValidationException(WorkflowValidationResult.NoInitialStep, "The workflow has no initial step.");
            }

            if (initialSteps.Count > 1)
            {
                throw new WorkflowValidationException(WorkflowValidationResult.MultipleInitialSteps, "The workflow has more than one initial step.");
            }

            // A final step is any step with at least one option carrying a complete guid.
            var finalSteps = workflow.steps.FindAll(step => step.Options.Exists(option => option.HasCompleteOptionGuid()));

            //Check that the end of the workflow is reachable from the beginning.
            if (finalSteps.Count < 1)
            {
                throw new WorkflowValidationException(WorkflowValidationResult.NoFinalStep, "There is no option to complete the workflow.");
            }

            // Path checks run last, after every step has passed the per-step rules above.
            ValidateWorkflowPath(workflow, initialSteps[0], finalSteps);
        }

        /// <summary>
        /// Ensures the workflow contained either both success/fail steps, or neither.
        /// </summary>
        /// <param name="workflow"></param>
        private void CheckWorkflowForSuccessAndFailureSteps(WorkflowDataEx workflow)
        {
            foreach (WorkflowStep step in workflow.steps)
            {
                bool success = false;
                bool failure = false;

                // This runs before the option-count check, so a step without options is left to
                // that check.
                success = step.Options?.Exists(x => x.OptionType == NetCommon.PelriRo.OptionTypes.Success) ?? false;
                failure = step.Options?.Exists(x => x.OptionType == NetCommon.PelriRo.OptionTypes.Failure) ?? false;

                //Check for cases where one or the other is present but not the other
                if (success ^ failure)
                {
                    throw new WorkflowValidationException(WorkflowValidationResult.InvalidOptionCombination, 
                        "Both Success and Failure steps must be defined (or neither).");
                }
            }
        }

        /// <summary>
        /// Validates that there is a connection from the initial step to all goals 
        /// </summary>
        /// <param name="workflow"></param>
        /// <param name="initialStep"></param>
        /// <param name="finalSteps"></param>
        private void ValidateWorkflowPath(WorkflowDataEx workflow, WorkflowStep initialStep, List<WorkflowStep> finalSteps)
        {
            if (initialStep == null)
            {
                throw new ArgumentException("initialStep is null");
            }

            if (finalSteps == null || finalSteps.Count == 0)
            {
                throw new ArgumentException("finalSteps is null or zero length");
            }

            //Check there's a path from initial step to all steps
            foreach (WorkflowStep step in workflow.steps)
            {
                if(!DoesWorkflowStepReachWorkflowStep(workflow, initialStep, step, true))
                {
                    throw new WorkflowValidationException(WorkflowValidationResult.StepUnreachableFromStart, string.Format("Step '{0}' is not reachable from the start of the workflow.", step.Name));
                }

                // 2.35 this now checks that ALL steps have some path to a final step rather all final steps to all steps                
                bool foundPath = false;

                // The loop keeps going after a path is found; each call resets the shared visited
                // list.
                foreach(WorkflowStep finalStep in finalSteps)
                {
                    if (DoesWorkflowStepReachWorkflowStep(workflow, step, finalStep, true))
                    {
                        foundPath = true;
                    }
                }
                if (!foundPath)
                {
                    throw new WorkflowValidationException(WorkflowValidationResult.EndUnreachableFromStep, string.Format("The end of the workflow is not reachable from step '{0}'.", step.Name));
                }
            }
        }

        /// <summary>
        /// Recursive function to check that the workflow contains a complete path
        /// between each data point.
        /// </summary>
        /// <param name="workflow"></param>
        /// <param name="fromStep"></param>
        /// <param name="toStep"></param>
        /// <param name="isInitialCall"></param>
        /// <returns></returns>
        private bool DoesWorkflowStepReachWorkflowStep(WorkflowDataEx workflow, WorkflowStep fromStep, WorkflowStep toStep, bool isInitialCall)
        {
            // A step always reaches itself, so the initial step and each final step pass
            // trivially.
            if (fromStep.StepGuid == toStep.StepGuid)
            {
                return true;
            }
            else
            {
                // Only the top-level call clears the visited list; recursive calls share it so
                // each option is followed at most once, which stops cycles from recursing forever.
                if(isInitialCall)
                {
                    _optionsChecked = new List<WorkflowStepOption>();
                }

                //to improve performance we need to check against what we have checked

                foreach (WorkflowStepOption option in fromStep.Options)
                {
                    // Options are compared with Contains, so two option objects that are equal
                    // under Equals are treated as one visit.
                    if (!_optionsChecked.Contains(option))
                    {
                        _optionsChecked.Add(option);

                        if (option.TargetStep == toStep.StepGuid)
                        {
                            return true;
                        }
                        else
                        {
                            // Options with no target, such as complete options, find no step here
                            // and are skipped.
                            WorkflowStep nextStep = workflow.steps.Find(x => x.StepGuid == option.TargetStep);

                            if (nextStep != null)
                            {
                                if (DoesWorkflowStepReachWorkflowStep(workflow, nextStep, toStep, false))
                                {
                                    return true;
                                }    
                            }                            
                        }
                    }
                }

                return false;
            }
        }
    }
}

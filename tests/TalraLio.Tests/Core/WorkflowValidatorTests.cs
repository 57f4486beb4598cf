/*
 * Tests WorkflowValidator against one valid two-step workflow and one change for each rule. Valid
 * builds initial step A, whose option "Next" leads to B, and step B, whose only option is the
 * Complete state. Types supplies one step type with one option type, General, and its minimum
 * instance count. Each theory case breaks one rule and expects a WorkflowValidationException whose
 * Result names that rule. So each change must break its rule without breaking another rule that is
 * checked first.
 */
using System;
using System.Collections.Generic;
using TalraLio.Core;
using TalraLio.Core.WCF.DataTypes.Workflow;
using TalraLio.NetCommon;
using Xunit;

namespace TalraLio.Tests.Core;

public class WorkflowValidatorTests
{
    /// <summary>
    /// One step type GUID shared by every step that Step makes, matching the step type that Types
    /// describes.
    /// </summary>
    private static readonly Guid StepType = Guid.NewGuid();

    /// <summary>
    /// Each step gets a fresh GUID and a destination folder with a non-empty GUID, which the
    /// destination rule needs.
    /// </summary>
    private static WorkflowStep Step(string name, params WorkflowStepOption[] options) => new WorkflowStep
    {
        StepGuid = Guid.NewGuid(), Name = name, StepType = StepType,
        Destination = new FolderDataEx { guid = Guid.NewGuid() }, Options = new List<WorkflowStepOption>(options)
    };

    /// <summary>
    /// TargetStep is the target's GUID, or null when no target is given. OptionType defaults to
    /// Guid.Empty.
    /// </summary>
    private static WorkflowStepOption Option(string name, WorkflowStep target, Guid type = default) =>
        new WorkflowStepOption { OptionGuid = Guid.NewGuid(), Name = name, TargetStep = target?.StepGuid, OptionType = type };

    /// <summary>
    /// A Complete option uses the Complete state's GUID as its OptionGuid and has no target step.
    /// </summary>
    private static WorkflowStepOption Complete() => new WorkflowStepOption { OptionGuid = PelriRo.DictationState.Complete, Name = "Done" };

    // A (initial) --Next--> B --Done--> complete
    private static WorkflowDataEx Valid()
    {
        var b = Step("B", Complete());
        var a = Step("A", Option("Next", b));
        a.IsInitialStep = true;
        return new WorkflowDataEx { steps = new List<WorkflowStep> { a, b } };
    }

    /// <summary>
    /// minimumGeneral sets the General option type's MinimumInstances. Types(2) is what breaks the
    /// minimum rule.
    /// </summary>
    private static List<WorkflowStepType> Types(int minimumGeneral = 1) => new List<WorkflowStepType>
    {
        new WorkflowStepType { WorkflowStepTypeGuid = StepType, OptionTypes = new List<WorkflowStepOptionType>
            { new WorkflowStepOptionType { OptionType = PelriRo.OptionTypes.General, Name = "General", MinimumInstances = minimumGeneral } } }
    };

    [Fact]
    public void AValidWorkflowPasses()
    {
        var workflow = Valid();
        // System states are exempt from the option rules.
        workflow.steps[0].Options.Add(new WorkflowStepOption { Name = "System", IsSystemState = true, OptionType = Guid.NewGuid() });
        new WorkflowValidator().ValidateWorkflow(workflow, Types());
        // A null workflow is an argument error, not a validation result.
        Assert.Throws<ArgumentException>(() => new WorkflowValidator().ValidateWorkflow(null, Types()));
    }

    [Theory]
    [InlineData(WorkflowValidationResult.NoSteps)]
    [InlineData(WorkflowValidationResult.InvalidOptionCombination)]
    [InlineData(WorkflowValidationResult.InvalidStepDestination)]
    [InlineData(WorkflowValidationResult.PropertyInvalid)]
    [InlineData(WorkflowValidationResult.NoOptions)]
    [InlineData(WorkflowValidationResult.SpecialStepHasMultipleOptions)]
    [InlineData(WorkflowValidationResult.MinumumOptionInstancesNotExceeded)]
    [InlineData(WorkflowValidationResult.InvalidCompleteOption)]
    [InlineData(WorkflowValidationResult.DuplicateOptionNames)]
    [InlineData(WorkflowValidationResult.InvalidTargetStep)]
    [InlineData(WorkflowValidationResult.OptionTypeUnavailable)]
    [InlineData(WorkflowValidationResult.NoInitialStep)]
    [InlineData(WorkflowValidationResult.MultipleInitialSteps)]
    [InlineData(WorkflowValidationResult.NoFinalStep)]
    [InlineData(WorkflowValidationResult.StepUnreachableFromStart)]
    [InlineData(WorkflowValidationResult.EndUnreachableFromStep)]
    public void EachBrokenRuleThrows(WorkflowValidationResult rule)
    {
        var workflow = Valid();
        var a = workflow.steps[0];
        var b = workflow.steps[1];
        var types = Types();
        switch (rule)
        {
            case WorkflowValidationResult.NoSteps: workflow.steps.Clear(); break;
            // An option of the Success type alongside A's existing option makes a combination the
            // validator refuses.
            case WorkflowValidationResult.InvalidOptionCombination: a.Options.Add(new WorkflowStepOption { OptionType = PelriRo.OptionTypes.Success }); break;
            case WorkflowValidationResult.InvalidStepDestination: b.Destination.guid = Guid.Empty; break;
            // A property entry whose value is null.
            case WorkflowValidationResult.PropertyInvalid: a.StepProperties[Guid.NewGuid()] = null; break;
            // Null options, as opposed to an empty list.
            case WorkflowValidationResult.NoOptions: b.Options = null; break;
            // A FileExport step may not have more than one option, so A is given a second one.
            case WorkflowValidationResult.SpecialStepHasMultipleOptions:
                a.StepType = PelriRo.WorkflowStepTypes.FileExport;
                a.Options.Add(Option("Again", b));
                break;
            // With a minimum of two General options, the otherwise unchanged workflow falls short.
            case WorkflowValidationResult.MinumumOptionInstancesNotExceeded: types = Types(2); break;
            // A Complete option must not target a step.
            case WorkflowValidationResult.InvalidCompleteOption: b.Options[0].TargetStep = a.StepGuid; break;
            case WorkflowValidationResult.DuplicateOptionNames: a.Options.Add(Option("Next", b)); break;
            // A target GUID that matches no step in the workflow.
            case WorkflowValidationResult.InvalidTargetStep: a.Options[0].TargetStep = Guid.NewGuid(); break;
            // The Printed option type is not among the option types that Types offers for this
            // step type.
            case WorkflowValidationResult.OptionTypeUnavailable:
                var printed = Option("Printed", b);
                printed.OptionType = PelriRo.OptionTypes.Printed;
                a.Options.Add(printed);
                break;
            case WorkflowValidationResult.NoInitialStep: a.IsInitialStep = false; break;
            case WorkflowValidationResult.MultipleInitialSteps: b.IsInitialStep = true; break;
            // Replacing B's Complete option with one that leads back to A leaves no step that can
            // finish.
            case WorkflowValidationResult.NoFinalStep: b.Options[0] = Option("Back", a); break;
            // C can finish, but no option leads to it.
            case WorkflowValidationResult.StepUnreachableFromStart: workflow.steps.Add(Step("C", Complete())); break;
            // C can be reached from A but only loops back to itself, so no end can be reached from
            // it. It is created with no options and then given the loop.
            case WorkflowValidationResult.EndUnreachableFromStep:
                var c = Step("C");
                c.Options.Add(Option("Loop", c));
                a.Options.Add(Option("ToC", c));
                workflow.steps.Add(c);
                break;
        }

        var ex = Assert.Throws<WorkflowValidationException>(() => new WorkflowValidator().ValidateWorkflow(workflow, types));
        Assert.Equal(rule, ex.Result);
    }
}

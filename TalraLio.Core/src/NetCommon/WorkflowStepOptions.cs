/*
 * Step option flags; DeliveryStep is the only defined bit and None is zero.
 */
using System;

namespace TalraLio.NetCommon
{
    [Flags()]
    public enum WorkflowStepOptions
    {
        None = 0,
        DeliveryStep = 1
    }
}

/*
 * A step whose finalization is not implemented. Finalizing it logs an error and then throws a
 * NotImplementedException.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Steps
{
    public class GetDeviceCapsStep : Step
    {
        #region Overrides of Step

        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "NotImplementedException", Justification = "Reviewed")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "GetDeviceCapsStep", Justification = "Reviewed")]
        protected override void FinalizeStep()
        {
            // Every call ends by throwing this exception, after the error is logged.
            NotImplementedException result = new NotImplementedException();
            Logger.Error("GetDeviceCapsStep: " + result.StackTrace);
            throw result;
        }

        #endregion
    }
}

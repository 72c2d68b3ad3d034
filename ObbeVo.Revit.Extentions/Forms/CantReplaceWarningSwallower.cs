/*
 * Decides, while Revit processes failures in a transaction, whether to roll that transaction back.
 * It rolls back on the first failure that has had three or more attempted resolutions, showing a
 * dialog, or that is the cannot-make-type failure; otherwise it continues.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ObbeVo.Revit.Extentions.Forms;

public class CantReplaceWarningSwallower : IFailuresPreprocessor
{
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        var failures = failuresAccessor.GetFailureMessages();

        string transactionName = failuresAccessor.GetTransactionName();
        foreach (FailureMessageAccessor failure in failures)
        {
            // Cannot resolve. Rollback the transaction
            if (failuresAccessor.GetAttemptedResolutionTypes(failure).Count >= 3)
            {
                TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }

            // This rollback shows no dialog, so the cannot-make-type failure is dropped silently.
            if (failure.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
            {
                return FailureProcessingResult.ProceedWithRollBack;
            }
        }
        // Reached only when no failure matched, including when the list is empty.
        return FailureProcessingResult.Continue;
    }
}

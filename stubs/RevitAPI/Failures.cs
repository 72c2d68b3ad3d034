// Stand-in for the host's API (Autodesk.Revit.DB failure handling): a failures accessor built from
// given failure messages, each with the resolutions already tried on it.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    /// <summary>
    /// This stub has only two results; Revit's enum also has ProceedWithCommit and
    /// WaitForUserInput.
    /// </summary>
    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack
    }

    public enum FailureResolutionType
    {
        Default,
        DeleteElements,
        FixElements
    }

    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            /// <summary>
            /// This stub makes a new Guid on each run, while Revit's built-in failure ids are
            /// fixed.
            /// </summary>
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(Guid.NewGuid());
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _id;

        public FailureMessageAccessor(FailureDefinitionId id, params FailureResolutionType[] attemptedResolutionTypes)
        {
            _id = id;
            AttemptedResolutionTypes = attemptedResolutionTypes;
        }

        internal IList<FailureResolutionType> AttemptedResolutionTypes { get; }

        public FailureDefinitionId GetFailureDefinitionId() => _id;
    }

    public class FailuresAccessor
    {
        private readonly string _transactionName;
        private readonly IList<FailureMessageAccessor> _failureMessages;

        public FailuresAccessor(string transactionName, params FailureMessageAccessor[] failureMessages)
        {
            _transactionName = transactionName;
            _failureMessages = failureMessages;
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _failureMessages;

        public string GetTransactionName() => _transactionName;

        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => failure.AttemptedResolutionTypes;
    }
}

namespace OBLAVIK.Common
{
    /// <summary>
    /// Outcome of a verification. The modules name the same outcome in several spellings
    /// (VALID/Valid/TRUE/PASSED/Pass, INVALID/Invalid/FALSE/Fail, UNKNOWN/Inconclusive); each
    /// spelling is the same value, so a result set under one name compares equal under the others.
    /// </summary>
    public enum VerificationResultType
    {
        UNKNOWN = 0,
        Inconclusive = UNKNOWN,

        VALID = 1,
        Valid = VALID,
        TRUE = VALID,
        PASSED = VALID,
        Pass = VALID,

        INVALID = 2,
        Invalid = INVALID,
        FALSE = INVALID,
        Fail = INVALID,

        OutOfMemory = 3,
        WITHPROBABILITY = 4,
        Warning = 5,
    }
}

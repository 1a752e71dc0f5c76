/*
 * Enumerates the kinds of pseudostate and of state that a UML state machine element can have, as
 * int-based enums.
 */
namespace OBLAVIK.CSP.UmlTransformation
{
    public enum PseudostateKind :int {
        initial,
        deepHistory,
        shallowHistory,
        join,
        fork,
        junction,
        choice,
        entryPoint,
        exitPoint,
        terminate,
        stateMachineEntry,
        stateMachineExit,
        entryPointReference,
        exitPointReference
    }
    /// <summary>
    /// Values count from zero in declaration order, so simple is 0 and submachine is 3.
    /// </summary>
    public enum StateKind : int { 
        simple,
        composite,
        orthogonal,
        submachine
    }

}

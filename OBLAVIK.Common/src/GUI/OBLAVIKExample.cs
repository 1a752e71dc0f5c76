namespace OBLAVIK.Common.GUI
{
    /// <summary>
    /// The example models that the modules' example menus offer; ExampleForm asks for the
    /// parameters that the chosen example takes.
    /// </summary>
    public enum OBLAVIKExample
    {
        // LTS module
        ShuntingGame,
        SlidingGame,
        WCGProblem,
        MassionaryCannibalsProblem,
        Crossing,
        ReaderAndWriter,
        LightOffGame,
        Peterson,
        LeaderElectionInCompleteGraph,
        DiningPhilosopher,
        KeylessCar,
        Milner,
        Dijkstra,
        Bakery,
        KnightTour,
        Semaphore,
        Ringing,

        // CSP module
        CSPAlternatingBit,
        CSPTwoPhaseCommit,
        CSPMinesweeper,
        CSPHanoiTower,
        CSPTelecomService,
        CSPFlashMemory,
        CSPSSL,
        CSPTelephony,
        CSPTrainGate,
        CSPProductionCell,
        CSPElectronicGate,
        CSPPeterson,
        CSPHardwareAPI,
        CSPLinkedList,
        CSPSieve,
        CSPFactorial,
        CSPBiggestDivisor,

        // PRTS module
        PRTS6,
        PRTS7,
        PRTS75,
        PRTS77,
        PRTS78,
        PRTS80,
        PRTS81,
        PRTS83,
        PRTS85,
        PRTS86,
        PRTS87,
        PRTS89,
        PRTS90,
        PRTS91,
        PRTS97,
        PRTS98,
        PRTS105,
        PRTS107,
    }
}

namespace CIM
{
    public enum CommandType
    {
        None,
        Pause,
        Resume,
        Buzzer,
        SignalTower,
        PPSelect,
        EFEMPP,
        Write_Bit,
        Simul_Bit,
        Simul_Word,
        Simul_String,
        Simul_Init,
        Simul_IP01LoadCarrier,
    }

    /// <summary>Who asked for a change.</summary>
    public enum eByWho
    {
        Host,
        Equipment,
    }

    /// <summary>The User table's Level column holds these values.</summary>
    public enum UserLevel
    {
        Guest = 0,
        Operator = 1,
        Admin = 2,
    }

    /// <summary>The booth's state word: the PLC writes 1 Idle and 2 Run.</summary>
    public enum eEqpState
    {
        Idle = 1,
        Run = 2,
        Down = 3,
        Maintenance = 4,
    }

    /// <summary>PPACK values of the EFEM work order and recipe answers.</summary>
    public enum EFEMPPACKType
    {
        OK = 0,
        NAK = 1,
        ReadyWithChangedPPID = 2,
        ReadyForOtherPPID = 3,
        Job_Processing = 4,
        EXRC_Failure = 5,
    }

    /// <summary>
    /// Load handshake with the EFEM robot on IP01, in the order MasterPLC steps through it.
    /// </summary>
    public enum PIOStep_IP01_Load
    {
        None,
        GlassDataRequestOn,
        GlassDataReportOnCheck,
        ReqOn,
        EnableOn,
        InterlockOffCheck,
        RobotBusyCheck,
        CompleteOnCheck,
        CompleteConfirmOn,
        CompleteOffCheck,
        CompleteConfirmOff,
        InterlockOnCheck,
        EnableOff,
        Completed
    }
}

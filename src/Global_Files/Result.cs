namespace Global_Files
{
    /// <summary>
    /// The result of a programming run, also the process exit code: Programmer stores 2 for a pass
    /// and 3 for a failure in FormMain.m_result.
    /// </summary>
    public enum Result
    {
        in_progress = 1,
        Pass = 2
    }
}

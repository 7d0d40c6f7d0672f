namespace OnePF
{
    /// <summary>
    /// How the store to bill through is chosen.
    /// </summary>
    public enum SearchStrategy
    {
        INSTALLER                   = 0,
        BEST_FIT                    = 1,
        INSTALLER_THEN_BEST_FIT     = 2
    };

    /// <summary>
    /// How store keys given in the options are checked.
    /// </summary>
    public enum OptionsVerifyMode
    {
        VERIFY_EVERYTHING           = 0,
        VERIFY_SKIP                 = 1,
        VERIFY_ONLY_KNOWN           = 2
    };
}

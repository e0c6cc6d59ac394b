namespace XvgmDmGOA2k2vLxX9KF
{
    /// <summary>
    /// The result of LicenseManager.Validate: the first check that fails, or OK.
    /// </summary>
    enum VQJuj63DI8Xc4DJZ8Hd
    {
        NotValid,
        System,
        Activation,
        Date,
        InvalidDate,
        OK
    }
}

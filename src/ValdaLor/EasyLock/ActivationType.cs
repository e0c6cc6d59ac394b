namespace ValdaLor.EasyLock
{
    /// <summary>
    /// What the activation dialog is opened for: a first activation or the extension of an expired
    /// licence.
    /// </summary>
    public enum ActivationType
    {
        Activation,
        Extension
    }
}

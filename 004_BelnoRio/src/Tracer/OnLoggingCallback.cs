namespace BelnoRio.Tracer
{
    /// <summary>
    /// Gives the label that a tracer logs when it checks.
    /// </summary>
    public delegate string OnLoggingCallback();
}

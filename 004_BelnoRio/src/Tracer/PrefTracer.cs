using System;

using BelnoRio;

namespace BelnoRio.Tracer {
  /// <summary>
  /// The basis of how to use tracer.
  /// </summary>
  internal abstract class PrefTracer : ITracer {
    protected ILogger Logger { get; private set; }
    /// <summary>
    /// This tracer has been disposed or not.
    /// </summary>
    protected bool IsDisposed { get; private set; }
    public string Name { get; private set; }

    protected PrefTracer(string name, ILogger logger) {
      Name = name;
      Logger = logger;
    }

    /// <summary>
    /// Reset the timer
    /// </summary>
    public abstract void Reset();

    /// <summary>
    /// Check the time non side-effect.
    /// </summary>
    /// <param name="onLoggingCallback">callback</param>
    /// <param name="expectedDifference">expected time</param>
    /// <returns>Last expected time</returns>
    public abstract short Check(OnLoggingCallback onLoggingCallback, short expectedDifference);
    /// <summary>
    /// Check the time non side-effect.
    /// </summary>
    /// <param name="label">logtable lable.</param>
    /// <param name="expectedValue">expected time</param>
    /// <returns>Whether the expected time was exceeded.</returns>
    [Obsolete]
    public virtual bool Check(string label, short expectedValue) {
      // The label is wrapped in a callback for the newer overload; a result equal to expectedValue
      // counts as not exceeded, and only a strictly greater one returns true.
      return Check(() => label, expectedValue) > expectedValue;
    }

    public virtual void Dispose() {
      // Overrides should call this base so IsDisposed becomes true; it releases nothing itself.
      IsDisposed = true;
    }
  }
}

using System;

namespace BelnoRio.Tracer
{
    /// <summary>
    /// a interface for tracer
    /// </summary>
    public interface ITracer : IDisposable
    {
        /// <summary>
        /// the name of tracer
        /// </summary>
        string Name { get; }

        /// <summary>
        /// reset the tracer in order to trace again.
        /// </summary>
        void Reset();

        /// <summary>
        /// check if the dirfferences of coverage rate is the expected value.
        /// </summary>
        short Check(OnLoggingCallback onLoggingCallback, short expectedDifference);

        /// <summary>
        /// check specified label if is covered.
        /// </summary>
        /// <param name="label"></param>
        /// <param name="expectedValue">0 - uncovered, 1 – covered</param>
        /// <returns></returns>
        bool Check(string label, short expectedValue);
    }
}

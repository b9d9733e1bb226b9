/*
 * Callback for reporting a tracer's labelled expected and actual values.
 */
namespace BelnoRio.Tracer
{
    public interface ILogger
    {
        void Log(ITracer tracer, string label, short expect, short actual);
    }
}

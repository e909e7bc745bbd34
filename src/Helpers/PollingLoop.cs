/*
 * Runs an async step at once and then about once per interval, from Start until Stop. A step that
 * is still running when the interval passes delays the next one instead of overlapping it.
 */
namespace AnywhereWinUI.Helpers;

public sealed class PollingLoop
{
    private readonly TimeSpan _interval;
    private readonly Func<CancellationToken, Task> _step;
    private CancellationTokenSource? _cts;

    public PollingLoop(TimeSpan interval, Func<CancellationToken, Task> step)
    {
        _interval = interval;
        _step = step;
    }

    public bool IsRunning => _cts != null;

    public void Start()
    {
        if (_cts != null) return;
        _cts = new CancellationTokenSource();
        _ = RunAsync(_cts.Token);
    }

    public void Stop()
    {
        _cts?.Cancel();
        _cts = null;
    }

    private async Task RunAsync(CancellationToken ct)
    {
        using var timer = new PeriodicTimer(_interval);
        try
        {
            do
            {
                await _step(ct).ConfigureAwait(false);
            }
            while (await timer.WaitForNextTickAsync(ct).ConfigureAwait(false));
        }
        catch (OperationCanceledException)
        {
        }
    }
}

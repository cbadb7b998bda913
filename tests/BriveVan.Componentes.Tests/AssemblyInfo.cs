using Xunit;

// The tests create WinForms controls; Mono's WinForms (one X11 connection) crashes or hangs when several test
// classes build forms on different threads at once, so the classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

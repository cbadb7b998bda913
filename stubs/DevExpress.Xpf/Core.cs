// Stand-in (outside suite's WPF controls, not to be had here): members that parts 008 and 009 call.
namespace DevExpress.Xpf.Core { }

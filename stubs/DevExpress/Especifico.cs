// Stand-in members (outside suite, not to be had here) that _Especifico (FENVETOR, IXTEREL and the other customer folders) call.
namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>A part of the ribbon (a page): it knows the ribbon it stands in. Lanvoro's order import casts its page to it.</summary>
    public abstract partial class BaseRibbonComponent : System.ComponentModel.Component
    {
        public RibbonControl Ribbon { get; internal set; }
    }
}

// Stand-in members (outside suite, not to be had here) that the registers (035 Cadastros) call.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        private Form myCustomizationForm;

        /// <summary>The column chooser window; the registers' trees show it from ShowCustomizationForm. A plain form here.</summary>
        public Form CustomizationForm { get { return myCustomizationForm ?? (myCustomizationForm = new Form { Text = "Customization" }); } }
    }
}

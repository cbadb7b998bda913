/*
 * Designer for the filter container that turns its three inner panels into design surfaces, so
 * controls can be dropped onto them in the form designer.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace BriveVan.Componentes
{
    public class MyInnerControlDesigner : ControlDesigner
    {
        public override void Initialize(IComponent c)
        {
            base.Initialize(c);

            // Permite soltar controles filhos nos painéis internos em tempo de design.
            CALTARIXMenu_Navegacao_Filtro_Container control = (CALTARIXMenu_Navegacao_Filtro_Container)c;
            // Each name matches the property that returns the panel.
            this.EnableDesignMode(control.InternalPanel, "InternalPanel");
            this.EnableDesignMode(control.InternalPanel_panelControl_Fundo, "InternalPanel_panelControl_Fundo");
            this.EnableDesignMode(control.InternalPanel_xtraScrollableControl, "InternalPanel_xtraScrollableControl");
        }
    }
}

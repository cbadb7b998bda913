/*
 * Holds the three criteria that select financial movements: branch, movement period, and whether
 * only settlement and reversal movements count. Each control is wrapped in a titled group inside a
 * flow panel, and the panel sits in the shared filter container. The container's refresh request
 * is re-raised as CALTARIX_Atualizar_Grid with this control as sender, and its clear request
 * resets the fields. Callers read the values through the read-only properties when they handle the
 * event. The branch list is loaded from the database once, in the constructor, before the defaults
 * are set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    /// <summary>
    /// Written from its callers (frmManutencao_Titulos, whose Atualizar_Dados_MovFin_Pagar and _Receber copy its members into
    /// Movimentacao_Financeira_Pagar's and _Receber's Movimentacao_Financeira_Filtro; the four movement views share it): the
    /// financial movements' filter, the branch, the movement period and "only settlements and reversals", the three values that
    /// filter carries. Its filter container's "Atualizar" raises CALTARIX_Atualizar_Grid, "Limpar" resets the fields (branch: the
    /// user's; period: today).
    /// </summary>
    public class uscManutencao_Titulos_Filtro_MovFin : XtraUserControl
    {
        /// <summary>
        /// Raised only by the container's refresh request; handlers then read Filial, Data_Inicial,
        /// Data_Final and Apenas_Movimento_Quitacao_Estorno from this control.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        private readonly CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container();
        private readonly FlowLayoutPanel flowLayoutPanel_Filtros = new FlowLayoutPanel { Dock = DockStyle.Fill, Name = "flowLayoutPanel_Filtros", AutoScroll = true };
        private readonly CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit = new CALTARIXFiltro_Filial_searchLookUpEdit { Name = "caltarixFiltro_Filial_searchLookUpEdit", Size = new Size(260, 20) };
        private readonly CALTARIXPeriodo caltarixPeriodo = new CALTARIXPeriodo { Name = "caltarixPeriodo", CALTARIX_Exibir_Atalho = true, Size = new Size(214, 43) };
        private readonly CheckEdit checkEdit_Quitacao_Estorno = new CheckEdit { Name = "checkEdit_Quitacao_Estorno", Size = new Size(260, 20) };

        /// <summary>
        /// Values are read live from the controls, so they reflect what the user has entered at the
        /// moment of reading.
        /// </summary>
        public clsFilial Filial => caltarixFiltro_Filial_searchLookUpEdit.Filial;
        public DateTime Data_Inicial => caltarixPeriodo.CALTARIX_Data_Inicial;
        public DateTime Data_Final => caltarixPeriodo.CALTARIX_Data_Final;
        public bool Apenas_Movimento_Quitacao_Estorno => checkEdit_Quitacao_Estorno.Checked;

        public uscManutencao_Titulos_Filtro_MovFin()
        {
            Name = "uscManutencao_Titulos_Filtro_MovFin";
            checkEdit_Quitacao_Estorno.Properties.Caption = "Apenas movimentos de quitação e estorno";

            // Each group is 10 pixels wider and 28 taller than its control, which sits at (5, 23)
            // under the caption; the 214 by 43 period control gives a 224 by 71 group.
            foreach (var objItem in new (string, Control)[] { ("Filial", caltarixFiltro_Filial_searchLookUpEdit), ("Período do Movimento", caltarixPeriodo), ("Movimentos", checkEdit_Quitacao_Estorno) })
            {
                GroupControl groupControl = new GroupControl { Text = objItem.Item1, Name = "groupControl_" + objItem.Item2.Name, Size = new Size(objItem.Item2.Width + 10, objItem.Item2.Height + 28) };
                objItem.Item2.Location = new Point(5, 23);
                groupControl.Controls.Add(objItem.Item2);
                flowLayoutPanel_Filtros.Controls.Add(groupControl);
            }

            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(flowLayoutPanel_Filtros);
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);

            // The sender is replaced by this control, so handlers see the filter and not the inner
            // container.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, e);
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

            // This connection serves only the branch lookup and is closed once the lookup has
            // loaded.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            objConexao.Fechar();

            // Runs last, after the branch list is loaded, so the user's branch can be selected in
            // it.
            Limpar_Filtros();
        }

        private void Limpar_Filtros()
        {
            caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;
            // Both ends are set to now, so the default period is today.
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now;
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
            checkEdit_Quitacao_Estorno.Checked = false;
        }
    }
}

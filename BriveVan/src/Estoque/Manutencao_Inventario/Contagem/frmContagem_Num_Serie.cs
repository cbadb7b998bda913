/*
 * Builds a two-tab serial-count form: "Leitura" holds the scan panel docked at the top over the
 * list of serials read, and "Diferenças" holds the differences panel. Carregar reloads the
 * inventory by its key, works out one base date, hands the date and the inventory to the panels
 * and fills the list. Every CALTARIX_Codigo_Lido from the scan panel reloads that list from the
 * stored inventory. Errors are passed to Util.Erros.Processar_Erro and the form stays open.
 */
using System;
using System.Windows.Forms;
using BriveVan.Objetos.Inventario;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    /// <summary>
    /// Written from its caller (uscManutencao_Contagem_Sintetico, "Detalhes" of a lot inventory): the serial-number
    /// count of an inventory. Carregar loads the inventory by its key and hands it, with its count start date as the base
    /// date, to the serial-number panels: reading (uscContagem_Num_Serie_CodBar) over the serials read
    /// (uscContagem_Num_Serie_Itens, reloaded after each read) and the differences (uscContagem_Num_Serie_Diferencas).
    /// </summary>
    public class frmContagem_Num_Serie : XtraForm
    {
        private XtraTabControl xtraTabControl_Contagem = new XtraTabControl { Name = "xtraTabControl_Contagem", Dock = DockStyle.Fill };
        private uscContagem_Num_Serie_CodBar myCodBar = new uscContagem_Num_Serie_CodBar { Dock = DockStyle.Top, Height = 260 };
        private uscContagem_Num_Serie_Itens myItens = new uscContagem_Num_Serie_Itens { Dock = DockStyle.Fill };
        private uscContagem_Num_Serie_Diferencas myDiferencas = new uscContagem_Num_Serie_Diferencas { Dock = DockStyle.Fill };
        private clsInventario myInventario;

        public frmContagem_Num_Serie()
        {
            Name = "frmContagem_Num_Serie";
            Text = "Contagem por Número de Série";
            ClientSize = new System.Drawing.Size(1100, 700);
            StartPosition = FormStartPosition.CenterParent;
            XtraTabPage objLeitura = xtraTabControl_Contagem.TabPages.Add("Leitura");
            objLeitura.Controls.Add(myItens);
            objLeitura.Controls.Add(myCodBar);
            xtraTabControl_Contagem.TabPages.Add("Diferenças").Controls.Add(myDiferencas);
            Controls.Add(xtraTabControl_Contagem);
            // The null check skips the reload for a read raised before Carregar has stored an
            // inventory.
            myCodBar.CALTARIX_Codigo_Lido += (s, e) => { if (myInventario != null) myItens.Carregar(myInventario); };
            Shown += (s, e) => myCodBar.Focus();
        }

        public void Carregar(clsInventario inventario)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Only the argument's Pkey is used; every other field comes from a fresh load on a
                // new connection.
                myInventario = new clsInventario(Util.Sessao.Sessao_Atual, objConexao) { Pkey = inventario.Pkey };
                myInventario.Carregar();
                Text = Text + " - " + myInventario.Descricao;
                // DateTime.MinValue means no count start date is set, so today's date at midnight
                // is used instead.
                DateTime dData_Base = myInventario.Data_Inicio_Contagem == DateTime.MinValue ? DateTime.Today : myInventario.Data_Inicio_Contagem;
                myCodBar.Data_Base = dData_Base;
                myItens.Data_Base = dData_Base;
                myDiferencas.Data_Base = dData_Base;
                // Setting Inventario on the scan panel hides the new-serial option once a final
                // count date exists, and checks for serials that need a decision.
                myCodBar.Inventario = myInventario;
                myDiferencas.Inventario = myInventario;
                myItens.Carregar(myInventario);
            }
            catch (Exception ex)
            {
                // A failure partway through leaves any panel values set before the error in place.
                Util.Erros.Processar_Erro(ex);
            }
        }
    }
}

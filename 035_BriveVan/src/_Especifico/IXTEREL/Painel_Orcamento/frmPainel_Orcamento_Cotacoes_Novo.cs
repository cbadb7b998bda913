// Written from its callers (uscPainel_Orcamento_Cotacoes, "Gerar Cotações"): the dialog that generates the purchase
// quotations of a sales budget; no part holds it. Carregar(budget ID) lists the budget's items (int.MinValue: no
// budget, nothing to list) through the dialog's own procedure sp_IXTEREL_frmPainel_Orcamento_Cotacoes_Novo_Carregar
// (@sebu_id; key column seit_id), all ticked; confirming hands the budget and the ticked items' keys to
// sp_IXTEREL_frmPainel_Orcamento_Cotacoes_Novo_Gerar (@sebu_id, @seit_id_in, @sessa_id), which creates the online
// quotations tied to the budget that the panel's list (sp_IXTEREL_uscPainel_Orcamento_Cotacoes_Atualizar_Grid, @sebu_id)
// then shows. The caller reloads its list whatever the result.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    public class frmPainel_Orcamento_Cotacoes_Novo : XtraForm
    {
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Itens" };
        private readonly GridView gridView_Itens = new GridView();
        private int mySebu_ID = int.MinValue;

        public frmPainel_Orcamento_Cotacoes_Novo()
        {
            Text = "Gerar Cotações";
            Name = "frmPainel_Orcamento_Cotacoes_Novo";
            Width = 800;
            Height = 460;
            StartPosition = FormStartPosition.CenterParent;
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.False, Exibir_Checkbox_Selecao = true });
            gridView_Itens.OptionsSelection.MultiSelect = true;
            Controls.Add(gridControl_Itens);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Gerar, false);
        }

        /// <summary>Lists the items of budget iSebu_ID, all selected; int.MinValue lists none.</summary>
        public void Carregar(int iSebu_ID)
        {
            mySebu_ID = iSebu_ID;
            if (iSebu_ID == int.MinValue) return;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_IXTEREL_frmPainel_Orcamento_Cotacoes_Novo_Carregar");
                objSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, iSebu_ID, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Itens.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Itens.PopulateColumns();
                gridView_Itens.SelectAll();
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void Gerar()
        {
            List<string> lstItens = gridView_Itens.CALTARIX_Pegar_Chaves("seit_id");
            if (mySebu_ID == int.MinValue || lstItens.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione os itens do orçamento para os quais as cotações serão geradas.");
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_IXTEREL_frmPainel_Orcamento_Cotacoes_Novo_Gerar");
                objSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, mySebu_ID, false);
                objSP.Adicionar_Parametro("@seit_id_in", SqlDbType.VarChar, string.Join(",", lstItens), false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                objConexao.Executar_Stored_Procedure(objSP);
                Util.Trabalho.Descansar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}

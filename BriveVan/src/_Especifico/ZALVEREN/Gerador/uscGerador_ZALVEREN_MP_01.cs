// Written from its callers: frmGerador_ZALVEREN creates one first page per belt type, calls
// Carregar when the type is clicked and Proximo to go on; the next steps take the raw material and
// the code and description templates (SEQ(n), [LARG], [COMP], [DESC_MP], ... in Util_Gerador).
// Each type's raw materials and templates are kept by its configurator panel (frmConfigurador_ZALVEREN
// names uscConfigurador_ZALVEREN_<type>, which stand nowhere). The sibling generator's panel of that
// kind (DalriZo's uscConfigurador_HP_Alreraizada_MP) loads its grid from
// sp_HP_uscConfigurador_HP_Alreraizada_MP_Atualizar_Grid, whose columns end in _prod_fkey,
// _formacao_codigo and _formacao_descricao: each first page reads its type's list the same way,
// from sp_ZALVEREN_uscConfigurador_ZALVEREN_<type>_MP_Atualizar_Grid.
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public abstract class uscGerador_ZALVEREN_MP_01 : uscGerador_ZALVEREN_Passo
    {
        private GridControl gridControl_MP;
        private GridView gridView_MP;

        private string myConfigurador;

        protected uscGerador_ZALVEREN_MP_01(string sConfigurador) : base(null)
        {
            myConfigurador = sConfigurador;
            gridControl_MP = new GridControl();
            gridView_MP = new GridView(gridControl_MP);
            gridControl_MP.MainView = gridView_MP;
            gridView_MP.OptionsBehavior.Editable = false;
            Adicionar("Matéria-Prima:", gridControl_MP);
        }

        /// <summary>
        /// An error is shown (as the last steps show theirs) and the list stays as it was.
        /// </summary>
        public void Carregar()
        {
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_ZALVEREN_uscConfigurador_ZALVEREN_" + myConfigurador + "_MP_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);
                objConexao.Fechar();

                gridControl_MP.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            DataRow row = gridView_MP.GetFocusedDataRow();
            if (row == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione a matéria-prima.");
                return null;
            }

            clsProduto objProduto;
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                objProduto.Pkey = Campo(row, "_prod_fkey");
                objProduto.Carregar();
                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
                return null;
            }

            return Avancar(Criar_Proximo(objProduto, Campo(row, "_formacao_codigo"), Campo(row, "_formacao_descricao")));
        }

        /// <summary>
        /// The value of the list's column that ends in sSufixo (the columns carry the table's prefix).
        /// </summary>
        private static string Campo(DataRow row, string sSufixo)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                if (column.ColumnName.EndsWith(sSufixo)) return row[column].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// The step after the raw material, given the chosen product and its templates.
        /// </summary>
        protected abstract UserControl Criar_Proximo(clsProduto objMP_Produto, string sPadrao_Codigo, string sPadrao_Descricao);
    }
}

// Written from its callers (frmGerador_HP): the first steps of the HP generator (uscGerador_HP_*_01) stand
// in no part. They share this shape: a list of raw materials, loaded by Carregar, of which Proximo takes the
// focused one into the type's next step.
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Objetos;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Primeiro passo de um tipo de correia: escolha da matéria-prima.
    /// </summary>
    public abstract class uscGerador_HP_Escolha_MP : uscGerador_HP_Passo
    {
        /// <summary>The raw materials that have closure types (HP_MP_Tipo_Fechamento), for the types that take one.</summary>
        protected const string cntSQL_MP_Com_Fechamento =
            "SELECT DISTINCT prod_pkey, prod_bar__code, prod_desc, prod_unit FROM Product INNER JOIN HP_MP_Tipo_Fechamento ON hpmptf_prod_fkey = prod_pkey ORDER BY prod_desc";

        protected readonly GridControl gridControl_MP = new GridControl();
        protected readonly GridView gridView_MP = new GridView();
        private readonly string myCampo_Pkey;

        protected uscGerador_HP_Escolha_MP(string sCampo_Pkey) : base(null)
        {
            myCampo_Pkey = sCampo_Pkey;

            gridControl_MP.MainView = gridView_MP;
            gridView_MP.GridControl = gridControl_MP;
            gridView_MP.OptionsBehavior.Editable = false;
            gridControl_MP.Dock = DockStyle.Fill;
            this.Controls.Add(gridControl_MP);
            gridControl_MP.BringToFront();
        }

        protected abstract DataTable Carregar_Lista(ConexaoSqlClient objConexao);

        /// <summary>The type's next step for the chosen raw material (its list row holds the rest).</summary>
        protected abstract uscGerador_HP_Passo Proximo_Passo(clsProduto objMP, DataRow drMP);

        public void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                gridControl_MP.DataSource = Carregar_Lista(objConexao);
                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            DataRow drMP = gridView_MP.GetFocusedDataRow();
            if (drMP == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione a matéria-prima.");
                return null;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsProduto objMP = Carregar_Produto(objConexao, drMP[myCampo_Pkey].ToString());
                objConexao.Fechar();

                // The next step reads the raw material's closure types as it is built.
                return Ir_Para(Proximo_Passo(objMP, drMP), true);
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Erros.Processar_Erro(ex, null);
                return null;
            }
        }
    }
}

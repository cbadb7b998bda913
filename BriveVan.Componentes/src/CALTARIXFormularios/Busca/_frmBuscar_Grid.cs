using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using CALTARIX;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    /// <summary>
    /// The pick list the frmBuscar_* dialogs share: a grid of the rows given to CALTARIX_Carregar, one row or
    /// several (multi-selection) confirmed by Selecionar or a double click. Linhas_Selecionadas keeps the rows confirmed.
    /// </summary>
    public class _frmBuscar_Grid : XtraForm
    {
        protected readonly GridControl gridControl_Itens;
        protected readonly GridView gridView_Itens;
        protected List<object> Linhas_Selecionadas { get; private set; } = new List<object>();

        /// <summary>False (the default) refuses Selecionar while no row is chosen; true lets the user confirm an empty choice.</summary>
        protected bool Permitir_Selecao_Vazia { get; set; } = false;

        public _frmBuscar_Grid(bool bMulti_Selecao)
        {
            gridControl_Itens = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Itens" };
            gridView_Itens = new GridView(gridControl_Itens);
            gridControl_Itens.MainView = gridView_Itens;
            gridView_Itens.OptionsSelection.MultiSelect = bMulti_Selecao;
            gridView_Itens.OptionsBehavior.Editable = false;
            gridView_Itens.DoubleClick += (s, e) => Selecionar();

            Controls.Add(gridControl_Itens);
            Size = new System.Drawing.Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;

            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Selecionar, Selecionar);
        }

        /// <summary>Shows the rows (a DataTable or a list) under the given columns: pairs of field name and caption.</summary>
        protected void CALTARIX_Carregar(object objDados, params string[] sCampos_Titulos)
        {
            gridView_Itens.Columns.Clear();
            for (int i = 0; i + 1 < sCampos_Titulos.Length; i += 2)
            {
                gridView_Itens.Columns.AddVisible(sCampos_Titulos[i], sCampos_Titulos[i + 1]);
            }
            gridControl_Itens.DataSource = objDados;
        }

        /// <summary>
        /// Reads the rows from the server (a query, or a stored procedure when objSP is given) and shows them; a failure
        /// goes to the error handler and leaves the grid empty. The connection is closed afterwards.
        /// </summary>
        protected void CALTARIX_Carregar(string sSQL, Stored_Procedure objSP, params string[] sCampos_Titulos)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                System.Data.DataTable dtbDados;
                if (objSP != null)
                {
                    objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    dtbDados = objSP.Retorno_DataSet.Tables[0];
                }
                else
                {
                    dtbDados = objConexao.Carregar_DataSet(sSQL).Tables[0];
                }
                CALTARIX_Carregar(dtbDados.DefaultView, sCampos_Titulos);
            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        private void Selecionar()
        {
            List<object> objLinhas = gridView_Itens.GetSelectedRows().Select(h => gridView_Itens.GetRow(h)).Where(r => r != null).ToList();

            if (objLinhas.Count == 0 && !Permitir_Selecao_Vazia)
            {
                return;
            }

            Linhas_Selecionadas = objLinhas;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>A field of a chosen row, read from a DataRowView or from a property of a list item.</summary>
        protected static string Valor(object objLinha, string sCampo)
        {
            object objValor = objLinha is System.Data.DataRowView objRow ? objRow[sCampo] : objLinha.GetType().GetProperty(sCampo)?.GetValue(objLinha);
            return objValor == null || objValor == DBNull.Value ? string.Empty : objValor.ToString().Trim();
        }
    }
}

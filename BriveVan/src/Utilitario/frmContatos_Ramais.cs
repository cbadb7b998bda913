/*
 * Builds a read-only employee grid in code and fills it when Carregar is called. The employee list
 * comes from a stored procedure as a DataTable, and two text columns are appended to it. Each row
 * is then completed by loading that employee's record on the same connection. The grid binds to
 * the table only after every row is filled, and the connection is closed in finally whether or not
 * loading failed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;
using static BriveVan.Util;

namespace BriveVan.Utilitario
{
    /// <summary>
    /// "Contatos / Ramais" of the main window's Utilities ribbon (Program.cs): the phone extensions of the active
    /// employees. The list is the active-employee list of the employee filter (sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar:
    /// ID, empl_code, empl_desc, dept_desc); each employee's extensions are read from its record (clsFuncionario.Ramal_1/Ramal_2).
    /// </summary>
    public class frmContatos_Ramais : XtraForm
    {
        /// <summary>
        /// Grid and view are created as field initializers, so they exist before the constructor
        /// wires them together.
        /// </summary>
        private GridControl gridControl_Ramais = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Ramais" };
        private GridView gridView_Ramais = new GridView { Name = "gridView_Ramais" };

        public frmContatos_Ramais()
        {
            // Field names must match the DataTable columns from Carregar: three come from the
            // stored procedure and two are the extension columns added there.
            gridView_Ramais.Columns.AddRange(new GridColumn[]
            {
                new GridColumn { FieldName = "empl_code", Caption = "Código", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = "empl_desc", Caption = "Nome", Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = "dept_desc", Caption = "Departamento", Visible = true, VisibleIndex = 2 },
                new GridColumn { FieldName = "Ramal_1", Caption = "Ramal 1", Visible = true, VisibleIndex = 3 },
                new GridColumn { FieldName = "Ramal_2", Caption = "Ramal 2", Visible = true, VisibleIndex = 4 }
            });
            gridView_Ramais.GridControl = gridControl_Ramais;
            gridControl_Ramais.MainView = gridView_Ramais;
            gridControl_Ramais.ViewCollection.Add(gridView_Ramais);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Ramais, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Painel_Busca = true
            });

            Controls.Add(gridControl_Ramais);
            Name = "frmContatos_Ramais";
            Text = "Contatos / Ramais";
            Size = new System.Drawing.Size(700, 500);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Loads the list; a failure is shown and the list stays empty.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure objSP = new Stored_Procedure("sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar");
                // The DataSet return type is requested because the table is read from
                // Retorno_DataSet next.
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
                DataTable dtFuncionarios = objSP.Retorno_DataSet.Tables[0];
                // The extension columns are added to the loaded table; rows whose employee record
                // fails to load keep DBNull there and show empty cells.
                dtFuncionarios.Columns.Add("Ramal_1", typeof(string));
                dtFuncionarios.Columns.Add("Ramal_2", typeof(string));

                foreach (DataRow dr in dtFuncionarios.Rows)
                {
                    // One record load per row on the shared connection, so 150 employees mean 150
                    // extra loads after the procedure.
                    clsFuncionario objFuncionario = new clsFuncionario(Sessao.Sessao_Atual, objConexao);
                    objFuncionario.ID = dr["ID"].ToString();
                    if (objFuncionario.Carregar())
                    {
                        dr["Ramal_1"] = objFuncionario.Ramal_1;
                        dr["Ramal_2"] = objFuncionario.Ramal_2;
                    }
                }

                // The grid is bound only after every row has its extensions.
                gridControl_Ramais.DataSource = dtFuncionarios;
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, this);
            }
            finally
            {
                // objConexao stays null if its constructor throws, hence the null check; the
                // connection is closed only while still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}

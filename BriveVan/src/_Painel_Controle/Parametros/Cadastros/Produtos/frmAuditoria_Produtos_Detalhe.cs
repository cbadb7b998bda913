/*
 * Shows one product audit group with its name and notes read-only, a grid of participating users
 * with add and remove ribbon buttons, and a grid of audited fields, each with a Habilitado
 * checkbox. Carregar must run before any handler, because every handler reads the ID of
 * myGrupo_Auditoria_Produto. Each handler opens its own ConexaoSqlClient, builds a fresh group
 * object that carries only that ID, applies one change and closes the connection. Ticking a
 * checkbox writes the change at once, and adding or removing users reloads the participant grid on
 * the same open connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using CALTARIX;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;
using CALTARIX.Resources;
using S = System.String;
using System.Windows.Forms;
using static BriveVan.Global.GlobalUtil;

namespace BriveVan._Painel_Controle.Parametros.Cadastros.Produtos
{
    public partial class frmAuditoria_Produtos_Detalhe : XtraForm
    {
        /// <summary>
        /// Set by Carregar to an instance bound to a connection that Carregar then closes; the
        /// handlers use only its ID, and Carregar_Dicionario calls its Possui_Dicionario.
        /// </summary>
        public clsGrupo_Auditoria_Produto myGrupo_Auditoria_Produto;


        /// <summary>
        /// Handlers are attached after InitializeComponent so the bar items, repository item and
        /// view already exist; Inicializar_Componentes then styles those views.
        /// </summary>
        public frmAuditoria_Produtos_Detalhe()
        {
            InitializeComponent();
            barButtonItem_Adicionar.ItemClick += BarButtonItem_Adicionar_ItemClick;
            barButtonItem_Remover.ItemClick += BarButtonItem_Remover_ItemClick;
            repositoryItemCheckEdit_Habilitado.CheckedChanged += RepositoryItemCheckEdit_Habilitado_CheckedChanged;
            gridView_Dicionario.CellValueChanged += GridView_Dicionario_CellValueChanged;
            Inicializar_Componentes();
        }

        /// <summary>
        /// Fires for an edit in any column, but only the Habilitado column is saved; e.Value holds
        /// the new checkbox state.
        /// </summary>
        private void GridView_Dicionario_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Habilitado")
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsGrupo_Auditoria_Produto auditoria = new clsGrupo_Auditoria_Produto(Util.Sessao.Sessao_Atual, objConexao);
                auditoria.ID = this.myGrupo_Auditoria_Produto.ID;
                // The field name comes from the hidden ctbcp_COLUMN_NAME column of the edited row,
                // not from the visible caption.
                string nomedici = gridView_Dicionario.GetRowCellValue(e.RowHandle, "ctbcp_COLUMN_NAME").ToString();

                // Ticking a row whose ctbcp_COLUMN_NAME is "X" calls Adicionar_Dicionario("X"),
                // and unticking it calls Remover_Dicionario("X"); the grid row already shows the
                // new value, so nothing is reloaded.
                if (Convert.ToBoolean(e.Value)) auditoria.Adicionar_Dicionario(nomedici);
                else auditoria.Remover_Dicionario(nomedici);

                objConexao.Fechar();
            }
        }

        private void RepositoryItemCheckEdit_Habilitado_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void BarButtonItem_Remover_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row has focus, so the handler returns without asking
            // or connecting.
            if (gridView_Participantes.FocusedRowHandle < 0) return;

            // Answering No returns before the busy indicator starts or a connection opens.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No) return;


            try
            {
                // Iniciar is paired with Descansar on both the success path and in the catch
                // block, so the indicator is cleared even when the removal throws.
                Util.Trabalho.Iniciar(true);

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGrupo_Auditoria_Produto auditoria = new clsGrupo_Auditoria_Produto(Util.Sessao.Sessao_Atual, objConexao);
                auditoria.ID = this.myGrupo_Auditoria_Produto.ID;

                clsUsuario objUsuario = new clsUsuario();
                // The user key is read from the hidden cuse_pkey column of the focused row.
                objUsuario.ID = gridView_Participantes.GetFocusedRowCellValue("cuse_pkey").ToString();
                auditoria.Remover_Usuario(objUsuario);
                // Reloads on the same connection before it closes, so the grid shows the removal;
                // a failure in the reload goes to the catch block just like a failed removal.
                Carregar_Participantes(objConexao);
                objConexao.Fechar();
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }


        }

        private void BarButtonItem_Adicionar_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<clsUsrGrpSelecionado_EventArgs> lst;
            // Nothing is done unless the dialog returns true and lst is filled with the selection.
            if (Util.Formularios.Exibir_Buscar_Usuarios_Grupos(true, false, uscManutencao_Usuarios_Grupos_Grid.eTipoBusca.Usuarios, out lst))
            {
                if (lst.Count > 0)
                {
                    try
                    {
                        Util.Trabalho.Iniciar(true);
                        ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                        clsGrupo_Auditoria_Produto auditoria = new clsGrupo_Auditoria_Produto(Util.Sessao.Sessao_Atual, objConexao);
                        auditoria.ID = this.myGrupo_Auditoria_Produto.ID;
                       
                        foreach (clsUsrGrpSelecionado_EventArgs Usuario in lst)
                        {
                            // Entries whose Usuario is null are skipped, so only user selections
                            // are added.
                            if (Usuario.Usuario != null) auditoria.Adicionar_Usuario(Usuario.Usuario);
                        }

                        // Reloads once after every selected user has been added, not once per
                        // user.
                        Carregar_Participantes(objConexao);
                        objConexao.Fechar();
                       
                        Util.Trabalho.Descansar();
                    }
                    catch (Exception ex)
                    {
                        Util.Trabalho.Descansar();
                        Util.Erros.Processar_Erro(ex, null);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the form and button images and applies grid styles; the two attribute sets differ
        /// only in Editavel, which is off for participants and on for the dictionary grid.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16();
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_locked);

            barButtonItem_Adicionar.ImageOptions.Image = Icones_16.Adicionar;
            barButtonItem_Adicionar.ImageOptions.LargeImage = Icones_32.Adicionar;
            barButtonItem_Remover.ImageOptions.Image = Icones_16.Remover;
            barButtonItem_Remover.ImageOptions.LargeImage = Icones_32.Remover;
        

            ExtGridView.GridView_Atributos objGridView_Atributos_Estilizacao_1 = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            gridView_Participantes.CALTARIX_Ajustar_UI(objGridView_Atributos_Estilizacao_1);

            ExtGridView.GridView_Atributos objGridView_Atributos_Estilizacao_2 = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            gridView_Dicionario.CALTARIX_Ajustar_UI(objGridView_Atributos_Estilizacao_2);
            // Called with the Habilitado field after CALTARIX_Ajustar_UI, so the dictionary grid's
            // editing setup names only the checkbox column.
            gridView_Dicionario.CALTARIX_Definir_Campos_Editaveis(false, "Habilitado");

        }

        /// <summary>
        /// Only the ID of the argument is used: the field is replaced by a new object on a new
        /// connection, and its Carregar reloads the group. When that returns false, the fields and
        /// grids keep their old contents and the connection is still closed.
        /// </summary>
        public void Carregar(clsGrupo_Auditoria_Produto objGrupo_Auditoria_Produto)
        {
            myGrupo_Auditoria_Produto = objGrupo_Auditoria_Produto;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myGrupo_Auditoria_Produto = new clsGrupo_Auditoria_Produto(Util.Sessao.Sessao_Atual, objConexao);
            myGrupo_Auditoria_Produto.ID = objGrupo_Auditoria_Produto.ID;

            if (myGrupo_Auditoria_Produto.Carregar())
            {

                textEdit_Nome.Text = myGrupo_Auditoria_Produto.Nome;
                memoEdit_Observacoes.Text = myGrupo_Auditoria_Produto.Observacoes;
                // Participants load on this open connection, while Carregar_Dicionario gets a
                // separate connection of its own.
                Carregar_Participantes(objConexao);
                Carregar_Dicionario();
            }

            objConexao.Fechar();

        }

        /// <summary>
        /// Uses a connection from the caller so it can run inside an open session. It binds the
        /// first result table of the procedure, called with the group ID, and replaces any earlier
        /// data source.
        /// </summary>
        private void Carregar_Participantes(ConexaoSqlClient objConexao)
        {
            
            Stored_Procedure objSP = new Stored_Procedure("sp_frmAuditoria_Produtos_Detalhe_Carregar_Participantes");
            objSP.Adicionar_Parametro("@gapus_grapr_id", SqlDbType.Int, this.myGrupo_Auditoria_Produto.ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);
            gridControl_Participantes.DataSource = objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads the field list for "Product" and adds a Habilitado bool column that the database
        /// result does not include; each row gets true or false from Possui_Dicionario on the
        /// loaded group.
        /// </summary>
        private void Carregar_Dicionario()
        {
            try
            {
                ConexaoSqlClient objConexao = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                DataSet ds = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Dicionario_Auditoria(objConexao, "Product");

                // Adding the column before the loop makes every row hold a value before the table
                // is bound to the grid.
                DataColumn column = new DataColumn("Habilitado", typeof(bool));
                ds.Tables[0].Columns.Add(column);

                foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (myGrupo_Auditoria_Produto.Possui_Dicionario(dr["ctbcp_COLUMN_NAME"].ToString()))
                        {
                            dr["Habilitado"] = true;
                        }
                        else
                        {
                            dr["Habilitado"] = false;
                        }
                    }

                // The table is bound only after every row has its Habilitado value, so the grid
                // never shows an unfilled checkbox.
                gridControl_Dicionario.DataSource = ds.Tables[0];
                objConexao.Fechar();

            }
            catch (Exception ex)
            {
                // On failure the error is reported and the dictionary grid keeps whatever source
                // it had before.
                Util.Erros.Processar_Erro(ex, null);
            }
        }
    }
}

/*
 * Stores purchase-requisition settings for consumption requests: a write-off movement type, a flag
 * that locks the issuer of a new requisition, which warehouses serve requisitions, and which users
 * approve or consume in each warehouse. The constructor loads everything through
 * Inicializar_Componentes before it attaches any handler, so filling the editors does not write
 * anything back. After that, focusing a warehouse row reloads its user grid, and ticking a box
 * saves at once through the parameter utility or the requisition-user object. The shared
 * myCarregando flag mutes the saving handlers while data is being loaded or a grid is rebound.
 * Each database method opens its own connection and closes it in a finally block, and only if it
 * is still open.
 */
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace BriveVan._Painel_Controle.Parametros.Compras
{
    public partial class uscCompras_Requisicoes_Consumo : UserControl
    {
        /// <summary>
        /// True while controls are being filled from the database. The movement-type and grid
        /// handlers return early when it is set, so programmatic changes are not saved back as user
        /// edits.
        /// </summary>
        private bool myCarregando = false;

        /// <summary>
        /// Loading runs before the handlers are attached. Setting Checked in Carregar, selecting
        /// the movement type and binding the warehouse grid therefore do not fire these handlers.
        /// </summary>
        public uscCompras_Requisicoes_Consumo()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // From here on, each toggle of the issuer-lock box goes to the parameter utility with
            // the sender, whose Tag holds the parameter key.
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.CheckedChanged += (s, e) =>
            {
                Parametros.UtilParametros.Alterar_CheckEdit(s);
            };

            // Saves the chosen movement type's Pkey under the key held in Tag. Clearing the
            // selection saves an empty string instead.
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando) return;

                if (this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento != null)
                    Parametros.UtilParametros.Atualizar_Parametro(null, this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Tag.ToString(), this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento.Pkey, true);
                else
                    Parametros.UtilParametros.Atualizar_Parametro(null, this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Tag.ToString(), string.Empty, true);
            };

            // The user grid always follows the focused warehouse. A group row or an empty grid
            // gives no warehouse, which clears and disables the user section.
            this.gridView_Almoxarifados.FocusedRowChanged += (s, e) =>
            {
                Atualizar_Grid_Usuarios();
            };

            // Both grids save through CellValueChanged. Their check editors have immediate posting
            // turned off, so the event fires when the value is posted, not on every click.
            this.gridView_Almoxarifados.CellValueChanged += GridView_Almoxarifados_CellValueChanged;
            this.gridView_Usuarios.CellValueChanged += GridView_Usuarios_CellValueChanged;

            this.simpleButton_Usuario_Adicionar.Click += (s, e) => { Adicionar_Usuario(); };
            this.simpleButton_Usuario_Remover.Click += (s, e) => { Remover_Usuario(); };
        }

        /// <summary>
        /// Sets myCarregando and the busy state around the whole load. The flag is cleared in
        /// finally, so a failed load still leaves the screen responsive.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Util.Trabalho.Iniciar(true);
            myCarregando = true;

            this.Dock = DockStyle.Fill;

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Almoxarifados, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            });

            // In the warehouse grid, only the "serves requisition" checkbox can be edited. The
            // counters and descriptions come from the stored procedure.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Almoxarifados, new string[] { "almx_requisicao_consumo" });

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Usuarios, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            });

            // In the user grid, only the two permission flags can be edited. The user itself is
            // chosen with the lookup and the Add button.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Usuarios, new string[] { "alrqu_aprova", "alrqu_consome" });

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The Tag carries the parameter key. Carregar reads the stored value with it, and
                // the EditValueChanged handler writes back to it.
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Tag = "ERP_REQ_CONS_SAIDA_MOTY";
                // These settings override the designer values: in code the "all" option is turned
                // off and the movement list is filtered before it is loaded.
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.TODOS;
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Venda = false;
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao, false);

                this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Tag = "ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE";

                this.caltarixFiltro_Usuario_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Usuario_searchLookUpEdit.CALTARIX_Carregar(objConexao);

                // The parameters are read only after both lookups are loaded, so the stored
                // movement type can be selected in a filled list.
                Carregar(objConexao);

                Atualizar_Grid_Almoxarifados(objConexao);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();

                myCarregando = false;
                Util.Trabalho.Descansar();
            }

            // Runs after finally, once myCarregando is false, with its own connection. It fills
            // the user grid for whatever row the warehouse grid focused after binding.
            Atualizar_Grid_Usuarios();
        }

        /// <summary>
        /// Restores the saved settings into the editors. Every miss leads to no selection: the
        /// parameter is absent, its value is blank, or the stored Pkey no longer loads a movement
        /// type.
        /// </summary>
        private void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            BriveVan.Objetos.clsParametro cParametro = new BriveVan.Objetos.clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            cParametro.ID = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Tag.ToString();

            if (cParametro.Carregar())
            {
                if (!cParametro.Valor.IsNullOrWhiteSpace())
                {
                    BriveVan.Objetos.clsTipo_Movimento cTipo_Movimento = new BriveVan.Objetos.clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
                    cTipo_Movimento.Pkey = cParametro.Valor;

                    if (cTipo_Movimento.Carregar())
                        this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = cTipo_Movimento;
                    else
                        this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
                }
                else
                    this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
            }
            else
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;

            // The flag is stored as text with "0" as the default. It is converted to an int and
            // then to a bool, so "1" checks the box and "0" or a missing parameter clears it. A
            // non-numeric value throws and is handled by the caller's catch.
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Checked = Convert.ToBoolean(Convert.ToInt32(BriveVan.Objetos.clsParametro.Pegar(objConexao, this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Tag.ToString(), "0").Valor));
        }

        /// <summary>
        /// Rebinds the warehouse grid to the first table of the stored procedure. When
        /// sAlmx_Pkey_Focar is given, focus moves back to the matching row, so a reload can put the
        /// user on the same warehouse again.
        /// </summary>
        private void Atualizar_Grid_Almoxarifados(CALTARIX.ConexaoSqlClient objConexao, string sAlmx_Pkey_Focar = "")
        {
            CALTARIX.Stored_Procedure cSP = new CALTARIX.Stored_Procedure("sp_uscCompras_Requisicoes_Consumo_Atualizar_Grid_Almoxarifados");
            objConexao.Carregar_Stored_Procedure(cSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dataset_Inteiro);

            this.gridControl_Almoxarifados.DataSource = cSP.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sAlmx_Pkey_Focar))
            {
                // Compares ignoring case, because the key may come back from the database in
                // another case than the one saved in the object. If no row matches, the focus the
                // grid chose after rebinding stays.
                for (int iRow = 0; iRow < this.gridView_Almoxarifados.RowCount; iRow++)
                {
                    string sPkey = this.gridView_Almoxarifados.GetRowCellValue(iRow, "almx_pkey").ToString();

                    if (sPkey.ToUpper() == sAlmx_Pkey_Focar.ToUpper())
                    {
                        this.gridView_Almoxarifados.FocusedRowHandle = iRow;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a light warehouse object that holds only the Pkey and trimmed description of the
        /// focused row, without loading it from the database. It returns null when there is no
        /// focused data row (the handle is negative, which includes group rows) or when the key is
        /// empty.
        /// </summary>
        private BriveVan.Objetos.clsAlmoxarifado Pegar_Almoxarifado_Focado()
        {
            if (this.gridView_Almoxarifados.FocusedRowHandle < 0)
                return null;

            object objPkey = this.gridView_Almoxarifados.GetFocusedRowCellValue("almx_pkey");

            if ((objPkey == null) || (objPkey == DBNull.Value))
                return null;

            return new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual)
            {
                Pkey = objPkey.ToString(),
                Descricao = this.gridView_Almoxarifados.GetFocusedRowCellValue("almx_desc").ToString().Trim()
            };
        }

        /// <summary>
        /// Reloads the users of the focused warehouse. With no warehouse the grid is emptied and
        /// the section is disabled, so Add and Remove cannot act.
        /// </summary>
        private void Atualizar_Grid_Usuarios()
        {
            BriveVan.Objetos.clsAlmoxarifado cAlmoxarifado = Pegar_Almoxarifado_Focado();

            if (cAlmoxarifado == null)
            {
                this.gridControl_Usuarios.DataSource = null;
                this.layoutControlGroup_Usuarios.Enabled = false;
                return;
            }

            // The user section can be edited only when the warehouse serves requisitions. The grid
            // is still loaded so the current assignments stay visible.
            this.layoutControlGroup_Usuarios.Enabled = Convert.ToBoolean(this.gridView_Almoxarifados.GetFocusedRowCellValue("almx_requisicao_consumo"));

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure cSP = new CALTARIX.Stored_Procedure("sp_uscCompras_Requisicoes_Consumo_Atualizar_Grid_Usuarios");
                // The warehouse key is sent as a uniqueidentifier. Guid.Parse throws on a non-GUID
                // key, and the catch below reports that error.
                cSP.Adicionar_Parametro("@alrqu_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(cAlmoxarifado.Pkey));

                objConexao.Carregar_Stored_Procedure(cSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dataset_Inteiro);

                this.gridControl_Usuarios.DataSource = cSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Recounts approvers and consumers from the user grid and writes the totals into the
        /// focused warehouse row. For example, approve flags true,true,false and consume flags
        /// false,true,true give 2 and 2. The warehouse grid's CellValueChanged handler ignores
        /// these two fields, so this write saves nothing.
        /// </summary>
        private void Atualizar_Contadores()
        {
            if (this.gridView_Almoxarifados.FocusedRowHandle < 0)
                return;

            int iQtde_Aprovadores = 0;
            int iQtde_Consumidores = 0;

            // DataRowCount counts data rows only, so a grouped user grid is still counted
            // correctly.
            for (int iRow = 0; iRow < this.gridView_Usuarios.DataRowCount; iRow++)
            {
                if (Convert.ToBoolean(this.gridView_Usuarios.GetRowCellValue(iRow, "alrqu_aprova")))
                    iQtde_Aprovadores++;

                if (Convert.ToBoolean(this.gridView_Usuarios.GetRowCellValue(iRow, "alrqu_consome")))
                    iQtde_Consumidores++;
            }

            this.gridView_Almoxarifados.SetFocusedRowCellValue("Qtde_Aprovadores", iQtde_Aprovadores);
            this.gridView_Almoxarifados.SetFocusedRowCellValue("Qtde_Consumidores", iQtde_Consumidores);
        }

        /// <summary>
        /// Persists the "serves requisition" flag of the edited warehouse. e.Value is the new
        /// value, and the user section is turned on or off to match.
        /// </summary>
        private void GridView_Almoxarifados_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (myCarregando || e.RowHandle < 0 || (e.Column.FieldName != "almx_requisicao_consumo")) 
                return;

            BriveVan.Objetos.clsAlmoxarifado cAlmoxarifado = Pegar_Almoxarifado_Focado();

            if (cAlmoxarifado == null)
                return;

            bool bAtende = Convert.ToBoolean(e.Value);
            CALTARIX.ConexaoSqlClient objConexao = null;
          
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario.Definir_Atende_Requisicao(objConexao, cAlmoxarifado, bAtende);

                this.layoutControlGroup_Usuarios.Enabled = bAtende;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);

                // After a failed save, the grid is reloaded from the database so the checkbox
                // shows the stored value again. The reload keeps focus on the same warehouse, and
                // myCarregando keeps the rebind from being treated as an edit.
                myCarregando = true;
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    Atualizar_Grid_Almoxarifados(objConexao, cAlmoxarifado.Pkey);
                myCarregando = false;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Saves one user's permissions. Both flags are read from the row, so toggling either one
        /// writes the full pair for that user and warehouse.
        /// </summary>
        private void GridView_Usuarios_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (myCarregando || e.RowHandle < 0)
                return;

            if ((e.Column.FieldName != "alrqu_aprova") && (e.Column.FieldName != "alrqu_consome"))
                return;

            BriveVan.Objetos.clsAlmoxarifado cAlmoxarifado = Pegar_Almoxarifado_Focado();

            if (cAlmoxarifado == null)
                return;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario cReq_Usuario = new BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario(Util.Sessao.Sessao_Atual, objConexao);
                cReq_Usuario.Almoxarifado = cAlmoxarifado;
                // The user key comes from the hidden alrqu_cuse_fkey column of the edited row, not
                // from the lookup.
                cReq_Usuario.Usuario = new BriveVan.Objetos.clsUsuario(Util.Sessao.Sessao_Atual) { ID = this.gridView_Usuarios.GetRowCellValue(e.RowHandle, "alrqu_cuse_fkey").ToString() };
                cReq_Usuario.Aprova = Convert.ToBoolean(this.gridView_Usuarios.GetRowCellValue(e.RowHandle, "alrqu_aprova"));
                cReq_Usuario.Consome = Convert.ToBoolean(this.gridView_Usuarios.GetRowCellValue(e.RowHandle, "alrqu_consome"));
                cReq_Usuario.Salvar();

                Atualizar_Contadores();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                // On failure, the user grid is reloaded so the unsaved tick is dropped and the
                // grid shows what is stored.
                Atualizar_Grid_Usuarios();
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Adds the user picked in the lookup to the focused warehouse, with approve and consume
        /// both set to true. Warnings stop the add when no warehouse or no user is selected, or
        /// when the user is already listed.
        /// </summary>
        private void Adicionar_Usuario()
        {
            BriveVan.Objetos.clsAlmoxarifado cAlmoxarifado = Pegar_Almoxarifado_Focado();

            if (cAlmoxarifado == null)
            {
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscCompras_Requisicoes_Consumo__Selecione_Almoxarifado);
                return;
            }

            BriveVan.Objetos.clsUsuario cUsuario = this.caltarixFiltro_Usuario_searchLookUpEdit.Usuario;

            if (cUsuario == null)
            {
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscCompras_Requisicoes_Consumo__Selecione_Usuario);
                return;
            }

            string sNomeUsuario = this.caltarixFiltro_Usuario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.Text.Trim();

            // Checks for a duplicate against the loaded grid, comparing trimmed ID strings. The
            // name used in the warning comes from the lookup text.
            for (int iRow = 0; iRow < this.gridView_Usuarios.DataRowCount; iRow++)
            {
                if (this.gridView_Usuarios.GetRowCellValue(iRow, "alrqu_cuse_fkey").ToString().Trim() == cUsuario.ID.Trim())
                {
                    Util.Mensagem.Exibir_Aviso(string.Format(BriveVan.Idiomas.Mensagens_Telas.uscCompras_Requisicoes_Consumo__Usuario_Ja_Incluido, sNomeUsuario));
                    return;
                }
            }

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario cReq_Usuario = new BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario(Util.Sessao.Sessao_Atual, objConexao);
                cReq_Usuario.Almoxarifado = cAlmoxarifado;
                cReq_Usuario.Usuario = cUsuario;
                cReq_Usuario.Aprova = true;
                cReq_Usuario.Consome = true;
                cReq_Usuario.Salvar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                // Returns after the error, so the lookup keeps its selection and the grids are not
                // refreshed. The finally block still closes the connection.
                return;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }

            // The refresh order matters: the user grid is reloaded before the counters are
            // recounted from it.
            this.caltarixFiltro_Usuario_searchLookUpEdit.CALTARIX_Limpar();

            Atualizar_Grid_Usuarios();
            Atualizar_Contadores();
        }

        /// <summary>
        /// Deletes the focused user's entry for the focused warehouse after a yes/no confirmation
        /// that shows both names. After that it reloads the user grid and recounts the warehouse
        /// totals.
        /// </summary>
        private void Remover_Usuario()
        {
            BriveVan.Objetos.clsAlmoxarifado cAlmoxarifado = Pegar_Almoxarifado_Focado();

            // Both a warehouse and a focused user row are needed. A negative handle means no user
            // is selected, or a group row is focused.
            if ((cAlmoxarifado == null) || (this.gridView_Usuarios.FocusedRowHandle < 0))
            {
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscCompras_Requisicoes_Consumo__Selecione_Usuario_Remover);
                return;
            }

            string sUsuario_Nome = this.gridView_Usuarios.GetFocusedRowCellValue("cuse_desc").ToString().Trim();

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(BriveVan.Idiomas.Mensagens_Telas.uscCompras_Requisicoes_Consumo__Confirma_Remover, sUsuario_Nome, cAlmoxarifado.Descricao)) == DialogResult.No)
                return;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario cReq_Usuario = new BriveVan.Objetos.clsAlmoxarifado_Requisicao_Usuario(Util.Sessao.Sessao_Atual, objConexao);
                cReq_Usuario.Almoxarifado = cAlmoxarifado;
                cReq_Usuario.Usuario = new BriveVan.Objetos.clsUsuario(Util.Sessao.Sessao_Atual) { ID = this.gridView_Usuarios.GetFocusedRowCellValue("alrqu_cuse_fkey").ToString() };
                cReq_Usuario.Excluir();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }

            Atualizar_Grid_Usuarios();
            Atualizar_Contadores();
        }
    }
}

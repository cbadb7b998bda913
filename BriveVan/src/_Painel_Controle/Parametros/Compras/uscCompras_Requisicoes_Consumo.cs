/*
 * Edits the settings for consumption requisitions: a movement type and an emitter-lock flag, each
 * kept as a parameter whose ID sits in the control's Tag, plus, for each almoxarifado, whether it
 * serves requisitions and which users approve or consume there. The constructor builds the layout,
 * then Inicializar_Componentes loads everything over one connection with myCarregando raised, and
 * only after that are the event handlers wired, so setting the initial values triggers no save.
 * Focusing an almoxarifado row reloads the users grid for that row through its own connection.
 * Each checkbox edit, add or remove is passed to the data layer at once, and the almoxarifado
 * row's counters are then recomputed from the users grid. When a save fails, the affected grid is
 * reloaded from the database so it shows the stored state again.
 */
namespace BriveVan._Painel_Controle.Parametros.Compras
{
    using System;

    using System.Windows.Forms;

    using DevExpress.XtraGrid.Views.Base;

    using DevExpress.XtraGrid.Columns;

    using DevExpress.XtraEditors.Repository;

    using CALTARIX;

    using CALTARIX.Extensions;

    using BriveVan.Componentes.Extensoes;
    using BriveVan.Idiomas;
    using BriveVan.Objetos;
    using BriveVan.Componentes.Filtros;
    using BriveVan.Componentes.CALTARIXPainelMensagem;

    /// <summary>User Control para configurar os parâmetros do Modulo de Compras/Requisições de Consumo</summary>
    public partial class uscCompras_Requisicoes_Consumo : System.Windows.Forms.UserControl
    {
        /// <summary>Controle se o usuário control está carregando</summary>
        private bool myCarregando = false;

        /// <summary>Construtor</summary>
        public uscCompras_Requisicoes_Consumo()
        {
            // InitializeComponent must run first, because Inicializar_Componentes sets properties
            // on the controls it creates.
            InitializeComponent();
            // Loading happens before any handler below is subscribed. The values that Carregar
            // writes into the checkbox and the movement lookup therefore cannot fire the save
            // handlers.
            Inicializar_Componentes();

            //--------------------------
            // Eventos
            //--------------------------
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.CheckedChanged += (s, e) =>
            {
                // This handler has no myCarregando guard. It relies on being subscribed after the
                // initial Checked value was set in Carregar.
                UtilParametros.Alterar_CheckEdit(s);
            };
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // myCarregando is raised while values are being set in code, so such changes are
                // not saved back.
                if (this.myCarregando)
                { 
                    return;
                }

                // The Tag holds the parameter ID assigned in Inicializar_Componentes, and it is
                // the same ID Carregar reads from. The Pkey of the selected movement type is
                // stored under that ID.
                if (this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento != null)
                {
                    UtilParametros.Atualizar_Parametro(null, this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Tag.ToString(), this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento.Pkey, true);
                }
                else
                { 
                    // With no movement type selected, an empty string is stored. On the next load
                    // Carregar treats a blank value as "no selection" and sets the lookup to null.
                    UtilParametros.Atualizar_Parametro(null, this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Tag.ToString(), String.Empty, true);
                }
            };
            // This also fires when Atualizar_Grid_Almoxarifados sets FocusedRowHandle to re-focus
            // a row, so the users grid follows that refocus too.
            this.gridView_Almoxarifados.FocusedRowChanged += (s, e) => 
            {
                Atualizar_Grid_Usuarios();
            };
            this.gridView_Almoxarifados.CellValueChanged += GridView_Almoxarifados_CellValueChanged;
            this.gridView_Usuarios.CellValueChanged += GridView_Usuarios_CellValueChanged;
            this.simpleButton_Usuario_Adicionar.Click += (s, e) => 
            { 
                Adicionar_Usuario();
            };
            this.simpleButton_Usuario_Remover.Click += (s, e) =>
            {
                Remover_Usuario();
            };
        }

        /// <summary>Inicializa os componentes do User Control</summary>
        private void Inicializar_Componentes()
        { 
            // Paired with the Descansar call in the finally block below.
            BriveVan.Util.Trabalho.Iniciar(true);
            // Stays true until the finally block, including when loading throws.
            this.myCarregando = true;

            // Ajustes Visuais
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // The almoxarifado grid is not editable as a whole; only the field listed on the next
            // call can be edited.
            this.gridView_Almoxarifados.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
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
            // almx_requisicao_consumo is the only editable field here, and it is also the only
            // column that GridView_Almoxarifados_CellValueChanged acts on.
            this.gridView_Almoxarifados.CALTARIX_Definir_Campos_Editaveis(new string[] { "almx_requisicao_consumo" });

            // Unlike the almoxarifado grid, this one shows the auto-filter row.
            this.gridView_Usuarios.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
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
            // Only the two permission flags can be edited. GridView_Usuarios_CellValueChanged
            // filters on the same two field names.
            this.gridView_Usuarios.CALTARIX_Definir_Campos_Editaveis(new string[] { "alrqu_aprova", "alrqu_consome" });

            // Carregar informações da tela 
            ConexaoSqlClient objConexao = null;
            // A single connection serves every lookup and query in this load, and the finally
            // block closes it whether the load succeeds or fails.
            try
            {
                // The Tag set just below becomes the parameter ID that both Carregar and the
                // EditValueChanged handler use.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Campo MV
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Tag = "ERP_REQ_CONS_SAIDA_MOTY";
                // These lines override the designer values, which allowed the "all" option.
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
                // The lookup is limited to exit movement types and excludes sale movements before
                // its list is loaded on the next line.
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Venda = false;
                // The list has to be loaded before Carregar assigns CALTARIX_Tipo_Movimento from
                // the stored parameter.
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao, false);

                // Outros campos
                this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Tag = "ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE";
                // Tela
                this.caltarixFiltro_Usuario_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // The checkbox Tag must already be set at this point, because Carregar calls
                // Tag.ToString() on it.
                this.caltarixFiltro_Usuario_searchLookUpEdit.CALTARIX_Carregar(objConexao);
                // Fills the movement lookup and the checkbox from stored parameters. The
                // almoxarifado grid is loaded next on the same connection, and an empty focus key
                // leaves the grid's default focus in place.
                Carregar(objConexao);
                Atualizar_Grid_Almoxarifados(objConexao, string.Empty);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                { 
                    objConexao.Fechar();
                }

                this.myCarregando = false;
                Util.Trabalho.Descansar();
            }
            // This call sits outside the try block and runs after the connection is closed,
            // because it opens its own. It is needed because FocusedRowChanged is not yet
            // subscribed when the grid gets its data. If the almoxarifado load failed, no row is
            // focused, so this clears and disables the users group.
            Atualizar_Grid_Usuarios();
        }

        /// <summary>Carrega as informações da tela</summary>
        /// <param name="objConexao">Conexão a ser usado</param>
        private void Carregar(ConexaoSqlClient objConexao)
        { 
            // The parameter object uses the caller's open connection and is looked up by the Tag
            // ID.
            var objParametro_Valor = new clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            // Campo MV
            objParametro_Valor.ID = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Tag.ToString();
            // Three cases end with an empty lookup: the parameter does not exist, its value is
            // blank, or the stored Pkey no longer loads a movement type.
            if (objParametro_Valor.Carregar())
            {
                if (!objParametro_Valor.Valor.IsNullOrWhiteSpace())
                {
                    clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
                    // The stored value is the movement type Pkey, as written by the
                    // EditValueChanged handler.
                    objTipo_Movimento.Pkey = objParametro_Valor.Valor;
                    if (objTipo_Movimento.Carregar())
                    {
                        this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = objTipo_Movimento;
                    }
                    else
                    {
                        this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
                    }
                }
                else
                {
                    this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
                }
            }
            else
            {
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
            }            

            // Outros Campos
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, 
                                                                                                                                   this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Tag.ToString(), "0").Valor));
        }

        /// <summary>Atualiza o grid de Almoxarifados</summary>
        /// <param name="objConexao">Objeto de conexão já aberto</param>
        /// <param name="sAlmx_Pkey_Focar">Pkey do almoxarifado do foco a ser definido depois</param>
        private void Atualizar_Grid_Almoxarifados(ConexaoSqlClient objConexao, string sAlmx_Pkey_Focar)
        { 
            // The procedure takes no parameters and returns every almoxarifado row the grid shows;
            // only the first table of the result is bound.
            Stored_Procedure objSp = new Stored_Procedure("sp_uscCompras_Requisicoes_Consumo_Atualizar_Grid_Almoxarifados");
            objConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // Replacing the DataSource rebinds the whole grid, so any earlier focus is lost unless
            // the loop below restores it.
            this.gridControl_Almoxarifados.DataSource = objSp.Retorno_DataSet.Tables[0];
            if (!string.IsNullOrWhiteSpace(sAlmx_Pkey_Focar))
            {
                for(int i = 0; i < this.gridView_Almoxarifados.RowCount; i++)
                { 
                    // The Pkey comparison ignores case. The first matching row gets the focus, and
                    // if none matches, the grid keeps its default focus.
                    if (this.gridView_Almoxarifados.GetRowCellValue(i, "almx_pkey").ToString().ToUpper() == sAlmx_Pkey_Focar.ToUpper())
                    {
                        this.gridView_Almoxarifados.FocusedRowHandle = i;
                        break;
                    }
                }
            }
        }

        /// <summary>Busca o almoxarifado focado</summary>
        /// <returns></returns>
        private clsAlmoxarifado Pegar_Almoxarifado_Focado()
        {
            // A negative handle means no data row has focus, for example on an empty grid or a
            // group row.
            if (this.gridView_Almoxarifados.FocusedRowHandle >= 0)
            { 
                var valorPkey = this.gridView_Almoxarifados.GetFocusedRowCellValue("almx_pkey");
                if (valorPkey != null && valorPkey != DBNull.Value)
                {
                    // Only Pkey and Descricao are filled from the grid row, and nothing is loaded
                    // from the database. The result is built anew from the focused row on each
                    // call.
                    return new clsAlmoxarifado(Util.Sessao.Sessao_Atual)
                    {
                        Pkey = valorPkey.ToString(),
                        Descricao = this.gridView_Almoxarifados.GetFocusedRowCellValue("almx_desc").ToString().Trim()
                    };
                }
            }

            return null;
        }

        /// <summary>Atualiza os Usuários do Grid conforme o almoxarifado focado</summary>
        private void Atualizar_Grid_Usuarios()
        { 
            var objAlmoxarifado = Pegar_Almoxarifado_Focado();
            if (objAlmoxarifado == null)
            { 
                // With no almoxarifado focused, the users grid is emptied and its whole group,
                // including the lookup and both buttons, is disabled.
                this.gridControl_Usuarios.DataSource = null;
                this.layoutControlGroup_Usuarios.Enabled = false;
                return;
            }

            // Users can only be managed for an almoxarifado whose "serves requisition" flag is
            // set. The grid is still filled below even when the group is disabled.
            this.layoutControlGroup_Usuarios.Enabled = Convert.ToBoolean(this.gridView_Almoxarifados.GetFocusedRowCellValue("almx_requisicao_consumo"));

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_uscCompras_Requisicoes_Consumo_Atualizar_Grid_Usuarios");
                // The almoxarifado Pkey must parse as a Guid. If it does not, Guid.Parse throws
                // and the error goes to Processar_Erro, leaving the previous DataSource in place.
                objSP.Adicionar_Parametro("@alrqu_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                this.gridControl_Usuarios.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                { 
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>Atualiza os campos de contador dos almxoarifados</summary>
        private void Atualizar_Contadores()
        { 
            // The counters are written into the focused almoxarifado row, so there must be one.
            if (this.gridView_Almoxarifados.FocusedRowHandle < 0)
            { 
                return;
            }

            int qtAprovadores = 0;
            int qtConsumidores = 0;
            // DataRowCount counts only data rows, so group rows are skipped. For example, with
            // three users where two approve and all three consume, the loop gives 2 and 3.
            for (int i = 0; i < this.gridView_Usuarios.DataRowCount; i++)
            { 
                if (Convert.ToBoolean(this.gridView_Usuarios.GetRowCellValue(i, "alrqu_aprova")))
                { 
                    qtAprovadores++;
                }
                if (Convert.ToBoolean(this.gridView_Usuarios.GetRowCellValue(i, "alrqu_consome")))
                { 
                    qtConsumidores++;
                }
            }
            // These writes raise CellValueChanged on the almoxarifado grid. The handler returns
            // early for any field other than almx_requisicao_consumo, so they trigger no save.
            this.gridView_Almoxarifados.SetFocusedRowCellValue("Qtde_Aprovadores", qtAprovadores);
            this.gridView_Almoxarifados.SetFocusedRowCellValue("Qtde_Consumidores", qtConsumidores);
        }

        /// <summary>Evento Disparado quando o valor de uma celula do Grid Almoxarifado muda</summary>
        /// <param name="sender">Grid que disparou o evento</param>
        /// <param name="e">Propriedades do evento</param>
        private void GridView_Almoxarifados_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Changes made while loading, on non-data rows, or to any other column (including the
            // counter columns set by Atualizar_Contadores) are ignored.
            if (this.myCarregando || e.RowHandle < 0 || e.Column.FieldName != "almx_requisicao_consumo")
            {
                return;
            }

            var objAlmoxarifado = Pegar_Almoxarifado_Focado();
            if (objAlmoxarifado == null)
            {
                return;
            }

            ConexaoSqlClient objConexao = null;
            // The new checkbox value is taken from the event arguments rather than read back from
            // the row.
            bool atende = Convert.ToBoolean(e.Value);
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsAlmoxarifado_Requisicao_Usuario.Definir_Atende_Requisicao(objConexao, objAlmoxarifado, atende);
                // The users group follows the new flag, matching the rule applied in
                // Atualizar_Grid_Usuarios.
                this.layoutControlGroup_Usuarios.Enabled = atende;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);

                // The flag is raised while the grid is reloaded, so changes caused by the reload
                // are ignored by the guarded handlers.
                this.myCarregando = true;
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    // Reloads from the database and re-focuses the same almoxarifado so its
                    // checkbox shows the stored value again. This happens only when the connection
                    // exists and is open.
                    Atualizar_Grid_Almoxarifados(objConexao, objAlmoxarifado.Pkey);
                }
                this.myCarregando = false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                { 
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>Evento Disparado quando o valor de uma celula do Grid Usuarios muda</summary>
        /// <param name="sender">Grid que disparou o evento</param>
        /// <param name="e">Propriedades do evento</param>
        private void GridView_Usuarios_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.myCarregando || e.RowHandle < 0)
            {
                return;
            }
            if (e.Column.FieldName != "alrqu_aprova" && e.Column.FieldName != "alrqu_consome")
            {
                return;
            }

            var objAlmoxarifado = Pegar_Almoxarifado_Focado();
            if (objAlmoxarifado == null)
            {
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Both flags are read from the row, not just the one that changed, so each save
                // sends the full pair for this user.
                clsAlmoxarifado_Requisicao_Usuario objAlmx_Usuario = new clsAlmoxarifado_Requisicao_Usuario(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Almoxarifado = objAlmoxarifado,
                    Usuario = new clsUsuario(Util.Sessao.Sessao_Atual) { ID = this.gridView_Usuarios.GetRowCellValue(e.RowHandle, "alrqu_cuse_fkey").ToString() },
                    Aprova = Convert.ToBoolean(this.gridView_Usuarios.GetRowCellValue(e.RowHandle, "alrqu_aprova")),
                    Consome = Convert.ToBoolean(this.gridView_Usuarios.GetRowCellValue(e.RowHandle, "alrqu_consome")),
                };
                objAlmx_Usuario.Salvar();
                
                // Runs only after a successful save, so the counters show what was saved.
                Atualizar_Contadores();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);

                // On failure the users grid is reloaded from the database, which discards the
                // edited value.
                Atualizar_Grid_Usuarios();
            }            
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>Adicionar Usuário ao almoxarifado</summary>
        private void Adicionar_Usuario()
        {
            var objAlmoxarifado = Pegar_Almoxarifado_Focado();
            if (objAlmoxarifado == null)
            {
                // A user can only be added against a focused almoxarifado.
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.uscCompras_Requisicoes_Consumo__Selecione_Almoxarifado);
                return;
            }

            var objUsuario = this.caltarixFiltro_Usuario_searchLookUpEdit.Usuario;
            if (objUsuario == null)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.uscCompras_Requisicoes_Consumo__Selecione_Usuario);
                return;
            }

            // The displayed user name is used only in the duplicate warning message.
            string sNome_Usuario = this.caltarixFiltro_Usuario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.Text.Trim();

            // Verificar se o mesmo já existe na Grid
            for(int i = 0; i < this.gridView_Usuarios.DataRowCount; i++)
            { 
                // The duplicate check looks only at the rows currently in the users grid and
                // compares trimmed IDs with case sensitivity, unlike the Pkey match in
                // Atualizar_Grid_Almoxarifados.
                if (this.gridView_Usuarios.GetRowCellValue(i, "alrqu_cuse_fkey").ToString().Trim() == objUsuario.ID.Trim())
                {
                    Util.Mensagem.Exibir_Aviso(String.Format(Mensagens_Telas.uscCompras_Requisicoes_Consumo__Usuario_Ja_Incluido, sNome_Usuario));
                    return;
                }
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // A newly added user starts with both the approve and the consume rights.
                clsAlmoxarifado_Requisicao_Usuario objAlmx_Usuario = new clsAlmoxarifado_Requisicao_Usuario(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Almoxarifado = objAlmoxarifado,
                    Usuario = objUsuario,
                    Aprova = true,
                    Consome = true
                };
                objAlmx_Usuario.Salvar();
            }
            catch (Exception ex)
            { 
                Util.Erros.Processar_Erro(ex);
                // Returning here skips the clear and the refresh below, so the lookup keeps the
                // chosen user after a failed save.
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // The grid is reloaded before the counters are recomputed, because
            // Atualizar_Contadores reads the users grid rows.
            this.caltarixFiltro_Usuario_searchLookUpEdit.CALTARIX_Limpar();
            Atualizar_Grid_Usuarios();
            Atualizar_Contadores();
        }

        /// <summary>Remover o Usuário do almoxarifado</summary>
        private void Remover_Usuario()
        { 
            var objAlmoxarifado = Pegar_Almoxarifado_Focado();
            // Both an almoxarifado and a focused user row are required. A negative handle means no
            // data row is focused.
            if (objAlmoxarifado == null || this.gridView_Usuarios.FocusedRowHandle < 0)
            { 
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.uscCompras_Requisicoes_Consumo__Selecione_Usuario_Remover);
                return;
            }

            string sNome_Usuario = this.gridView_Usuarios.GetFocusedRowCellValue("cuse_desc").ToString().Trim();
            // The confirmation message is filled with the user's name and the almoxarifado
            // description, which comes from Pegar_Almoxarifado_Focado.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format(Mensagens_Telas.uscCompras_Requisicoes_Consumo__Confirma_Remover, sNome_Usuario, objAlmoxarifado.Descricao)) == DialogResult.No)
            { 
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Only the almoxarifado and the user ID are set, since the flags play no part in
                // removing the link.
                clsAlmoxarifado_Requisicao_Usuario objAlmx_Usuario = new clsAlmoxarifado_Requisicao_Usuario(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Almoxarifado = objAlmoxarifado,
                    Usuario = new clsUsuario(Util.Sessao.Sessao_Atual) { ID = this.gridView_Usuarios.GetFocusedRowCellValue("alrqu_cuse_fkey").ToString() }
                };
                objAlmx_Usuario.Excluir();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // As in Adicionar_Usuario, the reload must come before the recount. A failed removal
            // returns early and leaves both the grid and the counters untouched.
            Atualizar_Grid_Usuarios();
            Atualizar_Contadores();
        }
    }
}

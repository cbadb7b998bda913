/*
 * Builds or edits one volume (a named package with weight, dimensions and packaging) and picks how
 * much of each pending item goes into it. One of the three Carregar overloads must be called after
 * construction: it keeps the note, production programming or invoice in a field, optionally
 * reloads an existing volume, and fills the grid from a stored procedure. The user then sets
 * Qtde_Volume per row, either by editing the cell (checked by GridView_Itens_ValidatingEditor) or
 * by scanning codes into the barcode field (Localizar, then Localizar_Por_Produto). Salvar, passed
 * in as the confirm action, writes everything back inside one transaction: it deletes any previous
 * volume and inserts a fresh volume plus one item per row with a positive quantity.
 */
using System;
using CALTARIX.Extensions;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /* PROCEDURES */

    /*
     sp_frmNota_Fiscal_Propria_Volumes_Novo_Atualizar_Grid @fiov_pkey uniqueidentifier,
                                                           @fiou_pkey char(15)

     sp_frmNota_Fiscal_Propria_Volumes_Novo_Atualizar_Grid_Prom @fiov_pkey uniqueidentifier,
                                                                @prom_id int

     sp_frmNota_Fiscal_Propria_Volumes_Novo_Atualizar_Grid_Invoice @fiov_pkey uniqueidentifier,
                                                                   @invoi_id int
     * */

    public partial class frmNota_Fiscal_Propria_Volumes_Novo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Volume being edited; null means a new volume. Carregar sets it only when a volume is
        /// passed in, and Salvar replaces it with the newly inserted record.
        /// </summary>
        private BriveVan.Objetos.clsNota_Fiscal_Propria_Volume myNota_Fiscal_Propria_Volume;
        /// <summary>
        /// Set only by the note overload of Carregar; the other overloads leave it null, and it is
        /// passed as is to the saved volume in Salvar.
        /// </summary>
        private BriveVan.Objetos.clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        /// <summary>
        /// Set only by the production programming overload of Carregar; otherwise it stays null and
        /// is saved as null.
        /// </summary>
        private BriveVan.Objetos.clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;
        /// <summary>
        /// Set only by the invoice overload of Carregar; otherwise it stays null and is saved as
        /// null.
        /// </summary>
        private BriveVan.Objetos.clsInvoice myInvoice;

        /// <summary>
        /// Handlers are attached before Inicializar_Componentes runs, which configures the grid and
        /// fills the packaging lookup from the database, so the form needs a working connection
        /// string at construction time.
        /// </summary>
        public frmNota_Fiscal_Propria_Volumes_Novo()
        {
            InitializeComponent();

            // Evento DevExpress
            gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;

            // Eventos customizados
            this.textEdit_CodBar.KeyDown += TextEdit_CodBar_KeyDown;

            // Eventos uscFiltros
            this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += Controle_SearchLookUpEdit_EditValueChanged;

            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Refreshes the dimensions text from the chosen packaging. It clears the field first, so
        /// an empty selection leaves no stale dimensions behind.
        /// </summary>
        private void Controle_SearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            e.ToString();

            this.textEdit_Dimensoes.Text = string.Empty;

            // Skips the database when nothing is selected or the selection has an empty ID.
            if (this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Embalagem_Despacho != null && 
                !string.IsNullOrEmpty(this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Embalagem_Despacho.ID))
            {
                CALTARIX.ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    BriveVan.Objetos.clsEmbalagem_Despacho objEmbalagem_Despacho = new Objetos.clsEmbalagem_Despacho(Util.Sessao.Sessao_Atual, objConexao);
                    objEmbalagem_Despacho.ID = this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Embalagem_Despacho.ID;
                    // Dimensoes is read after Carregar, so it holds the stored value for that ID
                    // rather than anything from the lookup control.
                    objEmbalagem_Despacho.Carregar();

                    this.textEdit_Dimensoes.Text = objEmbalagem_Despacho.Dimensoes;
                }
                finally
                {
                    // The connection is closed only when it is still open, and the finally block
                    // still runs if Carregar throws.
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Only Enter starts a lookup, so a scanner that ends its input with Return adds the
        /// scanned item at once.
        /// </summary>
        private void TextEdit_CodBar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // The text is trimmed but its case is kept; Localizar_Por_Produto compares it
                // against upper-cased row codes.
                this.Localizar(this.textEdit_CodBar.Text.Trim());
            }
        }

        /// <summary>
        /// Parses the scanned text and then always clears and refocuses the barcode field, ready
        /// for the next scan.
        /// </summary>
        private void Localizar(string sCodigo)
        {
            // Empty or blank input never touches the database; it just resets the field.
            if (sCodigo.IsNullOrWhiteSpace())
            {
                this.textEdit_CodBar.Text = string.Empty;
                this.textEdit_CodBar.Focus();
                return;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;

            // Shows the busy indicator; it is turned off again below by Util.Trabalho.Descansar.
            Util.Trabalho.Iniciar(true);

            objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // A '}' splits the text into code and quantity, the quantity given in hundredths. For
            // example "ABC}250" yields code "ABC" and quantity 2.50; "ABC}x" fails to parse, so
            // nothing is added and no warning is shown. Any text after a second '}' is ignored.
            if (sCodigo.Split('}').Length > 1)
            {
                decimal dQuantidade;
                if (decimal.TryParse(sCodigo.Split('}')[1], out dQuantidade))
                {
                    dQuantidade /= 100;

                    this.Localizar_Por_Produto(objConexao, sCodigo.Split('}')[0], dQuantidade);
                }
            }
            else
            {
                // Without '}' the quantity passed is 0, which Localizar_Por_Produto turns into one
                // unit.
                this.Localizar_Por_Produto(objConexao, sCodigo, 0);
            }

            objConexao.Fechar();

            Util.Trabalho.Descansar();

            this.textEdit_CodBar.Text = string.Empty;
            this.textEdit_CodBar.Focus();
        }

        /// <summary>
        /// Adds the quantity to the first grid row whose code, short code or GTIN matches sCodigo.
        /// Row codes are trimmed and upper-cased before comparing, while sCodigo is compared
        /// exactly as passed.
        /// </summary>
        private void Localizar_Por_Produto(CALTARIX.ConexaoSqlClient objConexao, string sCodigo, decimal dQuantidade_Sugerida = 0)
        {
            // Zero stands for "no quantity given", so plain scans without '}' add one unit.
            if (dQuantidade_Sugerida == 0)
            {
                dQuantidade_Sugerida  = 1;
            }

            bool bEncontrado = false;
            for (int i = 0; i <= this.gridView_Itens.DataRowCount - 1; i++)
            {
                string sProduto_Codigo = this.gridView_Itens.GetRowCellValue(i, "Codigo").ToString();
                string sProduto_Resumo = this.gridView_Itens.GetRowCellValue(i, "prod_codigo_resumido").ToString();
                string sProduto_GTIN = this.gridView_Itens.GetRowCellValue(i, "prod_codigo_gtin").ToString();
                // Reads the description column; this is the text shown in the warning.
                string sProduto_Apelido = this.gridView_Itens.GetRowCellValue(i, "fiot_prod_desc").ToString();

                decimal dQuantidade_Pendente = Convert.ToDecimal(this.gridView_Itens.GetRowCellValue(i, "Qtde_Pendente"));
                decimal dQuantidade_Volume = Convert.ToDecimal(this.gridView_Itens.GetRowCellValue(i, "Qtde_Volume"));

                // The loop stops at the first row that matches. Other rows with the same code are
                // never reached, even when that first row has no room left.
                if (sProduto_Codigo.Trim().ToUpper() == sCodigo || sProduto_Resumo.Trim().ToUpper() == sCodigo
                    || sProduto_GTIN.Trim().ToUpper() == sCodigo)
                {
                    // The row's free room is Qtde_Pendente minus Qtde_Volume. For example, pending
                    // 10 and volume 8 leave 2, so a quantity of 2 is added but 3 shows the warning
                    // and leaves the row unchanged.
                    if (dQuantidade_Pendente - dQuantidade_Volume >= dQuantidade_Sugerida)
                    {
                        this.gridView_Itens.SetRowCellValue(i, "Qtde_Volume", dQuantidade_Volume + dQuantidade_Sugerida);

                        bEncontrado = true;

                        break;
                    }
                    else
                    {
                        Util.Mensagem.Exibir_Aviso("A quantidade adicionada (" + dQuantidade_Sugerida.ToString("N2") + " unidades) do item [" +
                                                    sProduto_Codigo + "]-[" + sProduto_Apelido + "] supera a quantidade pendente no volume.", this);

                        // The row counts as found even when the quantity was refused, so the user
                        // sees only the over-quantity warning and not the not-found one as well.
                        bEncontrado = true;

                        break;
                    }
                }
            }

            // Shown only when no row matched any of the three codes.
            if (bEncontrado == false)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum item foi encontrado com o código informado.", this);
            }
        }

        /// <summary>
        /// Checks manual edits of Qtde_Volume before the grid accepts them; other editable columns
        /// pass through.
        /// </summary>
        private void GridView_Itens_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            if (view.FocusedColumn.FieldName == "Qtde_Volume")
            {
                decimal dQuantidade_Pendente;
                decimal decResult;

                // Non-numeric text is refused with a message and the editor stays open.
                if (!decimal.TryParse(e.Value.ToString(), out decResult))
                {
                    e.ErrorText = "Valor inválido.";
                    e.Valid = false;
                    return;
                }

                dQuantidade_Pendente = Convert.ToDecimal(view.GetFocusedRowCellValue("Qtde_Pendente"));

                // Only the upper bound is checked: a typed value may equal Qtde_Pendente but not
                // exceed it. Unlike a scan, the whole pending amount is the limit, not what
                // remains after the current volume quantity.
                if (Convert.ToDecimal(e.Value) > dQuantidade_Pendente)
                {
                    e.ErrorText = "A quantidade informada supera a quantidade pendente.";
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Sets the standard buttons: the confirm button runs Salvar and the cancel button closes
        /// the form without saving.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this,  Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, 
                                                     Util.Guidelines.eTipo_Acao_Confirmacao.Salvar,
                                                     Util.Guidelines.eTipo_Acao_Desistencia.Fechar, 
                                                     this.Salvar, delegate() { this.Close(); });

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos atributos =
            new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Itens, atributos);
            // Of all the columns, only these three can be edited; the quantity and the
            // description/alias texts typed here are what Salvar stores.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Itens, "Qtde_Volume",
                                                                                    "fiot_prod_desc", "fiot_prod_alia");

            // Identificação must be filled before Salvar goes on, through
            // CALTARIX_Executar_Validacao.
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Nome, "Identificação");

            // PV Item starts hidden; only the note overload of Carregar shows it again.
            this.gridColumn_PV_Item.Visible = false;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.CALTARIX_Carregar(objConexao);
            objConexao.Fechar();
        }

        /// <summary>
        /// Fills the grid for a note. Passing a volume switches to edit mode; passing null prepares
        /// a new volume.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria_Volume objNota_Fiscal_Propria_Volume,
                            BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            this.myNota_Fiscal_Propria = objNota_Fiscal_Propria;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The volume is reloaded by ID from the database rather than taken from the argument.
            // If Carregar returns false, the field is still set, so the form stays in edit mode
            // with empty name and notes.
            if (objNota_Fiscal_Propria_Volume != null)
            {
                this.myNota_Fiscal_Propria_Volume = new BriveVan.Objetos.clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, objConexao);
                this.myNota_Fiscal_Propria_Volume.ID = objNota_Fiscal_Propria_Volume.ID;
                if (this.myNota_Fiscal_Propria_Volume.Carregar())
                {
                    this.textEdit_Nome.Text = this.myNota_Fiscal_Propria_Volume.Nome;
                    this.memoEdit_Observacoes.Text = this.myNota_Fiscal_Propria_Volume.Observacoes;
                }
            }

            CALTARIX.Stored_Procedure proc = new CALTARIX.Stored_Procedure("sp_frmNota_Fiscal_Propria_Volumes_Novo_Atualizar_Grid");

            //// Edição
            if (this.myNota_Fiscal_Propria_Volume != null)
            {
                // In edit mode the procedure also receives the volume key; a new volume sends
                // DBNull.
                proc.Adicionar_Parametro("@fiov_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(this.myNota_Fiscal_Propria_Volume.ID));
            }

            //// Novo
            else
            {
                proc.Adicionar_Parametro("@fiov_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);
            }

            proc.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, this.myNota_Fiscal_Propria.Pkey);
            
            objConexao.Carregar_Stored_Procedure(proc);

            // Recomputes Qtde_Pendente for each row before binding. With pending 10 and launched
            // 4, a new volume shows 6 (10 - 4), while edit mode shows 4 + (10 - 4) = 10.
            foreach (System.Data.DataRow row in proc.Retorno_DataSet.Tables[0].Rows)
            {
                decimal dQuantidade_Abatida = Convert.ToDecimal(row["Qtde_Pendente"]) - Convert.ToDecimal(row["Qtde_Lancada"]);
                if (this.myNota_Fiscal_Propria_Volume == null)
                {
                    row["Qtde_Pendente"] = dQuantidade_Abatida;
                }
                else
                {
                    row["Qtde_Pendente"] = (Convert.ToDecimal(row["Qtde_Lancada"]) + dQuantidade_Abatida);
                }
            }
            
            // Binding after the recomputation means the grid shows the adjusted values from the
            // start.
            this.gridControl_Itens.DataSource = proc.Retorno_DataSet.Tables[0];

            this.gridColumn_PV_Item.Visible = true;
            // Puts PV Item directly after the description column, and only in this overload.
            this.gridColumn_PV_Item.VisibleIndex = (this.gridColumn_Descricao.VisibleIndex + 1);

            objConexao.Fechar();
        }

        /// <summary>
        /// Fills the grid for a production programming. Lote is hidden and also kept out of the
        /// column chooser, so the user cannot show it again.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria_Volume objNota_Fiscal_Propria_Volume,
                            BriveVan.Objetos.clsOrdem_Producao_Programacao objOrdem_Producao_Programacao)
        {
            this.myOrdem_Producao_Programacao = objOrdem_Producao_Programacao;

            this.gridView_Itens.Columns["Lote"].Visible = false;
            this.gridView_Itens.Columns["Lote"].OptionsColumn.ShowInCustomizationForm = false;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            if (objNota_Fiscal_Propria_Volume != null)
            {
                this.myNota_Fiscal_Propria_Volume = new BriveVan.Objetos.clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, objConexao);
                this.myNota_Fiscal_Propria_Volume.ID = objNota_Fiscal_Propria_Volume.ID;
                if (this.myNota_Fiscal_Propria_Volume.Carregar())
                {
                    this.textEdit_Nome.Text = this.myNota_Fiscal_Propria_Volume.Nome;
                    this.memoEdit_Observacoes.Text = this.myNota_Fiscal_Propria_Volume.Observacoes;
                }
            }

            CALTARIX.Stored_Procedure proc = new CALTARIX.Stored_Procedure("sp_frmNota_Fiscal_Propria_Volumes_Novo_Atualizar_Grid_Prom");

            //// Edição
            if (this.myNota_Fiscal_Propria_Volume != null)
            {
                proc.Adicionar_Parametro("@fiov_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(this.myNota_Fiscal_Propria_Volume.ID));
            }

            //// Novo
            else
            {
                proc.Adicionar_Parametro("@fiov_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);
            }

            // The programming ID is the only key sent besides the volume key.
            proc.Adicionar_Parametro("@prom_id", System.Data.SqlDbType.Int, this.myOrdem_Producao_Programacao.ID);

            objConexao.Carregar_Stored_Procedure(proc);

            // Same recomputation as the note overload: a new volume shows pending minus launched,
            // and edit mode shows launched plus that difference.
            foreach (System.Data.DataRow row in proc.Retorno_DataSet.Tables[0].Rows)
            {
                decimal dQuantidade_Abatida = Convert.ToDecimal(row["Qtde_Pendente"]) - Convert.ToDecimal(row["Qtde_Lancada"]);
                if (this.myNota_Fiscal_Propria_Volume == null)
                {
                    row["Qtde_Pendente"] = dQuantidade_Abatida;
                }
                else
                {
                    row["Qtde_Pendente"] = (Convert.ToDecimal(row["Qtde_Lancada"]) + dQuantidade_Abatida);
                }
            }
            
            this.gridControl_Itens.DataSource = proc.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
        }

        /// <summary>
        /// Fills the grid for an invoice, with Lote hidden exactly as in the production overload.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria_Volume objNota_Fiscal_Propria_Volume,
                             BriveVan.Objetos.clsInvoice objInvoice)
        {
            this.myInvoice = objInvoice;

            this.gridView_Itens.Columns["Lote"].Visible = false;
            this.gridView_Itens.Columns["Lote"].OptionsColumn.ShowInCustomizationForm = false;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            if (objNota_Fiscal_Propria_Volume != null)
            {
                this.myNota_Fiscal_Propria_Volume = new BriveVan.Objetos.clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, objConexao);
                this.myNota_Fiscal_Propria_Volume.ID = objNota_Fiscal_Propria_Volume.ID;
                if (this.myNota_Fiscal_Propria_Volume.Carregar())
                {
                    this.textEdit_Nome.Text = this.myNota_Fiscal_Propria_Volume.Nome;
                    this.memoEdit_Observacoes.Text = this.myNota_Fiscal_Propria_Volume.Observacoes;
                }
            }

            CALTARIX.Stored_Procedure proc = new CALTARIX.Stored_Procedure("sp_frmNota_Fiscal_Propria_Volumes_Novo_Atualizar_Grid_Invoice");

            //// Edição
            if (this.myNota_Fiscal_Propria_Volume != null)
            {
                proc.Adicionar_Parametro("@fiov_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(this.myNota_Fiscal_Propria_Volume.ID));
            }

            //// Novo
            else
            {
                proc.Adicionar_Parametro("@fiov_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value);
            }

            // The invoice ID is the only key sent besides the volume key.
            proc.Adicionar_Parametro("@invoi_id", System.Data.SqlDbType.Int, this.myInvoice.ID);

            objConexao.Carregar_Stored_Procedure(proc);

            // Same recomputation as the other overloads, using the rows returned for the invoice.
            foreach (System.Data.DataRow row in proc.Retorno_DataSet.Tables[0].Rows)
            {
                decimal dQuantidade_Abatida = Convert.ToDecimal(row["Qtde_Pendente"]) - Convert.ToDecimal(row["Qtde_Lancada"]);
                if (this.myNota_Fiscal_Propria_Volume == null)
                {
                    row["Qtde_Pendente"] = dQuantidade_Abatida;
                }
                else
                {
                    row["Qtde_Pendente"] = (Convert.ToDecimal(row["Qtde_Lancada"]) + dQuantidade_Abatida);
                }
            }
            
            this.gridControl_Itens.DataSource = proc.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
        }

        /// <summary>
        /// Saves the volume. It stops with no database work when validation fails or every row has
        /// quantity zero.
        /// </summary>
        private void Salvar()
        {
            if (this.caltarixValidacao.CALTARIX_Executar_Validacao() == false)
            {
                return;
            }

            bool bPossui_Quantidade = false;
            // Checks that at least one row has a quantity above zero; negative values do not
            // count.
            for (int i = 0; i <= this.gridView_Itens.DataRowCount - 1; i++)
            {
                if (Convert.ToDecimal(this.gridView_Itens.GetRowCellValue(i, "Qtde_Volume")) > 0)
                {
                    bPossui_Quantidade = true;
                    break;
                }
            }

            if (bPossui_Quantidade == false)
            {
                Util.Mensagem.Exibir_Aviso("Ao menos um produto deve ter quantidade informada.");
                return;
            }

            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The delete, the volume insert and all item inserts run inside this one transaction.
            objConexao.Transacao_Begin();

            // Editing is done by deleting the previous volume and inserting a new one, so the
            // saved volume gets a new record and not an update of the old one.
            if (this.myNota_Fiscal_Propria_Volume != null)
            {
                BriveVan.Objetos.clsNota_Fiscal_Propria_Volume objVolume_Anterior = new BriveVan.Objetos.clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, objConexao);
                objVolume_Anterior.ID = this.myNota_Fiscal_Propria_Volume.ID;
                objVolume_Anterior.Excluir();
            }

            // The three source fields are all copied; in practice two of them are null, depending
            // on which Carregar overload was used.
            this.myNota_Fiscal_Propria_Volume = new BriveVan.Objetos.clsNota_Fiscal_Propria_Volume(Util.Sessao.Sessao_Atual, objConexao);
            this.myNota_Fiscal_Propria_Volume.Nota_Fiscal_Propria = this.myNota_Fiscal_Propria;
            this.myNota_Fiscal_Propria_Volume.Ordem_Producao_Programacao = this.myOrdem_Producao_Programacao;
            this.myNota_Fiscal_Propria_Volume.Invoice = this.myInvoice;
            this.myNota_Fiscal_Propria_Volume.Nome = this.textEdit_Nome.Text.Trim();
            this.myNota_Fiscal_Propria_Volume.Observacoes = this.memoEdit_Observacoes.Text.Trim();
            this.myNota_Fiscal_Propria_Volume.Peso = this.caltarixTextEditNumero_Peso.Valor;
            this.myNota_Fiscal_Propria_Volume.Dimensao = this.textEdit_Dimensoes.Text;
            this.myNota_Fiscal_Propria_Volume.Embalagem_Despacho = this.uscFiltro_Embalagem_Despacho_searchLookUpEdit1.Embalagem_Despacho;
            this.myNota_Fiscal_Propria_Volume.Inserir();

            // One item is inserted per row with quantity above zero. Rows at zero are left out, so
            // lowering a row to zero removes it from the saved volume.
            for (int i = 0; i <= this.gridView_Itens.DataRowCount - 1; i++)
            {
                if (Convert.ToDecimal(this.gridView_Itens.GetRowCellValue(i, "Qtde_Volume")) > 0)
                {
                    BriveVan.Objetos.clsNota_Fiscal_Propria_Volume_Item objNotaFiscalPropriaVolumeItem =
                    new Objetos.clsNota_Fiscal_Propria_Volume_Item(Util.Sessao.Sessao_Atual, objConexao)
                    {
                        Nota_Fiscal_Propria_Volume = this.myNota_Fiscal_Propria_Volume,
                        Nota_Fiscal_Propria_Item = new Objetos.clsNota_Fiscal_Propria_Item((BriveVan.Objetos.clsSessao)null) { Pkey = this.gridView_Itens.GetRowCellValue(i, "fiot_pkey").ToString() },
                        Ordem_Producao_Alocacao = new Objetos.clsOrdem_Producao_Alocacao((BriveVan.Objetos.clsSessao)null) { ID = this.gridView_Itens.GetRowCellValue(i, "prhy_id").ToString() },
                        Pedido_Venda_Solicitacao_Liberacao_Item = new BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao_Item((BriveVan.Objetos.clsSessao)null) { ID = this.gridView_Itens.GetRowCellValue(i, "solbi_id").ToString() },
                        Quantidade = Convert.ToDecimal(this.gridView_Itens.GetRowCellValue(i, "Qtde_Volume")),
                        Observacoes = string.Empty,
                        Produto_Descricao = this.gridView_Itens.GetRowCellValue(i, "fiot_prod_desc").ToString(),
                        Produto_Apelido = this.gridView_Itens.GetRowCellValue(i, "fiot_prod_alia").ToString()
                    };

                    objNotaFiscalPropriaVolumeItem.Inserir();
                }
            }

            objConexao.Transacao_Commit(false);

            // After the commit, the connection is closed through Fechar_e_Rollback only if it
            // still reports being open.
            if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
            {
                objConexao.Fechar_e_Rollback();
            }

            Util.Trabalho.Descansar();

            // Setting DialogResult closes a modally shown form and tells the caller that the
            // volume was saved.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}

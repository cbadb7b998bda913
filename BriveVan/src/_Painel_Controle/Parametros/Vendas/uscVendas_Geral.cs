/*
 * Shows and edits the sales parameters for quotes and sales orders: decimal places, discount
 * limits, yes/no rules, text rules and the titles of the item's free fields. Each editor's Tag
 * holds the key of the parameter it shows, and Carregar reads values by that key. The constructor
 * wires the change handlers first and then calls Inicializar_Componentes, which sets the Tags,
 * opens one connection, loads the values and the free-field grid, and closes it. The myCarregando
 * flag stays true for the whole load, so the change events raised by filling the editors do not
 * write back to the database.
 */
using System;

using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;

namespace BriveVan._Painel_Controle.Parametros.Vendas
{
    /// <summary>
    /// Parametros de Controle>Parametros>Vendas: casas decimais, limites de desconto, regras
    /// e titulos dos campos livres do Orcamento e do Pedido de Venda (ERP_VENDAS_*).
    ///
    /// Os limites de desconto sao separados em Orcamento e em Pedido de Venda; as casas
    /// decimais valem para os dois.
    /// </summary>
    public partial class uscVendas_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Handlers are attached before Inicializar_Componentes runs, so the myCarregando guard is
        /// what keeps the initial load from triggering saves.
        /// </summary>
        public uscVendas_Geral()
        {
            this.InitializeComponent();

            // Casas decimais.
            this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.SelectedIndexChanged += (s, e) => { if (myCarregando) { return; } UtilParametros.Alterar_ComboBoxEdit(this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO); };
            this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.SelectedIndexChanged += (s, e) => { if (myCarregando) { return; } UtilParametros.Alterar_ComboBoxEdit(this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE); };

            // Limites de desconto.
            foreach (DevExpress.XtraEditors.TextEdit oTextEdit in this._Limites_Desconto())
            {
                // No myCarregando guard is needed here because loading never raises DoubleClick.
                // These editors are set read-only during initialization, so a double-click is the
                // only way to change a limit.
                oTextEdit.DoubleClick += (s, e) => { UtilParametros.Alterar_TextEdit_Numerico(s, false, 2); };
            }

            // Regras de preenchimento.
            foreach (DevExpress.XtraEditors.CheckEdit oCheckEdit in this._Regras_Sim_Nao())
            {
                // The guard matters here because Carregar sets Checked on each box, and that
                // raises CheckedChanged.
                oCheckEdit.CheckedChanged += (s, e) => { if (myCarregando) { return; } UtilParametros.Alterar_CheckEdit(s); };
            }
            foreach (DevExpress.XtraEditors.TextEdit oTextEdit in this._Regras_Texto())
            {
                // These three editors are read-only in the designer, so a double-click is the only
                // way to edit them.
                oTextEdit.DoubleClick += (s, e) => { UtilParametros.Alterar_TextEdit(s, false); };
            }

            // Campos livres.
            this.gridView_Campos_Livres.ValidatingEditor += (s, e) =>
            {
                // Only the Titulo column is validated; the Campo and Itens columns have AllowEdit
                // off.
                if (this.gridView_Campos_Livres.FocusedColumn == null || this.gridView_Campos_Livres.FocusedColumn.FieldName != "Titulo")
                {
                    return;
                }

                // An empty string from Validar_Titulo means the title is accepted. Any other text
                // rejects the edit and is shown as the cell error.
                string sErro = BriveVan.Negocios.Vendas.Venda_Campos_Livres.Validar_Titulo(System.Convert.ToString(e.Value));

                if (sErro != string.Empty)
                {
                    e.ErrorText = sErro;
                    e.Valid = false;
                }
            };

            this.gridView_Campos_Livres.CellValueChanged += (s, e) =>
            {
                // Loading rebinds the grid and can raise CellValueChanged, so the flag check keeps
                // that from saving titles.
                if (myCarregando || e.Column.FieldName != "Titulo") { return; }

                // GetDataSourceRowIndex turns the view's row handle into an index in
                // myCampos_Livres. This keeps the save on the right field even when the grid is
                // sorted.
                this.Salvar_Titulo(this.gridView_Campos_Livres.GetDataSourceRowIndex(e.RowHandle), System.Convert.ToString(e.Value));
            };

            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Writes one free-field title. An index outside the list is ignored. The title is trimmed
        /// and null becomes empty, so "  Cor " is saved as "Cor".
        /// </summary>
        private void Salvar_Titulo(int iIndice, string sTitulo)
        {
            if (iIndice < 0 || iIndice >= this.myCampos_Livres.Count)
            {
                return;
            }

            BriveVan.Negocios.Vendas.Venda_Campos_Livres.Campo_Livre oCampoLivre = this.myCampos_Livres[iIndice];
            string sNovoTitulo = (sTitulo ?? string.Empty).Trim();

            try
            {
                // The parameter is written before the object is updated, so if the write throws,
                // the in-memory Titulo is not set to the new value.
                UtilParametros.Atualizar_Parametro(null, oCampoLivre.Parametro, sNovoTitulo, true);
                oCampoLivre.Titulo = sNovoTitulo;
            }
            catch (System.Exception e)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(e, null);
            }

            // Runs on success and on failure, so the grid always redraws from the list.
            this.gridControl_Campos_Livres.RefreshDataSource();
        }

        /// <summary>
        /// On a load error the error is reported and the previous list and binding stay as they
        /// were.
        /// </summary>
        private void Carregar_Campos_Livres(CALTARIX.ConexaoSqlClient objConexao)
        {
            System.Collections.Generic.List<BriveVan.Negocios.Vendas.Venda_Campos_Livres.Campo_Livre> oCampos;
            System.Exception e = BriveVan.Negocios.Vendas.Venda_Campos_Livres.Carregar(out oCampos, objConexao);
            if (e != null)
            {
                Util.Erros.Processar_Erro(e, null);
                return;
            }

            this.myCampos_Livres = oCampos;
            // Setting the source to null first forces the grid to rebind to the new list instance.
            this.gridControl_Campos_Livres.DataSource = null;
            this.gridControl_Campos_Livres.DataSource = this.myCampos_Livres;
        }

        /// <summary>
        /// The same six editors are used to attach handlers, set the number format and load values.
        /// A new limit editor needs to be added here and given a Tag in Inicializar_Componentes.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit[] _Limites_Desconto()
        {
            return new DevExpress.XtraEditors.TextEdit[]
            {
                this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM,
                this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM,
                this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC,
                this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC,
                this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB,
                this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB
            };
        }

        /// <summary>
        /// Any box listed here is saved on CheckedChanged, and it is loaded as checked only when
        /// its parameter is "1".
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit[] _Regras_Sim_Nao()
        {
            return new DevExpress.XtraEditors.CheckEdit[]
            {
                this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO,
                this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO,
                this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA,
                this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA,
                this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO,
                this.checkEdit_SEBU_SELO_FICHA_TECNICA,
                this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE
            };
        }

        /// <summary>
        /// Any editor listed here is loaded as trimmed text, with an empty default.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit[] _Regras_Texto()
        {
            return new DevExpress.XtraEditors.TextEdit[]
            {
                this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS,
                this.textEdit_ERP_VENDAS_SP_NUMERACAO,
                this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS
            };
        }

        private void Inicializar_Componentes()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            // Set before anything fills an editor, and cleared only at the end of this method.
            myCarregando = true;

            // This single connection is shared by Carregar and Carregar_Campos_Livres and closed
            // once both have run.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Casas decimais.
            this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.Tag = "ERP_VENDAS_CASAS_UNITARIO";
            // Unit price offers 2 to 6 places and quantity 0 to 4. These ranges must match the
            // ones Carregar passes to Carregar_Casas.
            this.Carregar_Opcoes_Casas(this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO, 2, 6);

            this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.Tag = "ERP_VENDAS_CASAS_QUANTIDADE";
            this.Carregar_Opcoes_Casas(this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE, 0, 4);

            // Limites de desconto.
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM.Tag = "ERP_VENDAS_ORC_DESC_MAX_ITEM";
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM.Tag = "ERP_VENDAS_PV_DESC_MAX_ITEM";
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC.Tag = "ERP_VENDAS_ORC_DESC_MAX_DOC";
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC.Tag = "ERP_VENDAS_PV_DESC_MAX_DOC";
            this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB.Tag = "ERP_VENDAS_ORC_DESC_TOLER_CAB";
            this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB.Tag = "ERP_VENDAS_PV_DESC_TOLER_CAB";
            foreach (DevExpress.XtraEditors.TextEdit oTextEdit in this._Limites_Desconto())
            {
                // Values are shown with two decimals, for example 12.5 is displayed as 12.50.
                oTextEdit.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                oTextEdit.ReadOnly = true;
            }

            // Regras de preenchimento.
            this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO.Tag = "ERP_VENDAS_PRECO_LIQUIDO";
            this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Tag = "ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO";
            this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Tag = "ERP_VENDAS_MOEDA_LISTA_PROPRIA";
            this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA.Tag = "ERP_VENDAS_QUANTIDADE_POSITIVA";
            this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Tag = "ERP_VENDAS_REFCLI_REPETIDA_AVISO";
            this.checkEdit_SEBU_SELO_FICHA_TECNICA.Tag = "SEBU_SELO_FICHA_TECNICA";
            this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE.Tag = "ERP_VENDAS_PRECO_LISTA_LIVRE";

            // The Tags must be set before Carregar runs, because it reads each parameter key from
            // Tag.
            this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Tag = "ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS";
            this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.ToolTip = "Chaves dos almoxarifados separadas por vírgula. O item nesses almoxarifados dispensa a ficha técnica";
            this.textEdit_ERP_VENDAS_SP_NUMERACAO.Tag = "ERP_VENDAS_SP_NUMERACAO";
            this.textEdit_ERP_VENDAS_SP_NUMERACAO.ToolTip = "Procedure que gera o número do orçamento e do pedido novos. Vazio: o último número da filial mais 1";
            this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Tag = "ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS";
            this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.ToolTip = "Só na Norteval. Cliente da filial, base dela e letra do número, separados por igual, e as filiais por ponto e vírgula. Ex.: 01002146=Norteval_Filial=P. Vazio: sem transferência";

            // Campos livres.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos oAtributos =
                new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = false
                };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Campos_Livres, oAtributos);
            // Only Titulo is made editable, which matches the column that CellValueChanged saves.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Campos_Livres, new string[] { "Titulo" });
            this.Carregar(objConexao);
            this.Carregar_Campos_Livres(objConexao);

            objConexao.Fechar();

            myCarregando = false;
        }

        /// <summary>
        /// Opções de um combo de casas decimais: de minimo a maximo, cada uma com o exemplo de
        /// como o valor 1234 aparece com aquela quantidade de casas.
        /// </summary>
        private void Carregar_Opcoes_Casas(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, int iMinimo, int iMaximo)
        {
            // Clearing first keeps repeated calls from adding duplicate options.
            comboBoxEdit.Properties.Items.Clear();

            for (int iCasas = iMinimo; iCasas <= iMaximo; iCasas++)
            {
                // Zero places uses a fixed caption. For 3 places, the caption is "3 casas ("
                // followed by 1234 formatted with Mascara(3, 3), then ")".
                string sExemplo = iCasas == 0
                    ? "Sem casas decimais (1.234)"
                    : string.Format("{0} casas ({1})", iCasas, 1234m.ToString(Venda_Arredondamento.Mascara(iCasas, iCasas)));

                // The stored value is the number as text, and Carregar_Casas positions the combo
                // on that same text.
                comboBoxEdit.CALTARIX_Adicionar_Item(iCasas.ToString(), sExemplo);
            }
        }

        /// <summary>
        /// Sem o parametro configurado, o combo fica vazio e mostra quantas casas o cálculo usa.
        /// Com ele configurado, o combo fica posicionado nas casas gravadas.
        /// </summary>
        private void Carregar_Casas(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, int iMinimo, int iMaximo, int iPadrao)
        {
            // The Tag must already hold the key; Inicializar_Componentes sets it before Carregar
            // runs.
            string sChave = comboBoxEdit.Tag.ToString();

            if (!Venda_Arredondamento.Casas_Configuradas(objConexao, sChave, iMinimo, iMaximo))
            {
                // With no selection, NullText is what the user sees, and it states the default the
                // calculation falls back to.
                comboBoxEdit.Properties.NullText = string.Format("Não configurado (o cálculo usa {0} casas)", iPadrao);
                // Clearing the selection raises SelectedIndexChanged, but myCarregando is still
                // true, so nothing is saved.
                comboBoxEdit.SelectedIndex = -1;
                return;
            }

            // The stored count is read within the given range, with iPadrao as the default, and
            // the combo is moved to the matching option.
            int iCasas = Venda_Arredondamento.Ler_Casas(objConexao, sChave, iMinimo, iMaximo, iPadrao);
            comboBoxEdit.CALTARIX_Posicionar_Item(iCasas.ToString(), -1);
        }

        private void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Casas decimais.
            this.Carregar_Casas(objConexao, this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO, 2, 6, 6);
            // Each default equals the top of its range: 6 places for unit price and 4 for
            // quantity.
            this.Carregar_Casas(objConexao, this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE, 0, 4, 4);

            // Limites de desconto.
            foreach (DevExpress.XtraEditors.TextEdit oTextEdit in this._Limites_Desconto())
            {
                // A missing parameter reads as "0". Commas become dots before an invariant parse,
                // so "1,5" loads as 1.5, while "1.234,56" becomes "1.234.56", fails to parse and
                // loads as 0.
                string sValor = clsParametro.Pegar(objConexao, oTextEdit.Tag.ToString(), "0").Valor.ToString().Trim().Replace(",", ".");
                decimal dValor;
                // Any text that cannot be parsed falls back to 0, which the panel text describes
                // as no limit.
                oTextEdit.EditValue = decimal.TryParse(sValor, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dValor) ? dValor : 0;
            }

            // Regras de preenchimento.
            foreach (DevExpress.XtraEditors.CheckEdit oCheckEdit in this._Regras_Sim_Nao())
            {
                // A box is checked only when the trimmed value is exactly "1"; " 1 " counts, but
                // "true" or "S" do not.
                oCheckEdit.Checked = clsParametro.Pegar(objConexao, oCheckEdit.Tag.ToString(), "0").Valor.ToString().Trim() == "1";
            }
            foreach (DevExpress.XtraEditors.TextEdit oTextEdit in this._Regras_Texto())
            {
                // A missing parameter loads as an empty field.
                oTextEdit.Text = clsParametro.Pegar(objConexao, oTextEdit.Tag.ToString(), "").Valor.ToString().Trim();
            }
        }
    }
}

/*
 * Runs a dialog that creates, or rewrites, a disposable product record and its fiscal data. The
 * constructor calls Inicializar_Componentes, which reads system parameters to fill the family,
 * manufacturer, code scheme, combos and default tax rates, and then attaches the event handlers.
 * The confirmation button calls Salvar, which validates the fields and writes the product in one
 * transaction, together with any preferred supplier quote, supplier reference, cost and price. The
 * static helpers check whether a product is disposable, reopen this dialog over a stored product
 * (filling myProduto_Alteracao first) and copy a product's data into a sale item. myProduto is
 * shared between Salvar and the Produto property, and myProduto_Alteracao is shared between
 * Exibir_Alteracao and Salvar.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using System;
using System.Data;
using System.Windows.Forms;

using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using BriveVan.Componentes;

namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos.Produto_Descartavel
{
    /// <summary>
    /// -> Cria PRODUTO com codificação respeitando o <see cref="clsProduto_Esquema_Codigo"/> escolhido pelo usuário.
    /// </summary>
    public partial class frmProduto_Descartavel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays null until Salvar runs. Salvar assigns it before any write happens, so callers
        /// should read it only when the dialog returned DialogResult.OK, as Exibir_Alteracao does.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                return myProduto;
            }
        }
        /// <summary>
        /// Holds the product built by Salvar: either the instance from myProduto_Alteracao or a new
        /// clsProduto.
        /// </summary>
        private clsProduto myProduto;

        /// <summary>
        /// Set by Exibir_Alteracao: the stored disposable being altered. Salvar then rewrites this product (same code,
        /// no new supplier quote or reference) instead of creating one.
        /// </summary>
        private clsProduto myProduto_Alteracao;


        /// <summary>
        /// Inicializar_Componentes runs before the handlers below are attached. The combo
        /// selections it makes therefore do not fire the SelectedIndexChanged handler, and its
        /// validation pass does not run the family check.
        /// </summary>
        public frmProduto_Descartavel()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Puts focus on the description once the form is visible, because focus set during
            // construction has no effect yet.
            Shown += (s, e) =>
            {
                textEdit_Descricao.Focus();
            };

            // The family field is registered for validation only when no default family was found.
            // Inicializar_Componentes then leaves its Tag blank, and this check turns that case
            // into a visible error.
            caltarixValidacao.CALTARIX_ValidandoCampo += (s, e) =>
            {
                if (e.Controle_Validado == textEdit_Familia)
                {
                    if (textEdit_Familia.Tag.ToString().IsNullOrWhiteSpace())
                    {
                        e.Mensagem_de_Erro = "Família padrão não parametrizada.";
                        e.Tipo_Validacao = CALTARIXValidacao.CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem;
                        return;
                    }

                }
            };

            // Index 0 is the "<DIGITADO MANUALMENTE>" entry. Choosing it shows the typed-code
            // field and makes it required. Any scheme entry hides the field, clears it and drops
            // its validation, because the code will then come from the scheme.
            comboBoxEdit_Padrao_Codigo.SelectedIndexChanged += (s, e) =>
            {
                if (comboBoxEdit_Padrao_Codigo.SelectedIndex == 0)
                {
                    layoutControlItem_Codigo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    textEdit_Codigo.Focus();
                    caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo, "Código");
                }
                else
                {
                    layoutControlItem_Codigo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    textEdit_Codigo.Text = string.Empty;
                    caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Codigo);
                }

                // Validates again immediately so the error state reflects the field that was just
                // added or removed.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            };
        }

        /// <summary>
        /// Loads everything from the database over one connection, and then registers the controls
        /// for validation. Any failure inside the try goes to the error processor, but the
        /// validation registrations after the finally still run.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //RESPONSÁVEL POR AJUSTAR TODA A TELA...
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // Hidden at the start because a code scheme is normally preselected further down.
            layoutControlItem_Codigo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            textEdit_NCM.CALTARIX_Mascarar_NCM();
            textEdit_Custo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Preco.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            textEdit_ICMS.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ICMS_BC.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_IPI.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_PIS.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_COFINS.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ISS.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Declared outside the try so the finally block can close it even when the constructor
            // of the connection or a later load throws.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                //Carregar N3 padrão de produtos descartáveis
                string strN3_Desc = string.Empty;

                var objN3_Padrao = new clsFamilia_Nivel_3(Util.Sessao.Sessao_Atual, objConexao);
                // The default family for disposables comes from a system parameter. A blank value
                // leaves the family unset.
                objN3_Padrao.ID = clsParametro.Pegar(objConexao, "PROD_DESCARTAVEL_FAL3", "").Valor.ToString();

                if (!objN3_Padrao.ID.IsNullOrWhiteSpace())
                {
                    // The displayed text drops the first two characters of the ID. Tag keeps the
                    // full ID, and that full ID is what Salvar stores.
                    if (objN3_Padrao.Carregar())
                        strN3_Desc = objN3_Padrao.ID.Substring(2) + " - " + objN3_Padrao.Nome;
                }

                // This branch is taken when the parameter is blank or the family fails to load.
                // The form then shows a placeholder and blocks saving through the validation
                // handler.
                if (strN3_Desc.IsNullOrWhiteSpace())
                {
                    textEdit_Familia.Text = "<NÃO PARAMETRIZADO>";
                    textEdit_Familia.Tag = string.Empty;
                    caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Familia, "");
                }
                else
                {
                    textEdit_Familia.Text = strN3_Desc;
                    textEdit_Familia.Tag = objN3_Padrao.ID;
                }

                caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false; //Adiciona opção TODOS no lookup, padrão é FALSE...
                caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Carregar(objConexao);

                //Carregar FABRICANTE padrão de produtos descartáveis (caso exista)
                string strFabric_Default = BriveVan.Objetos.clsParametro.Pegar(objConexao, "FACTORY_DEFAULT", "").Valor.ToString();

                if (!strFabric_Default.IsNullOrWhiteSpace())
                {
                    var objFabricante = new BriveVan.Objetos.clsFabricante(Util.Sessao.Sessao_Atual, objConexao);

                    objFabricante.ID = strFabric_Default;

                    // The loaded object is used only to confirm that the parameterised
                    // manufacturer exists. The lookup receives a fresh instance that carries just
                    // the ID.
                    if (objFabricante.Carregar_Para_Persistencia())
                    {
                        caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante = new clsFabricante((BriveVan.Objetos.clsSessao)null)
                        {
                            ID = strFabric_Default
                        };
                    }
                }

                //Verificar se foi configurado um fabricante para produtos descartáveis...
                //Refere-se ao parâmetro FACTORY_DEFAULT
                if (caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante == null)
                {
                    // Without a default manufacturer the confirmation button is disabled, so the
                    // dialog cannot save at all.
                    Util.Mensagem.Exibir_Aviso("Nenhum fabricante foi configurado para uso em Produtos Descartáveis, impedindo seu uso. Favor verifique a configuração do sistema.");
                    this.CALTARIX_Pegar_Botao_Confirmacao().Enabled = false;
                }

                // Only code schemes flagged for disposable use are offered, sorted by description,
                // with paco_pkey as the item key.
                DataSet objDataSet = objConexao.Carregar_DataSet("SELECT paco_pkey, paco_desc FROM Product_Code_Schema WHERE paco_use_descartavel = 1 ORDER BY paco_desc");

                // Stops free typing in the combo, so the selection is always one of the listed
                // keys.
                comboBoxEdit_Padrao_Codigo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                comboBoxEdit_Padrao_Codigo.Properties.BeginUpdate();
                // The manual-entry item is always at index 0, and both the handler and Salvar rely
                // on that index.
                comboBoxEdit_Padrao_Codigo.CALTARIX_Adicionar_Item("-1", "<DIGITADO MANUALMENTE>");
                comboBoxEdit_Padrao_Codigo.SelectedIndex = 0;

                // When at least one scheme exists, the first scheme (index 1) is preselected, so
                // codes are generated by default.
                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                        comboBoxEdit_Padrao_Codigo.CALTARIX_Adicionar_Item(objDataRow["paco_pkey"].ToString(), objDataRow["paco_desc"].ToString());

                    comboBoxEdit_Padrao_Codigo.SelectedIndex = 1;
                }
                else
                {
                    // With no schemes, manual entry is the only option. Because the handler is not
                    // attached yet, the code field is shown and made required here by hand.
                    layoutControlItem_Codigo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo, "Código");
                }

                comboBoxEdit_Padrao_Codigo.Properties.EndUpdate();

                // C A R R E G A R   C O M B O S

                //Carregar unidade de medida de produtos descartáveis parametrizado
                comboBoxEdit_Unidade_Medida.CALTARIX_Carregar_Unidade_Medida(objConexao, false, "<NÃO DEFINIDO>");

                //ORIGEM...
                comboBoxEdit_Origem.CALTARIX_Carregar_CST_ICMS_Origem(objConexao, false, "<NÃO DEFINIDO>");

                //CST ICMS
                comboBoxEdit_CST_ICMS.CALTARIX_Carregar_CST_ICMS(objConexao, false, "<NÃO DEFINIDO>");

                //CST PIS...
                comboBoxEdit_CST_PIS.CALTARIX_Carregar_CST_PIS(objConexao, false, "<NÃO DEFINIDO>");

                //CST COFINS...
                comboBoxEdit_CST_COFINS.CALTARIX_Carregar_CST_COFINS(objConexao, false, "<NÃO DEFINIDO>");

                //TIPO SPED...
                comboBoxEdit_Tipo_SPED.CALTARIX_Carregar_SPED_Tipo_Item(objConexao, false, "<NÃO DEFINIDO>");

                //CST IPI...
                comboBoxEdit_CST_IPI.CALTARIX_Carregar_CST_IPI(objConexao, true, "<ITEM NÃO SUJEITO AO IPI>");

                //CSOSN...
                comboBoxEdit_CSOSN.CALTARIX_Carregar_CSOSN(objConexao, true, "<NÃO PARTICIPA DO SIMPLES NACIONAL>");

                //Carregar default de acordo com os parâmetros cadastrados no sistema...
                Carregar_Defaults(objConexao);
            }
            catch (Exception objException)
            {
                var objErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();

                objErro.CALTARIX_Processar_Erro(objException, this);
            }
            finally
            {
                // Closes the connection only if it actually opened, which also covers a failure
                // while it was being created.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // These registrations happen after the database work, so they apply even if loading
            // failed. The fields named here must be valid before Salvar proceeds.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Padrao_Codigo);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao, "Descrição");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Unidade_Medida);
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo_SPED);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_NCM, "NCM");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo_SPED, "Tipo SPED");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Origem, "CST ICMS - Origem");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_CST_ICMS, "CST ICMS");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_CST_IPI, "CST IPI");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_CST_PIS, "CST PIS");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_CST_COFINS, "CST COFINS");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_CSOSN, "CSOSN Simples Nacional");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Preco, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Qualquer_Numero, "Preço de Venda");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Custo, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Qualquer_Numero, "Custo de Reposição");
            // This first pass marks the current state of the fields on screen. Salvar makes its
            // own call, and the boolean result of that call decides whether saving goes ahead.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }


        /// <summary>
        /// Carrega defaults sugeridos pelo usuário na configuração do sistema...
        /// </summary>
        /// <param name="objConexao"></param>
        private void Carregar_Defaults(CALTARIX.ConexaoSqlClient objConexao)
        {
            //Chave com 3 dígitos
            string strCST_Origem = Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_CST_ICMS_A", "").Valor.ToString();

            // Each coded default is applied only when its parameter is non-blank. Otherwise the
            // combo keeps whatever selection it got when it was loaded.
            if (!strCST_Origem.IsNullOrWhiteSpace())
                comboBoxEdit_Origem.CALTARIX_Posicionar_Item(strCST_Origem);

            //Chave com 3 dígitos
            string strCST_ICMS = Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_CST_ICMS_B", "").Valor.ToString();

            if (!strCST_ICMS.IsNullOrWhiteSpace())
                comboBoxEdit_CST_ICMS.CALTARIX_Posicionar_Item(strCST_ICMS);

            //Chave com 2 dígitos
            string strCST_IPI = Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_CST_IPI", "").Valor.ToString();

            if (!strCST_IPI.IsNullOrWhiteSpace())
                comboBoxEdit_CST_IPI.CALTARIX_Posicionar_Item(strCST_IPI);

            //Chave com 2 dígitos
            string strCST_PIS = Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_CST_PIS", "").Valor.ToString();

            if (!strCST_PIS.IsNullOrWhiteSpace())
                comboBoxEdit_CST_PIS.CALTARIX_Posicionar_Item(strCST_PIS);

            //Chave com 2 dígitos
            string strCST_COFINS = Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_CST_COFINS", "").Valor.ToString();

            if (!strCST_COFINS.IsNullOrWhiteSpace())
                comboBoxEdit_CST_COFINS.CALTARIX_Posicionar_Item(strCST_COFINS);

            //Unidade de Medida
            string strUN = Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_UN", "").Valor.ToString();

            if (!strUN.IsNullOrWhiteSpace())
                comboBoxEdit_Unidade_Medida.CALTARIX_Posicionar_Item(strUN);

            //SPED FISCAL
            string strSPED = Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_SPED", "").Valor.ToString();

            if (!strSPED.IsNullOrWhiteSpace())
                comboBoxEdit_Tipo_SPED.CALTARIX_Posicionar_Item(strSPED);

            //Aliquotas
            decimal aliquota;

            // Each rate starts at zero, so a missing or non-numeric parameter yields 0.
            // decimal.TryParse also sets its out value to zero when parsing fails, and it parses
            // using the current culture.
            aliquota = default(decimal);

            decimal.TryParse(Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_ALIQ_ICMS", "").Valor.ToString(), out aliquota);

            textEdit_ICMS.EditValue = aliquota;

            aliquota = default(decimal);

            decimal.TryParse(Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_ALIQ_BASE_ICMS", "").Valor.ToString(), out aliquota);

            textEdit_ICMS_BC.EditValue = aliquota;

            aliquota = default(decimal);

            decimal.TryParse(Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_ALIQ_IPI", "").Valor.ToString(), out aliquota);

            textEdit_IPI.EditValue = aliquota;

            aliquota = default(decimal);

            decimal.TryParse(Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_ALIQ_PIS", "").Valor.ToString(), out aliquota);

            textEdit_PIS.EditValue = aliquota;

            aliquota = default(decimal);

            decimal.TryParse(Objetos.clsParametro.Pegar(objConexao, "CAD_PROD_DEFA_ALIQ_COFINS", "").Valor.ToString(), out aliquota);

            textEdit_COFINS.EditValue = aliquota;
            
            // ISS has no parameter and always starts at 0.
            textEdit_ISS.EditValue = 0M;
        }


        /// <summary>
        /// Before any write, the save runs through several gates: validation, a supplier-status
        /// check and a user confirmation. The code is then chosen before the transaction opens.
        /// Every insert and update after Transacao_Begin either commits together or is rolled back.
        /// </summary>
        private void Salvar()
        {
            // Stops silently here, because the validation component itself reports which fields
            // failed.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // A preferred supplier is optional. When one is chosen it must be active, and
            // otherwise nothing is saved.
            if (caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor != null && 
                caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor.Situacao != clsFornecedor.eSituacao.Ativo)
            {
                Util.Mensagem.Exibir_Aviso("Não é possível atribuir fornecedor preferencial a um fornecedor inativado.");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(string.Empty) == DialogResult.No)
                return;

            // Starts the busy indicator. Both the catch block and the finally block call Descansar
            // to end it.
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // When altering, the stored product is reused, so Salvar overwrites it instead of
                // creating a new one. That product was loaded over a connection Exibir_Alteracao
                // already closed, which is why the open connection is reassigned on the next line.
                myProduto = myProduto_Alteracao ?? new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                myProduto.Conexao = objConexao;

                // The description text supplies both the nickname and the description.
                myProduto.Apelido = textEdit_Descricao.Text.Trim();
                myProduto.Descricao = textEdit_Descricao.Text.Trim();
                myProduto.Fabricante = caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante;
                // Uses the full family ID kept in Tag, not the shortened display text.
                myProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3((BriveVan.Objetos.clsSessao)null) { ID = textEdit_Familia.Tag.ToString() };
                myProduto.Descricao_Tecnica_PT = memoEdit_Descricao_Tecnica.Text.Trim();
                // Compares against the item values declared on the radio group, where "Produto" is
                // the default and "Servico" marks a service.
                myProduto.Eh_Servico = radioGroup_Natureza.EditValue.ToString() == "Servico";
                myProduto.Unidade_Medida = new clsUnidade_Medida((BriveVan.Objetos.clsSessao)null) { ID = comboBoxEdit_Unidade_Medida.CALTARIX_Pegar_Item().Chave };
                myProduto.NCM = textEdit_NCM.Text;

                // For these combos, index -1 (no selection) stores null.
                if (comboBoxEdit_Tipo_SPED.SelectedIndex != -1)
                    myProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item((BriveVan.Objetos.clsSessao)null) { ID = comboBoxEdit_Tipo_SPED.CALTARIX_Pegar_Item().Chave };
                else
                    myProduto.SPED_Tipo_Item = null;

                myProduto.ICMS_Aliquota = Convert.ToDecimal(textEdit_ICMS.EditValue);
                myProduto.ICMS_Base_Calculo = Convert.ToDecimal(textEdit_ICMS_BC.EditValue);
                myProduto.IPI_Aliquota = Convert.ToDecimal(textEdit_IPI.EditValue);
                myProduto.PIS_Aliquota = Convert.ToDecimal(textEdit_PIS.EditValue);
                myProduto.COFINS_Aliquota = Convert.ToDecimal(textEdit_COFINS.EditValue);
                myProduto.ISSQN_Aliquota = Convert.ToDecimal(textEdit_ISS.EditValue);

                if (comboBoxEdit_Origem.SelectedIndex != -1)
                    myProduto.CST_Origem = new clsCST_ICMS_Origem() { ID = comboBoxEdit_Origem.CALTARIX_Pegar_Item().Chave };
                else
                    myProduto.CST_Origem = null;

                if (comboBoxEdit_CST_ICMS.SelectedIndex != -1)
                    myProduto.CST_ICMS = new clsCST_ICMS() { ID = comboBoxEdit_CST_ICMS.CALTARIX_Pegar_Item().Chave };
                else
                    myProduto.CST_ICMS = null;

                // Index 0 of the CST IPI combo is the "<ITEM NÃO SUJEITO AO IPI>" entry, so that
                // choice stores null rather than a code.
                if (comboBoxEdit_CST_IPI.SelectedIndex != 0)
                    myProduto.CST_IPI = new clsCST_IPI() { ID = comboBoxEdit_CST_IPI.CALTARIX_Pegar_Item().Chave };
                else
                    myProduto.CST_IPI = null;

                if (comboBoxEdit_CST_PIS.SelectedIndex != -1)
                    myProduto.CST_PIS = new clsCST_PIS() { ID = comboBoxEdit_CST_PIS.CALTARIX_Pegar_Item().Chave };
                else
                    myProduto.CST_PIS = null;

                if (comboBoxEdit_CST_COFINS.SelectedIndex != -1)
                    myProduto.CST_COFINS = new clsCST_COFINS() { ID = comboBoxEdit_CST_COFINS.CALTARIX_Pegar_Item().Chave };
                else
                    myProduto.CST_COFINS = null;

                // Index 0 of the CSOSN combo is the "<NÃO PARTICIPA DO SIMPLES NACIONAL>" entry,
                // which likewise stores null.
                if (comboBoxEdit_CSOSN.SelectedIndex != 0)
                    myProduto.CSOSN = new clsCSOSN((BriveVan.Objetos.clsSessao)null) { ID = comboBoxEdit_CSOSN.CALTARIX_Pegar_Item().Chave };
                else
                    myProduto.CSOSN = null;

                // The code comes from one of three sources: an altered product keeps its current
                // code, manual entry uses the typed text, and a scheme supplies its next code.
                if (myProduto_Alteracao != null)
                {
                    // An altered disposable keeps its code.
                }
                else if (comboBoxEdit_Padrao_Codigo.SelectedIndex == 0)
                {
                    // The duplicate check happens before any transaction is opened. Returning here
                    // therefore writes nothing, and the finally block still closes the connection
                    // and ends the busy indicator.
                    if (clsProduto.Existe_Codigo(objConexao, textEdit_Codigo.Text.Trim()))
                    {
                        Util.Mensagem.Exibir_Aviso("O código " + textEdit_Codigo.Text.Trim() + " já existe.");
                        textEdit_Codigo.Focus();
                        return;
                    }

                    myProduto.Codigo = textEdit_Codigo.Text.Trim();
                }
                else
                {
                    var objEsquemaCodigo = new clsProduto_Esquema_Codigo(Util.Sessao.Sessao_Atual, objConexao);

                    objEsquemaCodigo.ID = comboBoxEdit_Padrao_Codigo.CALTARIX_Pegar_Item().Chave;

                    // The code is taken from the scheme outside the transaction, before the
                    // product is saved.
                    myProduto.Codigo = objEsquemaCodigo.Pegar_Proximo_Codigo();
                }

                // From this point on, the product, the quote, the supplier reference, the cost and
                // the price are saved together. Any exception rolls back all of them.
                objConexao.Transacao_Begin();

                myProduto.Salvar();


                // A quote and a supplier reference are created only for new products that have a
                // supplier. When a product is altered, its existing supplier data is left
                // untouched.
                if (myProduto_Alteracao == null && caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor != null)
                {
                    var objCotacao = new clsProduto_Cotacao(Util.Sessao.Sessao_Atual, objConexao);

                    objCotacao.Produto = myProduto;
                    objCotacao.Fornecedor = caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor;
                    objCotacao.Preferencial = true;
                    // The quote records the database server's date and zero prices and taxes, and
                    // marks the supplier as preferred.
                    objCotacao.Data_Cotacao = objConexao.Pegar_Data_Servidor();
                    objCotacao.Preco_Unitario = 0M;
                    objCotacao.ICMS = 0M;
                    objCotacao.IPI = 0M;
                    objCotacao.Preco_Sem_Imposto = 0M;
                    objCotacao.Entrega_Dias = 0;
                    objCotacao.Desconto = 0M;

                    objCotacao.Salvar();


                    // The supplier's own reference is stored only when one was typed.
                    if (!textEdit_Ref_Fornecedor.Text.Trim().IsNullOrWhiteSpace())
                    {
                        var objMascara_Fornecedor = new clsProduto_Mascara_Fornecedor(Util.Sessao.Sessao_Atual, objConexao);

                        objMascara_Fornecedor.Produto = myProduto;
                        objMascara_Fornecedor.Fornecedor = caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor;
                        objMascara_Fornecedor.Codigo = textEdit_Ref_Fornecedor.Text.Trim();

                        objMascara_Fornecedor.Salvar();
                    }
                }

                // A cost of zero or less leaves the replacement cost unchanged. The origin string
                // is built from this form's full type name followed by ".Salvar()".
                if (Convert.ToDecimal(textEdit_Custo.EditValue) > 0)
                {
                    myProduto.Atualizar_Custo_Reposicao(Convert.ToDecimal(textEdit_Custo.EditValue),
                        $"{this.GetType().FullName}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}()",
                        $"Pedido de Compra - { this.Text }",
                         Util.Sessao.Sessao_Atual.Build);
                }

                // The price is updated only when it is greater than zero. The same origin text and
                // label are used as for the cost update.
                if (Convert.ToDecimal(textEdit_Preco.EditValue) > 0)
                {
                    myProduto.Atualizar_Preco(1, Convert.ToDecimal(textEdit_Preco.EditValue),
                        $"{this.GetType().FullName}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}()",
                        $"Pedido de Compra - { this.Text }",
                        Util.Sessao.Sessao_Atual.Build);
                }

                objConexao.Transacao_Commit(false);

                // Setting OK lets callers such as Exibir_Alteracao detect success and read
                // Produto.
                DialogResult = DialogResult.OK;

                Close();
            }
            catch (Exception objException)
            {
                // Errors raised before Transacao_Begin leave nothing to roll back, so the rollback
                // runs only when a transaction is active.
                if (objConexao != null && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(objException);
            }
            finally
            {
                // Runs after a commit, an error and the early return on a duplicate code alike.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Whether the product is a disposable made by this form (clsProduto.Eh_Produto_Descartavel).
        /// </summary>
        public static bool Eh_Descartavel(string sProduto_ID)
        {
            // A blank ID returns false without opening a connection.
            if (string.IsNullOrWhiteSpace(sProduto_ID)) return false;
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // Builds a product carrying only its key and reads the disposable flag from it
                // over this connection.
                return new clsProduto(Util.Sessao.Sessao_Atual, objConexao) { Pkey = sProduto_ID }.Eh_Produto_Descartavel;
            }
            finally
            {
                // The connection is closed whether the read succeeds or throws.
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Reopens the form over the stored disposable; OK rewrites it and gives it back, Cancel returns false.
        /// </summary>
        public static bool Exibir_Alteracao(string sProduto_ID, out clsProduto produto)
        {
            // Set first so the out parameter is defined on every return path.
            produto = null;
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao) { Pkey = sProduto_ID };
            try
            {
                // A product that cannot be loaded ends the call with false, and the dialog is
                // never shown.
                if (!objProduto.Carregar()) return false;
            }
            finally
            {
                // The connection closes before the dialog opens. Salvar later attaches its own
                // connection to this product.
                objConexao.Fechar();
            }
            // The constructor has already run Inicializar_Componentes, so every field holds its
            // parameter default. The lines below overwrite only the description, technical
            // description, NCM and tax rates. The combos, family and manufacturer keep their
            // defaults, and Salvar writes those selections onto the product.
            using (frmProduto_Descartavel frm = new frmProduto_Descartavel())
            {
                // Makes Salvar rewrite this product in place and keep its existing code.
                frm.myProduto_Alteracao = objProduto;
                // An altered disposable keeps its code, so the typed-code field is not shown nor required.
                frm.layoutControlItem_Codigo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // The code field is also removed from validation, so it cannot block saving even
                // when manual entry stays selected.
                frm.caltarixValidacao.CALTARIX_Remover_Controle(frm.textEdit_Codigo);
                frm.textEdit_Descricao.Text = objProduto.Descricao;
                frm.memoEdit_Descricao_Tecnica.Text = objProduto.Descricao_Tecnica_PT;
                frm.textEdit_NCM.Text = objProduto.NCM;
                frm.textEdit_ICMS.EditValue = objProduto.ICMS_Aliquota;
                frm.textEdit_ICMS_BC.EditValue = objProduto.ICMS_Base_Calculo;
                frm.textEdit_IPI.EditValue = objProduto.IPI_Aliquota;
                frm.textEdit_PIS.EditValue = objProduto.PIS_Aliquota;
                frm.textEdit_COFINS.EditValue = objProduto.COFINS_Aliquota;
                frm.textEdit_ISS.EditValue = objProduto.ISSQN_Aliquota;
                // Returns false both on cancel and when no product was produced.
                if (frm.ShowDialog() != DialogResult.OK || frm.Produto == null) return false;
                produto = frm.Produto;
                return true;
            }
        }

        /// <summary>
        /// Copies the disposable's data into an order or quote item: description, nickname, code, technical
        /// description and tax rates.
        /// </summary>
        public static void Copiar_Para_Item(clsProduto produto, IVenda_Item item)
        {
            // Only these seven fields are copied. PIS, COFINS, ISS and the CST codes on the item
            // are left as they were.
            item.Descricao_Produto = produto.Descricao;
            item.Apelido_Produto = produto.Apelido;
            item.Produto_Codigo = produto.Codigo;
            item.Descricao_Tecnica = produto.Descricao_Tecnica_PT;
            item.IPI_Aliquota = produto.IPI_Aliquota;
            item.ICMS_Aliquota = produto.ICMS_Aliquota;
            item.ICMS_Base_Calculo_Percentual = produto.ICMS_Base_Calculo;
        }
    }
}

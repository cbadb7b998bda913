/*
 * Edits one product generator record: the constructor fills the fixed mode combo and the database
 * lookup lists, Carregar fills the controls from the stored record chosen by ID, and Salvar writes
 * them back. ID left at int.MinValue marks a new generator, so Salvar checks TAG uniqueness and
 * skips the mode-change rules. For an existing record, ID must be set and Carregar called before
 * Salvar, because Carregar stores the saved mode that Salvar compares against. Each method opens
 * its own connection and closes it in finally, and exceptions are handed to the error handlers
 * rather than rethrown.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Gerador;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    public partial class frmGerador : XtraForm
    {
        /// <summary>
        /// int.MinValue is the marker for a generator not yet saved; Salvar uses it to decide
        /// between creating and altering.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        // Guarda o Modo_Produto como veio do banco, para detectar alteração no salvar.
        private clsGerador_Produto.eModo_Produto myModo_Produto_Gravado;

        public frmGerador()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it configures the controls that the
            // designer code creates.
            Inicializar_Componentes();
        }

        /// <summary>
        /// If any database step fails, the error is processed and the validation setup below still
        /// runs, so the form opens with whatever lists did load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, this.Salvar);
            textEdit_Ordem.CALTARIX_Ajustar_Campo_Numerico(true, "N0");
            textEdit_Data_Inativacao.ReadOnly = true;

            // Combo do Modo do Produto
            comboBoxEdit_Modo_Produto.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Each item key is the enum's integer written as text; Salvar turns the chosen Chave
            // back into the enum through Convert.ToInt32, so the keys must stay numeric.
            comboBoxEdit_Modo_Produto.Properties.BeginUpdate();
            comboBoxEdit_Modo_Produto.CALTARIX_Adicionar_Item(((int)clsGerador_Produto.eModo_Produto.Padrao).ToString(), "Produto Padrão (a mesma configuração reaproveita o produto já gerado)");
            comboBoxEdit_Modo_Produto.CALTARIX_Adicionar_Item(((int)clsGerador_Produto.eModo_Produto.Sob_Projeto).ToString(), "Sob Projeto (cada geração cria um produto novo, mesmo com a configuração repetida)");
            comboBoxEdit_Modo_Produto.Properties.EndUpdate();
            // New generators start in Padrao; Carregar replaces this selection with the stored
            // mode.
            comboBoxEdit_Modo_Produto.CALTARIX_Posicionar_Item(((int)clsGerador_Produto.eModo_Produto.Padrao).ToString());

            ConexaoSqlClient myConexaoSql = null;

            try
            {
                myConexaoSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

                comboBoxEdit_UN.CALTARIX_Carregar_Unidade_Medida(myConexaoSql);
                comboBoxEdit_SPED_Tipo.CALTARIX_Carregar_SPED_Tipo_Item(myConexaoSql);

                // Família: só nível FINAL
                caltarixFiltro_Familia_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Familia_searchLookUpEdit.CALTARIX_Carregar(myConexaoSql, BriveVan.Componentes.Filtros.CALTARIXFiltro_Familia_searchLookUpEdit.eNivel.Nivel_3);
                caltarixFiltro_Tipo_Produto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Tipo_Produto_searchLookUpEdit.CALTARIX_Carregar(myConexaoSql);
                caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Carregar(myConexaoSql);
                caltarixFiltro_Grupo_Produto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Grupo_Produto_searchLookUpEdit.CALTARIX_Carregar(myConexaoSql);

                // The suggested next Ordem only matters for a new record, because Carregar
                // overwrites it with the stored value.
                textEdit_Ordem.EditValue = clsGerador_Produto.Pegar_Proxima_Ordem(myConexaoSql);
            }
            catch (Exception ex)
            {
                caltarixErro myErro = new caltarixErro();
                myErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (myConexaoSql != null && myConexaoSql.Estado_Conexao == ConnectionState.Open)
                {
                    myConexaoSql.Fechar();
                }
            }

            // Tipo de Produto, Grupo and Modelo Fiscal are not registered, so validation does not
            // require them; Salvar's Fabricante.ID read relies on the Fabricante lookup being
            // registered here.
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_TAG, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Ordem, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_UN, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_SPED_Tipo, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Modo_Produto, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Familia_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");

            // Called with false here, while Salvar calls it with true and stops when it returns
            // false.
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        #region [ Carregar ]
        /// <summary>
        /// Reads the generator whose key is in ID and copies each field into its control; any
        /// failure is processed and leaves the controls partly filled.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient myConexaoSql = null;

            try
            {
                myConexaoSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGerador_Produto myGerador_Produto = new clsGerador_Produto(Util.Sessao.Sessao_Atual, myConexaoSql)
                {
                    ID = Convert.ToInt32(this.ID)
                };
                myGerador_Produto.Carregar();

                textEdit_ID.Text = myGerador_Produto.ID.ToString();

                // DateTime.MinValue means the generator is active, shown as an empty field.
                if (myGerador_Produto.Data_Inativacao != DateTime.MinValue)
                {
                    textEdit_Data_Inativacao.Text = myGerador_Produto.Data_Inativacao.ToString();
                }
                else
                {
                    textEdit_Data_Inativacao.Text = string.Empty;
                }

                textEdit_TAG.Text = myGerador_Produto.TAG;
                // Once a record is loaded its TAG can no longer be edited, which also keeps the
                // uniqueness check in Salvar limited to new records.
                textEdit_TAG.ReadOnly = true;
                textEdit_TAG.TabStop = false;
                textEdit_Nome.Text = myGerador_Produto.Nome;
                memoEdit_Observacoes.Text = myGerador_Produto.Observacoes;
                textEdit_Ordem.EditValue = myGerador_Produto.Ordem;

                // Padrão para o produto acabado
                comboBoxEdit_UN.CALTARIX_Posicionar_Item(myGerador_Produto.Prod_un);
                caltarixFiltro_Familia_searchLookUpEdit.Familia_Pkey = myGerador_Produto.Prod_fal3_fkey;

                // An empty stored key leaves the lookup at its initial empty value instead of
                // assigning a blank key.
                if (!myGerador_Produto.Prod_tipr_fkey.IsNullOrWhiteSpace())
                {
                    caltarixFiltro_Tipo_Produto_searchLookUpEdit.Tipo_Produto_Pkey = myGerador_Produto.Prod_tipr_fkey;
                }

                // Only the ID is filled in the wrapper object; the lookup uses it to position on
                // the stored manufacturer.
                caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante = new clsFabricante(null) { ID = myGerador_Produto.Prod_fact_fkey };

                // int.MinValue marks no stored group, so the lookup keeps its designer default of
                // int.MinValue.
                if (myGerador_Produto.Prod_grprd_id != int.MinValue)
                {
                    caltarixFiltro_Grupo_Produto_searchLookUpEdit.Grupo_Produto_ID = myGerador_Produto.Prod_grprd_id;
                }

                comboBoxEdit_SPED_Tipo.CALTARIX_Posicionar_Item(myGerador_Produto.Prod_spti_fkey);

                // Modelo fiscal: produto de onde o produto gerado copia a classificação fiscal
                if (!myGerador_Produto.Modelo_Fiscal_Prod_fkey.IsNullOrWhiteSpace())
                {
                    // The full product is loaded so the filter can show it; with no stored key the
                    // filter stays null and Salvar writes back an empty string.
                    clsProduto myModelo_Fiscal = new clsProduto(Util.Sessao.Sessao_Atual, myConexaoSql);
                    myModelo_Fiscal.Pkey = myGerador_Produto.Modelo_Fiscal_Prod_fkey;
                    myModelo_Fiscal.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.ID);
                    caltarixFiltro_Modelo_Fiscal.CALTARIX_Produto = myModelo_Fiscal;
                }

                // Kept for Salvar, which needs the mode as it was stored to decide whether leaving
                // Sob_Projeto is allowed.
                myModo_Produto_Gravado = myGerador_Produto.Modo_Produto;
                comboBoxEdit_Modo_Produto.CALTARIX_Posicionar_Item(((int)myGerador_Produto.Modo_Produto).ToString());

                caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = myGerador_Produto.Sessao_Alteracao;
                caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = myGerador_Produto.Data_Alteracao;

                // Re-run after filling so the validation state matches the loaded values.
                this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            catch (Exception ex)
            {
                caltarixErro myErro = new caltarixErro();
                myErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (myConexaoSql != null && myConexaoSql.Estado_Conexao == ConnectionState.Open)
                {
                    myConexaoSql.Fechar();
                }
            }
        }
        #endregion

        #region [ Salvar ]
        /// <summary>
        /// Validates, checks TAG uniqueness for new records, copies the controls into a generator
        /// object, rejects disallowed mode changes, then saves and logs an event in one transaction
        /// and closes the form with OK.
        /// </summary>
        public void Salvar()
        {
            if (!this.caltarixValidacao.CALTARIX_Executar_Validacao(true))
            {
                return;
            }

            ConexaoSqlClient myConexaoSql = null;
            bool aux_ConexaoAberta = false;

            try
            {
                myConexaoSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGerador_Produto myGerador_Produto = new clsGerador_Produto(Util.Sessao.Sessao_Atual, myConexaoSql);

                bool aux_Novo = (ID == int.MinValue);

                if (ID == int.MinValue)
                {
                    myGerador_Produto.TAG = textEdit_TAG.Text;

                    // Checked before the transaction starts, so returning here needs no rollback;
                    // the finally block still closes the connection.
                    if (myGerador_Produto.Existe_TAG())
                    {
                        Util.Mensagem.Exibir_Aviso("Esta TAG já está em uso em outro gerador, não podendo se repetir.");
                        return;
                    }
                }

                myGerador_Produto.ID = ID;
                myGerador_Produto.Nome = textEdit_Nome.Text;
                myGerador_Produto.Observacoes = memoEdit_Observacoes.Text;
                myGerador_Produto.Ordem = Convert.ToInt32(textEdit_Ordem.EditValue);

                // Padrão para o produto acabado
                myGerador_Produto.Prod_un = comboBoxEdit_UN.CALTARIX_Pegar_Item().Chave;
                myGerador_Produto.Prod_fal3_fkey = caltarixFiltro_Familia_searchLookUpEdit.Familia_Pkey;
                myGerador_Produto.Prod_tipr_fkey = caltarixFiltro_Tipo_Produto_searchLookUpEdit.Tipo_Produto_Pkey;
                // UN uses the selected item's Chave, while SPED Tipo below uses EditValue
                // converted to text.
                myGerador_Produto.Prod_fact_fkey = caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante.ID;
                myGerador_Produto.Prod_grprd_id = caltarixFiltro_Grupo_Produto_searchLookUpEdit.Grupo_Produto_ID;
                myGerador_Produto.Prod_spti_fkey = comboBoxEdit_SPED_Tipo.EditValue.ToString();

                // Modelo fiscal
                myGerador_Produto.Modelo_Fiscal_Prod_fkey = (caltarixFiltro_Modelo_Fiscal.CALTARIX_Produto != null) ? caltarixFiltro_Modelo_Fiscal.CALTARIX_Produto.Pkey : string.Empty;

                // Reverses the key format set in Inicializar_Componentes: the numeric text is
                // parsed and cast back to the enum.
                myGerador_Produto.Modo_Produto = (clsGerador_Produto.eModo_Produto)Convert.ToInt32(comboBoxEdit_Modo_Produto.CALTARIX_Pegar_Item().Chave);

                // Applies only to existing records, since a new one has no stored mode; moving
                // from Sob_Projeto to Padrao is refused once products were generated under
                // project.
                if (!aux_Novo && myModo_Produto_Gravado == clsGerador_Produto.eModo_Produto.Sob_Projeto &&
                    myGerador_Produto.Modo_Produto == clsGerador_Produto.eModo_Produto.Padrao &&
                    myGerador_Produto.Existe_Produto_Sob_Projeto())
                {
                    Util.Mensagem.Exibir_Aviso("Este gerador já gerou produtos sob projeto, com a mesma configuração em mais de um produto, e por isso não pode voltar para Produto Padrão.");
                    return;
                }

                // Os atributos comerciais (etapas de texto, serviços, dados da venda) só valem no modo Sob Projeto
                if (!aux_Novo && myGerador_Produto.Modo_Produto == clsGerador_Produto.eModo_Produto.Padrao &&
                    myGerador_Produto.Existe_Atributo_Comercial())
                {
                    Util.Mensagem.Exibir_Aviso("Este gerador tem atributos comerciais (etapas de texto, serviços ou dados da venda), que só valem no modo Sob Projeto. Exclua ou desmarque esses atributos antes de passar para Produto Padrão.");
                    return;
                }

                // The flag records that a transaction is open so the catch block rolls back only
                // after this point.
                myConexaoSql.Transacao_Begin();
                aux_ConexaoAberta = true;

                myGerador_Produto.Salvar();

                // The event is written inside the same transaction, so a failure while logging
                // rolls back the save as well; it records the key fields and the mode as SOB
                // PROJETO or PADRAO.
                Util.Seguranca.Registrar_Evento(myConexaoSql, aux_Novo ? eEventos.Gerador_Criado : eEventos.Gerador_Alterado, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", myGerador_Produto.TAG, Convert.ToString(myGerador_Produto.ID), aux_Novo ? "Criação do gerador [" + myGerador_Produto.Nome + "]." : "Alteração do cadastro do gerador [" + myGerador_Produto.Nome + "].", null, new KeyValuePair<string, string>("gerad_id", Convert.ToString(myGerador_Produto.ID)), new KeyValuePair<string, string>("gerad_tag", myGerador_Produto.TAG), new KeyValuePair<string, string>("gerad_nome", myGerador_Produto.Nome), new KeyValuePair<string, string>("gerad_ordem", Convert.ToString(myGerador_Produto.Ordem)), new KeyValuePair<string, string>("prod_fal3_fkey", myGerador_Produto.Prod_fal3_fkey), new KeyValuePair<string, string>("prod_fact_fkey", myGerador_Produto.Prod_fact_fkey), new KeyValuePair<string, string>("modelo_fiscal_prod_fkey", myGerador_Produto.Modelo_Fiscal_Prod_fkey), new KeyValuePair<string, string>("modo_produto", myGerador_Produto.Modo_Produto == clsGerador_Produto.eModo_Produto.Sob_Projeto ? "SOB PROJETO" : "PADRAO"));

                myConexaoSql.Transacao_Commit();
                // Cleared right after commit so a later exception cannot attempt a rollback of a
                // committed transaction.
                aux_ConexaoAberta = false;

                // Lets a caller that opened this form as a dialog detect a successful save.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Rollback requires both an open connection and a transaction begun above; errors
                // raised before Transacao_Begin skip it.
                if (myConexaoSql != null && myConexaoSql.Estado_Conexao == ConnectionState.Open)
                {
                    if (aux_ConexaoAberta)
                    {
                        myConexaoSql.Transacao_Rollback();
                    }
                }

                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (myConexaoSql != null && myConexaoSql.Estado_Conexao == ConnectionState.Open)
                {
                    myConexaoSql.Fechar();
                }
            }
        }
        #endregion
    }
}

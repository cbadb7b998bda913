/*
 * Edits a single generator record. The constructor builds the controls, fills the lookup lists and
 * suggests the next display order. A caller that sets ID before calling Carregar gets the stored
 * record copied into the fields. Salvar validates, writes the record and an audit event in one
 * transaction, then closes the form with OK. ID is the shared state: while it is still
 * Int32.MinValue, Salvar treats the record as new.
 */
using System;

using System.Windows.Forms;

using DevExpress.XtraEditors;

using BriveVan.Componentes.Extensoes;

using CALTARIX.Extensions;

using CALTARIX;

using BriveVan.Objetos.Eventos;

using System.Collections.Generic;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    public partial class frmGerador : XtraForm
    {
        //Variaveis de Escopo

        public Int32 ID { get; set; } = Int32.MinValue;

        /*--------------------------------------------------------------------------------------------------------------------*/

        public frmGerador()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Salvar is handed to the screen setup helper as a method group, together with the
            // save/cancel mode, so the helper can call it from the buttons it creates.
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.ETP_SALVAR_CANCELAR, Salvar, false);

            // Makes the order field numeric, because Salvar later converts its EditValue with
            // Convert.ToInt32.
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Ordem, true);

            textEdit_Data_Inativacao.ReadOnly = true;

            // Declared outside the try so the finally block can close it even when the constructor
            // call or a later load throws.
            ConexaoSqlClient pCon = null;

            try
            {
                pCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                ExtComboBoxEdit.CALTARIX_Carregar_Unidade_Medida(comboBoxEdit_UN, pCon, false, "<NÃO DEFINIDO>");

                ExtComboBoxEdit.CALTARIX_Carregar_SPED_Tipo_Item(comboBoxEdit_SPED_Tipo, pCon, false, "<NÃO DEFINIDO>");

                // Each lookup filter has its "all" option switched off before it is loaded, so the
                // user must pick one concrete value.
                caltarixFiltro_Familia_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Familia_searchLookUpEdit.CALTARIX_Carregar(pCon, Componentes.Filtros.CALTARIXFiltro_Familia_searchLookUpEdit.eNivel.TODOS);

                caltarixFiltro_Tipo_Produto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Tipo_Produto_searchLookUpEdit.CALTARIX_Carregar(pCon);

                caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Carregar(pCon);

                caltarixFiltro_Grupo_Produto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Grupo_Produto_searchLookUpEdit.CALTARIX_Carregar(pCon);

                // For a new record the order starts at the next free value. Carregar overwrites it
                // with the stored order when an existing record is opened.
                textEdit_Ordem.EditValue = BriveVan.Objetos.Gerador.clsGerador_Produto.Pegar_Proxima_Ordem(pCon);
            }
            catch (Exception Ex)
            {
                // A load failure is reported against this form and does not stop construction, so
                // the validators below are still registered.
                BriveVan.Componentes.CALTARIXErro.caltarixErro pErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                pErro.CALTARIX_Processar_Erro(Ex, this);
            }
            finally
            {
                if (pCon != null && pCon.Estado_Conexao == System.Data.ConnectionState.Open) pCon.Fechar();
            }

            // Only these controls and the family and manufacturer lookups are registered. Product
            // type and group can be left empty.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_TAG, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Ordem, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_UN, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_SPED_Tipo, "");

            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Familia_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");

            // Runs the validation once straight away with false, so the fields show their state
            // before any input. Salvar runs it with true and uses its result.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Expects ID to be set first, because the record is loaded by that key.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient pCon = null;

            try
            {
                pCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.Gerador.clsGerador_Produto pGerador = new BriveVan.Objetos.Gerador.clsGerador_Produto(Util.Sessao.Sessao_Atual, pCon);

                pGerador.ID = Convert.ToInt32(ID);
                pGerador.Carregar();

                textEdit_ID.Text = pGerador.ID.ToString();

                // DateTime.MinValue marks a record that was never inactivated, and it is shown as
                // an empty field.
                if (pGerador.Data_Inativacao != DateTime.MinValue)
                    textEdit_Data_Inativacao.Text = pGerador.Data_Inativacao.ToString();
                else
                    textEdit_Data_Inativacao.Text = String.Empty;

                textEdit_TAG.Text = pGerador.TAG;
                // TAG is locked once a record is loaded. Salvar checks TAG uniqueness only for new
                // records, so it must not change on an edit.
                textEdit_TAG.ReadOnly = true;
                textEdit_TAG.TabStop = false;

                textEdit_Nome.Text = pGerador.Nome;
                memoEdit_Observacoes.Text = pGerador.Observacoes;

                textEdit_Ordem.EditValue = pGerador.Ordem;

                ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_UN, pGerador.Prod_un);

                caltarixFiltro_Familia_searchLookUpEdit.Familia_Pkey = pGerador.Prod_fal3_fkey;

                // Product type and group are assigned only when stored, with a non-blank key and
                // an ID other than Int32.MinValue. Otherwise the controls keep their designer
                // defaults of "" and int.MinValue.
                if (!pGerador.Prod_tipr_fkey.IsNullOrWhiteSpace())
                    caltarixFiltro_Tipo_Produto_searchLookUpEdit.Tipo_Produto_Pkey = pGerador.Prod_tipr_fkey;

                // The manufacturer is selected by handing the control a new clsFabricante that
                // carries only the stored ID and a null session.
                caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante = new BriveVan.Objetos.clsFabricante((BriveVan.Objetos.clsSessao)null) { ID = pGerador.Prod_fact_fkey };

                if (pGerador.Prod_grprd_id != Int32.MinValue)
                    caltarixFiltro_Grupo_Produto_searchLookUpEdit.Grupo_Produto_ID = pGerador.Prod_grprd_id;

                ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_SPED_Tipo, pGerador.Prod_spti_fkey);

                caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = pGerador.Sessao_Alteracao;
                caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = pGerador.Data_Alteracao;

                // Validates again after filling so the markers reflect the loaded values rather
                // than the empty form.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            catch (Exception Ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro pErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                pErro.CALTARIX_Processar_Erro(Ex, this);
            }
            finally
            {
                if (pCon != null && pCon.Estado_Conexao == System.Data.ConnectionState.Open) pCon.Fechar();
            }
        }

        public void Salvar()
        {
            // Returns before a connection is opened when any registered control fails validation,
            // so nothing is written.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao(true)) return;

            ConexaoSqlClient pCon = null;

            Boolean Transacao = false;

            try
            {
                pCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.Gerador.clsGerador_Produto pGerador = new BriveVan.Objetos.Gerador.clsGerador_Produto(Util.Sessao.Sessao_Atual, pCon);

                // ID still at Int32.MinValue means a new record; only then is the TAG checked for
                // uniqueness. An edit shows the loaded TAG read-only, and it goes to the audit
                // event; the update does not send it.
                Boolean pIsNovo = (ID == Int32.MinValue);

                pGerador.TAG = textEdit_TAG.Text;

                // The uniqueness check runs before the transaction starts. On a duplicate the
                // method returns with the form still open, and the finally block still closes the
                // connection.
                if (ID == Int32.MinValue)
                {
                    if (pGerador.Existe_TAG())
                    {
                        Util.Mensagem.Exibir_Aviso("Esta TAG já está em uso em outro gerador, não podendo se repetir.");
                        return;
                    }
                }

                // For a new record this passes Int32.MinValue on. The event below reads
                // pGerador.ID after Salvar, so it carries the ID as it stands after saving.
                pGerador.ID = ID;
                pGerador.Nome = textEdit_Nome.Text;
                pGerador.Observacoes = memoEdit_Observacoes.Text;
                pGerador.Ordem = Convert.ToInt32(textEdit_Ordem.EditValue);
                pGerador.Prod_un = ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_UN).Chave;
                pGerador.Prod_fal3_fkey = caltarixFiltro_Familia_searchLookUpEdit.Familia_Pkey;
                pGerador.Prod_tipr_fkey = caltarixFiltro_Tipo_Produto_searchLookUpEdit.Tipo_Produto_Pkey;
                pGerador.Prod_fact_fkey = caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante.ID;
                pGerador.Prod_grprd_id = caltarixFiltro_Grupo_Produto_searchLookUpEdit.Grupo_Produto_ID;
                pGerador.Prod_spti_fkey = comboBoxEdit_SPED_Tipo.EditValue.ToString();

                // The transaction begins only after every field is copied, so a conversion error
                // above needs no rollback. The flag tells the catch block whether one was started.
                pCon.Transacao_Begin();
                Transacao = true;

                pGerador.Salvar();

                // The audit event is written on the same connection inside the open transaction,
                // so if it fails the record save is rolled back with it.
                Util.Seguranca.Registrar_Evento(
                    pCon,
                    pIsNovo ? eEventos.Gerador_Criado :
                    eEventos.Gerador_Alterado,
                    this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()",
                    pGerador.TAG,
                    Convert.ToString(pGerador.ID),
                    (pIsNovo ? "Criação do gerador [" + pGerador.Nome + "]." : "Alteração do cadastro do gerador [" + pGerador.Nome + "]."),
                    null,
                  new KeyValuePair<string, string>[] {
                        new KeyValuePair<string, string>("gerad_id", Convert.ToString(pGerador.ID)),
                        new KeyValuePair<string, string>("gerad_tag", pGerador.TAG),
                        new KeyValuePair<string, string>("gerad_nome",  pGerador.Nome),
                        new KeyValuePair<string, string>("gerad_ordem",  Convert.ToString(pGerador.Ordem)),
                        new KeyValuePair<string, string>("prod_fal3_fkey",  pGerador.Prod_fal3_fkey),
                        new KeyValuePair<string, string>("prod_fact_fkey",  pGerador.Prod_fact_fkey)
                        }
                );

                // The flag is cleared right after the commit, so a later exception cannot trigger
                // a rollback of committed work.
                pCon.Transacao_Commit(false);
                Transacao = false;

                // OK tells the caller that the record was stored, for example so it can refresh
                // its list.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception Ex)
            {
                // Rolls back only when a transaction was started and the connection is still open.
                // A failure before Transacao_Begin leaves nothing to undo.
                if (pCon != null && pCon.Estado_Conexao == System.Data.ConnectionState.Open && Transacao) pCon.Transacao_Rollback();

                Util.Erros.Processar_Erro(Ex);
            }
            finally
            {
                if (pCon != null && pCon.Estado_Conexao == System.Data.ConnectionState.Open) pCon.Fechar();
            }
        }
    }
}

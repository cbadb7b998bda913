/*
 * Shows and edits the SIQ integration parameters: three read-only text fields, a lookup for the
 * warehouse of rejected items, and a checkbox for exclusive quarantine release. Each control's Tag
 * holds the parameter key it reads and writes. The constructor wires the change handlers, then
 * loads the stored values over one connection. The shared myCarregando flag makes every change
 * handler return early while values are being set by code, so loading or reverting a field never
 * saves it. Editing a text field by double-click, or pressing the button, applies the SIQ
 * configuration and reports per-table connection test results.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;
using BriveVan.Negocios;
using BriveVan.Negocios.Integracao.SIQ_Systems;
using BriveVan.Objetos;
using static BriveVan.Util;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle.Parametros.Outros
{

    /// <summary>
    /// Painel > Sistemas ˃ SIQ
    /// Parametros da integracao com o SIQ.
    /// </summary>
    public partial class uscSIQ : XtraUserControl
    {

        /// <summary>
        /// True while fields are being filled by code; the change handlers check it and skip
        /// saving.
        /// </summary>
        private bool myCarregando;

        /// <summary>
        /// Construtor.
        /// </summary>
        public uscSIQ()
        {
            // Must run first, because the controls that the next lines subscribe to are created
            // here.
            InitializeComponent();
            textEdit_ERP_SIQ_LINKEDSERVER.DoubleClick += (s, e) => Alterar_E_Aplicar(s);
            textEdit_ERP_SIQ_DATABASE.DoubleClick += (s, e) => Alterar_E_Aplicar(s);
            textEdit_ERP_SIQ_SCHEMA.DoubleClick += (s, e) => Alterar_E_Aplicar(s);
            simpleButton_Aplicar_Testar.Click += (s, e) => Aplicar_E_Testar();
            // Subscribes to the inner search lookup's EditValueChanged rather than to the wrapper
            // component.
            caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Alterar_Reprovado();
            checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.CheckedChanged += (s, e) => Alterar_Liberacao_Exclusiva();
            // Runs after the handlers are attached, so the loading below depends on myCarregando
            // to keep those handlers from saving.
            Inicializar_Componentes();

        }

        /// <summary>
        /// Inicializa os componentes (popular carregar).
        /// </summary>
        public void Inicializar_Componentes()
        {
            // Atualiza a tela.
            this.Dock = DockStyle.Fill;
            this.myCarregando = true;

            // Abre conexão para carregar informações.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            // LINKED SERVER.
            textEdit_ERP_SIQ_LINKEDSERVER.Tag = "ERP_SIQ_LINKEDSERVER";
            // The text fields are not typed into directly; changes go through the double-click
            // handler.
            this.textEdit_ERP_SIQ_LINKEDSERVER.ReadOnly = true;

            // DATABASE NAME.
            textEdit_ERP_SIQ_DATABASE.Tag = "ERP_SIQ_DATABASE";
            this.textEdit_ERP_SIQ_DATABASE.ReadOnly = true;

            // SCHEMA NAME.
            textEdit_ERP_SIQ_SCHEMA.Tag = "ERP_SIQ_SCHEMA";
            this.textEdit_ERP_SIQ_SCHEMA.ReadOnly = true;

            // Almoxarifado de reprovados.
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Tag = "ERP_SIQ_ALMX_REPROVADO";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.CALTARIX_Permitir_Opcao_Todos = false;
            // Fills the lookup's options on the same connection that Carregar uses next.
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.CALTARIX_Carregar(objConexao, null);

            // Liberacao da quarentena exclusiva pelo SIQ.
            this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Tag = "ERP_SIQ_LIBERACAO_EXCLUSIVA";

            // Popular campos com os valores atuais.
            Carregar(objConexao);
            // Carregar reads each Tag, so all Tags above must be set before it is called.
            objConexao.Fechar();

            // Libera a tela.
            this.myCarregando = false;
        }

        /// <summary>
        /// Carrega as informações de parâmetro de uma conexão específica.
        /// </summary>
        /// <param name="objConexao">Conexão com o banco.</param>
        private void Carregar(ConexaoSqlClient objConexao)
        {
            // Each field is read by the parameter key stored in its Tag.
            textEdit_ERP_SIQ_LINKEDSERVER.Text = clsParametro.Pegar(objConexao, textEdit_ERP_SIQ_LINKEDSERVER.Tag.ToString(), "").Valor;
            textEdit_ERP_SIQ_DATABASE.Text = clsParametro.Pegar(objConexao, textEdit_ERP_SIQ_DATABASE.Tag.ToString(), "").Valor;
            textEdit_ERP_SIQ_SCHEMA.Text = clsParametro.Pegar(objConexao, textEdit_ERP_SIQ_SCHEMA.Tag.ToString(), "").Valor;

            clsAlmoxarifado almx_reprovado = null;
            string pkeyAlmx = clsParametro.Pegar(objConexao, caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Tag.ToString(), "").Valor;
            // An empty or whitespace key leaves the lookup with no selection.
            if (!pkeyAlmx.IsNullOrWhiteSpace())
            {
                almx_reprovado = new clsAlmoxarifado(Sessao.Sessao_Atual, objConexao);
                almx_reprovado.Pkey = pkeyAlmx;
                // A key whose warehouse cannot be loaded also ends as null, so the lookup never
                // shows an unresolved selection.
                if (!almx_reprovado.Carregar()) almx_reprovado = null;
            }
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Almoxarifado = almx_reprovado;

            // Checked only when the trimmed stored value is exactly "1"; for example " 1 " checks
            // the box, while "0" or "true" leaves it unchecked.
            this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Checked = clsParametro.Pegar(objConexao, checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Tag.ToString(), "0").Valor.Trim() == "1";
        }

        /// <summary>
        /// Liberacao da quarentena: se ativar o SIQ passa a ser o unico que libera.
        /// </summary>
        private void Alterar_Liberacao_Exclusiva()
        {
            if (this.myCarregando) return;

            // Confirmation is asked only when turning the option on; turning it off saves without
            // a prompt.
            if (this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Checked && Mensagem.Exibir_Pergunta_Sim_Nao(Mensagens_Telas.uscSIQ__Liberacao_Exclusiva_Confirmar) == DialogResult.No)
            {
                // The flag is raised around the revert so the CheckedChanged it fires returns
                // early instead of saving the unchecked value.
                this.myCarregando = true;
                this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA.Checked = false;
                this.myCarregando = false;
                return;
            }

            UtilParametros.Alterar_CheckEdit(this.checkEdit_ERP_SIQ_LIBERACAO_EXCLUSIVA);
        }

        /// <summary>
        /// Almoxarifado de reprovados: valida uso de quarentena antes de salvar.
        /// </summary>
        private void Alterar_Reprovado()
        {
            if (this.myCarregando) return;

            // A null selection means the lookup was cleared, which skips the quarantine check and
            // saves an empty value.
            clsAlmoxarifado almx = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Almoxarifado;
            ConexaoSqlClient objConnection = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                if (!object.ReferenceEquals(almx, null))
                {
                    // Reloads the warehouse by Pkey from the database to read its current
                    // Uso_Quarentena value.
                    clsAlmoxarifado almx_verificar = new clsAlmoxarifado(Sessao.Sessao_Atual, objConnection);
                    almx_verificar.Pkey = almx.Pkey;
                    if (almx_verificar.Carregar() && almx_verificar.Uso_Quarentena)
                    {
                        // A quarantine warehouse is rejected: after the warning, every field is
                        // reloaded from the stored parameters, which puts back the saved
                        // warehouse.
                        Mensagem.Exibir_Aviso(string.Format(Mensagens_Telas.uscSIQ__Reprovado_Quarentena, almx_verificar.Descricao));
                        this.myCarregando = true;
                        try
                        {
                            Carregar(objConnection);
                            // Returning here skips the save at the end; the inner finally clears
                            // the flag and the outer one closes the connection.
                            return;
                        }
                        finally
                        {
                            this.myCarregando = false;
                        }
                    }
                }
            }
            finally
            {
                objConnection.Fechar();
            }

            // Saves the selected Pkey, or an empty string when the selection was cleared.
            UtilParametros.Atualizar_Parametro(null, this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Reprovado.Tag.ToString(), object.ReferenceEquals(almx, null) ? string.Empty : almx.Pkey, true);
        }

        /// <summary>
        /// Altera e aplica a configuração na memória.
        /// </summary>
        private void Alterar_E_Aplicar(object control)
        {
            // The cast holds because only the three TextEdit fields are wired to this handler.
            TextEdit txtConexao = (TextEdit)control;
            string valor_anterior = txtConexao.Text;

            UtilParametros.Alterar_TextEdit(control, false);

            // Re-applies only when the edit left a different text; for example, if the text comes
            // back unchanged, no test is run.
            if (txtConexao.Text != valor_anterior)
            {
                Aplicar_E_Testar();
            }

        }

        private void Aplicar_E_Testar()
        {
            try
            {
                Trabalho.Iniciar(true);

                // Carrega as configurações anteriormente salvas.
                SIQ objSIQ = new SIQ(Sessao.Sessao_Atual.ID, Logon.String_Conexao);

                // Aplica a configuração na memória.
                Exception e = objSIQ.Aplicar_Configuracao();
                // Aplicar_Configuracao returns its error rather than throwing; on an error nothing
                // is tested.
                if (e != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(e, null);
                    return;
                }

                // Testa a cada tabela do conjunto.
                DataTable dtResultado_Testes = objSIQ.Testar_Conexao();

                Trabalho.Descansar();

                // Failures are the rows whose "ok" column converts to false.
                List<DataRow> falhas = dtResultado_Testes.AsEnumerable().Where(dr => !Convert.ToBoolean(dr["ok"])).ToList();

                // Verifica se teve falha de comunicação, o que não é o padrão esperado.
                if (falhas.Count == 0)
                {
                    // No failures: a short toast reports how many tables were tested.
                    this.CALTARIX_Exibir_Toast(string.Format(Mensagens_Telas.uscSIQ__Aplicada_OK, dtResultado_Testes.Rows.Count), 2);
                    return;
                }

                StringBuilder mensagem = new StringBuilder();
                mensagem.AppendLine(string.Format(Mensagens_Telas.uscSIQ__Aplicada_Com_Falhas, falhas.Count, dtResultado_Testes.Rows.Count));
                mensagem.AppendLine();
                mensagem.AppendLine(Mensagens_Telas.uscSIQ__Orientacao);
                mensagem.AppendLine();
                mensagem.AppendLine(Negocios.Idiomas.Mensagens.Integracao_Detalhe_Tecnico);
                // Failures are grouped by their "resultado" text, so five tables failing with the
                // same message give one line with a count of 5.
                foreach (var grp in falhas.GroupBy(dr => dr["resultado"].ToString()))
                {
                    mensagem.AppendLine(string.Format(Mensagens_Telas.uscSIQ__Tabelas_Com_Erro, grp.Count(), grp.Key));
                }
                Mensagem.Exibir_Aviso_Longo(mensagem.ToString());

            }
            catch (Exception e)
            {
                Trabalho.Descansar();
                // Any exception from applying, testing or building the message is shown through
                // the error component.
                new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(e, this);
            }
            finally
            {
                // Runs on every path, including the early returns above.
                Trabalho.Descansar();
            }
        }
    }
}

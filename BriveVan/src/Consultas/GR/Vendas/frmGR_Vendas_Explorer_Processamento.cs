/*
 * Lets the user pick a goal scheme and a closing month, then runs sales processing for that scheme
 * up to that month. On load the form attaches the scheme-change handler, adds a confirm button
 * bound to Processar, and fills the scheme, year, month and seller editors. The year,
 * starting-month and seller editors are locked, so only the scheme and the final month can vary.
 * Choosing a scheme reloads it from the database to show its year. Processar validates the input,
 * asks for confirmation, builds the parameters and runs GR_Vendas_Processamento on its own
 * connection, showing its progress messages in the busy notice.
 */
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.GR;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas.GR.Vendas
{
    public partial class frmGR_Vendas_Explorer_Processamento : XtraForm
    {
        public frmGR_Vendas_Explorer_Processamento()
        {
            InitializeComponent();
        }

        #region "Controle Modal"

        private void frmProcessamento_GR_Novo_Load(object sender, EventArgs e)
        {
            // The handler is attached before Inicializar_Componentes sets the initial scheme
            // selection.
            comboBoxEdit_Metas.SelectedIndexChanged += ComboBoxEdit_Metas_SelectedIndexChanged;

            Inicializar_Componentes();
        }

        private void ComboBoxEdit_Metas_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsGR_Meta objMeta = new clsGR_Meta(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            // Each item is a Dicionario whose key is the scheme ID. The scheme is loaded on its
            // own connection, which is closed right after its year is read.
            objMeta.ID = CALTARIX.Dicionario.Pegar_Chave(this.comboBoxEdit_Metas.SelectedItem);
            objMeta.Carregar();

            this.comboBoxEdit_Ano.Text = objMeta.Ano.ToString();

            objMeta.Conexao.Fechar();
            objMeta = null;
        }

        private void Inicializar_Componentes()
        {
            // The extension adds the confirm button wired to Processar. The lookup below takes
            // element [0], so it throws if no control named simpleButton_Confirmar exists.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Processar, false);

            DevExpress.XtraEditors.SimpleButton objBotao_Confirmar = (this.Controls.Find("simpleButton_Confirmar", true)[0] as DevExpress.XtraEditors.SimpleButton);
            objBotao_Confirmar.Text = "Processar";
            objBotao_Confirmar.Image = CALTARIX.Resources.Icones_16.Processar;

            CALTARIX.ConexaoSqlClient conGR = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The "all" option is allowed, but the filter is disabled right after loading, so the
            // user cannot change the seller.
            this.uscFiltro_Vendedor.CALTARIX_Permitir_Opcao_Todos = true;
            this.uscFiltro_Vendedor.CALTARIX_Carregar(conGR, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);
            this.uscFiltro_Vendedor.Enabled = false;

            List<clsGR_Meta> colMetas = clsGR_Meta.Pegar_Metas(conGR);
            this.comboBoxEdit_Metas.Properties.BeginUpdate();
            foreach (clsGR_Meta objItem in colMetas)
            {
                this.comboBoxEdit_Metas.Properties.Items.Add(new CALTARIX.Dicionario(objItem.ID, objItem.Nome));
                // A scheme whose year equals the current year becomes the selection as it is
                // added, so if several match, the last one wins. If none match, nothing is
                // selected and Processar refuses to run.
                if (objItem.Ano == DateTime.Now.Year)
                {
                    this.comboBoxEdit_Metas.SelectedIndex = comboBoxEdit_Metas.Properties.Items.Count - 1;
                }
            }
            this.comboBoxEdit_Metas.Properties.EndUpdate();

            // One connection serves both the seller filter and the scheme query, and it is closed
            // once both have loaded.
            conGR.Fechar();

            this.comboBoxEdit_Ano.Properties.BeginUpdate();
            this.comboBoxEdit_Ano.Properties.Items.Add(2018);
            this.comboBoxEdit_Ano.Properties.Items.Add(2019);
            this.comboBoxEdit_Ano.Properties.Items.Add(2020);
            this.comboBoxEdit_Ano.Properties.Items.Add(2021);
            this.comboBoxEdit_Ano.Properties.Items.Add(2022);
            this.comboBoxEdit_Ano.Properties.Items.Add(2023);
            this.comboBoxEdit_Ano.Properties.Items.Add(2024);
            this.comboBoxEdit_Ano.Properties.EndUpdate();
            // The year is set after the scheme loop, so it ends as the current year whatever the
            // selection handler wrote. The editor is read-only, and Processar does not read it.
            this.comboBoxEdit_Ano.Text = DateTime.Now.Year.ToString();
            this.comboBoxEdit_Ano.ReadOnly = true;

            this.comboBoxEdit_Mes_Inicial.Properties.BeginUpdate();
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("01-Janeiro");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("02-Fevereiro");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("03-Março");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("04-Abril");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("05-Maio");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("06-Junho");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("07-Julho");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("08-Agosto");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("09-Setembro");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("10-Outubro");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("11-Novembro");
            this.comboBoxEdit_Mes_Inicial.Properties.Items.Add("12-Dezembro");
            this.comboBoxEdit_Mes_Inicial.Properties.EndUpdate();
            this.comboBoxEdit_Mes_Inicial.SelectedIndex = 0;
            // The starting month is fixed at January and disabled; Processar does not pass it on.
            this.comboBoxEdit_Mes_Inicial.Enabled = false;

            this.comboBoxEdit_Mes_Final.Properties.BeginUpdate();
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("01-Janeiro");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("02-Fevereiro");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("03-Março");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("04-Abril");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("05-Maio");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("06-Junho");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("07-Julho");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("08-Agosto");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("09-Setembro");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("10-Outubro");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("11-Novembro");
            this.comboBoxEdit_Mes_Final.Properties.Items.Add("12-Dezembro");
            this.comboBoxEdit_Mes_Final.Properties.EndUpdate();
            // The final month defaults to the previous month: in May (Month 5) the index is 3,
            // which is "04-Abril". January has no earlier month in the same year, so it falls back
            // to index 0, January itself.
            if (DateTime.Now.Month > 1)
            {
                this.comboBoxEdit_Mes_Final.SelectedIndex = DateTime.Now.Month - 2;
            }
            else
            {
                this.comboBoxEdit_Mes_Final.SelectedIndex = 0;
            }
        }

        private void Processar()
        {
            if (this.comboBoxEdit_Metas.SelectedItem == null)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum esquema de meta foi selecionado.");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma processamento no período indicado?") == DialogResult.No)
            {
                return;
            }

            CALTARIX.ConexaoSqlClient conTSK = null;

            Util.Trabalho.Iniciar(true);

            try
            {
                GR_Vendas_Processamento_Parametros parametros = new GR_Vendas_Processamento_Parametros();
                // Only one scheme ID goes into Metas. Mes_Final is 1-based, so index 3 becomes
                // month 4.
                parametros.Metas.Add(Convert.ToInt32(CALTARIX.Dicionario.Pegar_Chave(this.comboBoxEdit_Metas.SelectedItem)));
                parametros.Mes_Final = this.comboBoxEdit_Mes_Final.SelectedIndex + 1;
                // Vendedor_ID is left unset when no single seller is chosen.
                if (this.uscFiltro_Vendedor.CALTARIX_Vendedor != null)
                {
                    parametros.Vendedor_ID = this.uscFiltro_Vendedor.CALTARIX_Vendedor.ID;
                }

                conTSK = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                GR_Vendas_Processamento gr = new GR_Vendas_Processamento(Util.Sessao.Sessao_Atual, conTSK);
                gr.CALTARIX_GR_Vendas_Processamento_Progresso += GR_Vendas_Processamento_Progresso;
                // Failures come back as a returned Exception rather than being thrown. Descansar
                // runs before any message, so the busy notice is gone before the warning or toast
                // appears.
                Exception ex = gr.Processar(parametros);

                Util.Trabalho.Descansar();

                if (ex != null)
                {
                    Util.Mensagem.Exibir_Aviso(ex.Message);
                    return;
                }

                this.CALTARIX_Exibir_Toast("Período processado com sucesso.");

                return;
            }
            catch (Exception ex)
            {
                // This path covers exceptions that are thrown anyway, and it also clears the busy
                // notice before reporting.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
                return;
            }
            finally
            {
                // The connection is closed on every path once it has been created, including the
                // early returns.
                if (conTSK != null) conTSK.Fechar();
            }
        }

        /// <summary>
        /// Each progress event replaces the busy notice text with the current step's description.
        /// </summary>
        private void GR_Vendas_Processamento_Progresso(object sender, GR_Vendas_Processamento_Progresso_EventArgs e)
        {
            Util.Trabalho.Atualizar_Aviso(e.Progresso_Descricao, true);
        }

        #endregion
    }
}

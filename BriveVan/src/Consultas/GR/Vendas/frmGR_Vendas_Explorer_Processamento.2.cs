/*
 * Runs the sales goal processing for a chosen goal scheme. On load, the goal combo is filled and
 * preselected with a goal for the current year. Choosing a goal copies its year into the read-only
 * year combo. The final month defaults to the month before the current one. The start month, the
 * year and the seller filter are shown but disabled or read-only, and Processar does not read the
 * start month or the year. Processar sends only the goal ID, the final month and, when set, the
 * seller ID to GR_Vendas_Processamento, and shows its progress and result.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.ValueObject;
using CALTARIX.Resources;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.GR;

namespace BriveVan.Consultas.GR.Vendas
{
    public partial class frmGR_Vendas_Explorer_Processamento : XtraForm
    {
        #region "Construtores e Destrutores"
        public frmGR_Vendas_Explorer_Processamento()
        {
            this.InitializeComponent();
        }
        #endregion

        #region "Eventos de Tela"
        private void frmProcessamento_GR_Novo_Load(object sender, EventArgs e)
        {
            // The handler is attached before Inicializar_Componentes runs, so it is already in
            // place when the goal combo gets its first selection.
            this.comboBoxEdit_Metas.SelectedIndexChanged += this.ComboBoxEdit_Metas_SelectedIndexChanged;
            this.Inicializar_Componentes();
        }

        private void ComboBoxEdit_Metas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds the goal from the key of the selected Dicionario item. It loads the goal,
            // shows its year, and then closes the connection that the goal object holds.
            clsGR_Meta objMeta = new clsGR_Meta(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            objMeta.ID = Dicionario.Pegar_Chave(this.comboBoxEdit_Metas.SelectedItem);
            objMeta.Carregar();
            this.comboBoxEdit_Ano.Text = objMeta.Ano.ToString();
            objMeta.Conexao.Fechar();
            objMeta = null;
        }
        #endregion

        #region "Componentes"
        private void Inicializar_Componentes()
        {
            // Makes Processar the action of the form's confirm button through the extension
            // method.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16((BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf)3, this.Processar);
            // This relies on the extension having created a control named simpleButton_Confirmar
            // somewhere in the control tree. If there is none, indexing [0] throws.
            SimpleButton objBotao = (SimpleButton)this.Controls.Find("simpleButton_Confirmar", true)[0];
            objBotao.Text = "Processar";
            objBotao.Image = Icones_16.Processar;
            ConexaoSqlClient objC = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The seller filter is loaded with the shared connection and then disabled. Processar
            // narrows the run to one seller only when the filter's Vendedor is non-null.
            this.uscFiltro_Vendedor.Permitir_Opcao_Todos = true;
            this.uscFiltro_Vendedor.Carregar(objC);
            this.uscFiltro_Vendedor.Enabled = false;
            List<clsGR_Meta> lstMeta = clsGR_Meta.Pegar_Metas(objC);

            this.comboBoxEdit_Metas.Properties.BeginUpdate();
            // Each goal is added as an ID/name pair. The selection moves to the last goal whose
            // year is the current one. For example, with goals 2023 A, 2024 B and 2024 C in 2024,
            // index 2 (C) ends up selected. With no match nothing is selected, and Processar then
            // warns.
            foreach (clsGR_Meta objMeta in lstMeta)
            {
                this.comboBoxEdit_Metas.Properties.Items.Add(new Dicionario(objMeta.ID, objMeta.Nome));
                if (objMeta.Ano == DateTime.Now.Year)
                    this.comboBoxEdit_Metas.SelectedIndex = this.comboBoxEdit_Metas.Properties.Items.Count - 1;
            }
            
            this.comboBoxEdit_Metas.Properties.EndUpdate();
            objC.Fechar();

            //Anos
            this.comboBoxEdit_Ano.Properties.BeginUpdate();
            // The year list is fixed. The text set below is the current year, even if that year is
            // not in the list.
            this.comboBoxEdit_Ano.Properties.Items.Add(2018);
            this.comboBoxEdit_Ano.Properties.Items.Add(2019);
            this.comboBoxEdit_Ano.Properties.Items.Add(2020);
            this.comboBoxEdit_Ano.Properties.Items.Add(2021);
            this.comboBoxEdit_Ano.Properties.Items.Add(2022);
            this.comboBoxEdit_Ano.Properties.Items.Add(2023);
            this.comboBoxEdit_Ano.Properties.Items.Add(2024);
            this.comboBoxEdit_Ano.Properties.EndUpdate();
            this.comboBoxEdit_Ano.Text = DateTime.Now.Year.ToString();
            this.comboBoxEdit_Ano.ReadOnly = true;

            //Periodos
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
            // The start month is fixed at January and disabled.
            this.comboBoxEdit_Mes_Inicial.SelectedIndex = 0;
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
            // Month numbers run from 1 to 12 and the list index from 0, so Month - 2 picks the
            // previous month. For example, May (5) gives index 3, "04-Abril". In January the combo
            // falls back to January itself.
            if (DateTime.Now.Month > 1)
                this.comboBoxEdit_Mes_Final.SelectedIndex = DateTime.Now.Month - 2;
            else
                this.comboBoxEdit_Mes_Final.SelectedIndex = 0;
        }
        #endregion

        #region "Métodos"
        private void Processar()
        {
            // Both early exits happen before Util.Trabalho.Iniciar, so they need no matching
            // Descansar.
            if (this.comboBoxEdit_Metas.SelectedItem == null)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum esquema de meta foi selecionado.");
                return;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma processamento no período indicado?") == System.Windows.Forms.DialogResult.No)
                return;

            ConexaoSqlClient objC = null;
            Util.Trabalho.Iniciar(true);

            try
            {
                GR_Vendas_Processamento_Parametros objParam = new GR_Vendas_Processamento_Parametros();
                // Only the one selected goal is added. Its Dicionario key is converted with
                // Convert.ToInt32.
                objParam.Metas.Add(Convert.ToInt32(CALTARIX.Dicionario.Pegar_Chave(this.comboBoxEdit_Metas.SelectedItem)));
                // Turns the zero-based index into a month number, for example index 3 gives 4.
                objParam.Mes_Final = this.comboBoxEdit_Mes_Final.SelectedIndex + 1;
                if (this.uscFiltro_Vendedor.Vendedor != null)
                    objParam.Vendedor_ID = uscFiltro_Vendedor.Vendedor.ID;

                objC = new ConexaoSqlClient(Util.Logon.String_Conexao);
                GR_Vendas_Processamento objProcesso = new GR_Vendas_Processamento(Util.Sessao.Sessao_Atual, objC);
                // The handler is subscribed before Processar so that progress reported during the
                // run reaches the status text.
                objProcesso.CALTARIX_GR_Vendas_Processamento_Progresso += this.GR_Vendas_Processamento_Progresso;
                // Processing failures come back as a returned Exception and are shown as a
                // warning. Exceptions that are thrown go to the catch block instead.
                Exception objError = objProcesso.Processar(objParam);

                // Descansar is called before any message box on both the success and failure
                // paths, matching Iniciar above.
                Util.Trabalho.Descansar();
                if (objError != null)
                {
                    Util.Mensagem.Exibir_Aviso(objError.Message);
                    return;
                }
                Util.Mensagem.Exibir_Informacao("Período processado com sucesso.");
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // objC may still be null if something throws before it is assigned, such as the
                // key conversion.
                if (objC != null)
                    objC.Fechar();
            }
        }

        private void GR_Vendas_Processamento_Progresso(object sender, GR_Vendas_Processamento_Progresso_EventArgs e)
        {
            // Passes each step description from the process on to Util.Trabalho.Atualizar_Aviso.
            Util.Trabalho.Atualizar_Aviso(e.Progresso_Descricao, true);
        }
        #endregion
    }
}

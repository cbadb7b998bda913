/*
 * Regenerates faturamento and financeiro data for one goal scheme over a range of months. On Load
 * the scheme list is filled and defaults are set; the seller filter, year and first month are
 * locked, so in practice the run covers January up to the default final month. Changing the scheme
 * copies its year into the year box. The confirm button, wired by the ExtXtraForm helper to
 * Processar, builds the seller list, asks for confirmation, clears the scheme's data and then
 * generates both data sets for every month and seller over one shared connection.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Consultas.GR.Faturamento
{
    public partial class frmGR_Faturamento_Explorer_Processamento : DevExpress.XtraEditors.XtraForm
    {

        public frmGR_Faturamento_Explorer_Processamento()
        {
            InitializeComponent();
        }

        private void frmProcessamento_GR_Novo_Load(object sender, EventArgs e)
        {
            // Subscribed before the list is filled, so a selection change made while filling it
            // goes through this handler.
            comboBoxEdit_Metas.SelectedIndexChanged += ComboBoxEdit_Metas_SelectedIndexChanged;
            Inicializar_Componentes();
        }

        private void ComboBoxEdit_Metas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The scheme is identified by the key stored in the selected Dicionario item and
            // loaded over its own connection, which is closed right after the year is read.
            Objetos.clsGR_Meta objMeta = new Objetos.clsGR_Meta(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem) };
            objMeta.Carregar();
            comboBoxEdit_Ano.Text = objMeta.Ano.ToString();
            objMeta.Conexao.Fechar();
            objMeta = null;
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Processar);

            // Relies on the helper having added a control named simpleButton_Confirmar; if it is
            // absent, indexing the empty result throws.
            DevExpress.XtraEditors.SimpleButton objButton = this.Controls.Find("simpleButton_Confirmar", true)[0] as DevExpress.XtraEditors.SimpleButton;
            objButton.Text = "Processar";
            objButton.Image = CALTARIX.Resources.Icones_16.Processar;

            CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The filter is loaded with an all option and then disabled; Processar treats a null
            // Vendedor as all sellers.
            uscFiltro_Vendedor.Permitir_Opcao_Todos = true;
            uscFiltro_Vendedor.Carregar(objCon);
            uscFiltro_Vendedor.Enabled = false;

            System.Collections.Generic.List<Objetos.clsGR_Meta> objLista = Objetos.clsGR_Meta.Pegar_Metas(objCon);

            comboBoxEdit_Metas.Properties.BeginUpdate();
            foreach (Objetos.clsGR_Meta objMeta in objLista)
            {
                comboBoxEdit_Metas.Properties.Items.Add(new CALTARIX.Dicionario(objMeta.ID, objMeta.Nome));
                // If several schemes fall in the current year the last one stays selected; if none
                // does, nothing is selected.
                if (objMeta.Ano == DateTime.Now.Year)
                    comboBoxEdit_Metas.SelectedIndex = comboBoxEdit_Metas.Properties.Items.Count - 1;
            }
            comboBoxEdit_Metas.Properties.EndUpdate();
            objCon.Fechar();

            comboBoxEdit_Ano.Properties.BeginUpdate();
            comboBoxEdit_Ano.Properties.Items.Add(2018);
            comboBoxEdit_Ano.Properties.Items.Add(2019);
            comboBoxEdit_Ano.Properties.Items.Add(2020);
            comboBoxEdit_Ano.Properties.Items.Add(2021);
            comboBoxEdit_Ano.Properties.Items.Add(2022);
            comboBoxEdit_Ano.Properties.Items.Add(2023);
            comboBoxEdit_Ano.Properties.Items.Add(2024);
            comboBoxEdit_Ano.Properties.EndUpdate();
            // Set after the scheme list so the year box shows the current year, which matches any
            // scheme picked by the loop above.
            comboBoxEdit_Ano.Text = DateTime.Now.Year.ToString();
            comboBoxEdit_Ano.ReadOnly = true;

            comboBoxEdit_Mes_Inicial.Properties.BeginUpdate();
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("01-Janeiro");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("02-Fevereiro");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("03-Março");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("04-Abril");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("05-Maio");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("06-Junho");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("07-Julho");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("08-Agosto");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("09-Setembro");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("10-Outubro");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("11-Novembro");
            comboBoxEdit_Mes_Inicial.Properties.Items.Add("12-Dezembro");
            comboBoxEdit_Mes_Inicial.Properties.EndUpdate();
            comboBoxEdit_Mes_Inicial.SelectedIndex = 0;
            comboBoxEdit_Mes_Inicial.Enabled = false;

            comboBoxEdit_Mes_Final.Properties.BeginUpdate();
            comboBoxEdit_Mes_Final.Properties.Items.Add("01-Janeiro");
            comboBoxEdit_Mes_Final.Properties.Items.Add("02-Fevereiro");
            comboBoxEdit_Mes_Final.Properties.Items.Add("03-Março");
            comboBoxEdit_Mes_Final.Properties.Items.Add("04-Abril");
            comboBoxEdit_Mes_Final.Properties.Items.Add("05-Maio");
            comboBoxEdit_Mes_Final.Properties.Items.Add("06-Junho");
            comboBoxEdit_Mes_Final.Properties.Items.Add("07-Julho");
            comboBoxEdit_Mes_Final.Properties.Items.Add("08-Agosto");
            comboBoxEdit_Mes_Final.Properties.Items.Add("09-Setembro");
            comboBoxEdit_Mes_Final.Properties.Items.Add("10-Outubro");
            comboBoxEdit_Mes_Final.Properties.Items.Add("11-Novembro");
            comboBoxEdit_Mes_Final.Properties.Items.Add("12-Dezembro");
            comboBoxEdit_Mes_Final.Properties.EndUpdate();

            // Defaults to the previous month: in March (Month 3) the index is 1, "02-Fevereiro";
            // in January it stays at index 0, January itself.
            if (DateTime.Now.Month > 1)
                comboBoxEdit_Mes_Final.SelectedIndex = (DateTime.Now.Month) - 2;
            else
                comboBoxEdit_Mes_Final.SelectedIndex = 0;
        }

        private void Processar()
        {
            CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            System.Collections.Generic.List<Objetos.clsVendedor> objListaVendedores = new System.Collections.Generic.List<Objetos.clsVendedor>();

            // Only the ID is set and the scheme is never loaded here; the clearing and generation
            // calls receive it with just that key.
            Objetos.clsGR_Meta objMeta = new Objetos.clsGR_Meta(null) { ID = CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Metas.SelectedItem) };

            if (uscFiltro_Vendedor.Vendedor == null)
            {
                // With no single seller chosen, every seller returned by this procedure is
                // processed, using its sell_pkey column as the ID.
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_frmGR_Faturamento_Explorer_Processamento_Pegar_Vendedores");
                objCon.Carregar_Stored_Procedure(objSP);

                foreach (System.Data.DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    objListaVendedores.Add(new Objetos.clsVendedor(BriveVan.Util.Sessao.Sessao_Atual, objCon) { ID = objRow["sell_pkey"].ToString() });
                }
            }
            else
            {
                objListaVendedores.Add(new Objetos.clsVendedor(BriveVan.Util.Sessao.Sessao_Atual, objCon) { ID = uscFiltro_Vendedor.Vendedor.ID });
            }

            // Only a No answer aborts, closing the connection and leaving all data untouched.
            if (BriveVan.Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma processamento no período indicado?") == System.Windows.Forms.DialogResult.No)
            {
                objCon.Fechar();
                return;
            }

            BriveVan.Util.Trabalho.Iniciar(true);

            // Clearing receives only the connection and the scheme, not the months or sellers
            // chosen.
            BriveVan.Negocios.GR.clsGR_Faturamento.Limpar_Dados(objCon, objMeta);
            BriveVan.Negocios.GR.clsGR_Financeiro.Limpar_Dados(objCon, objMeta);

            // Both month lists hold the same twelve items, so an index from either refers to the
            // same month.
            for (int iCont = comboBoxEdit_Mes_Inicial.SelectedIndex; iCont <= comboBoxEdit_Mes_Final.SelectedIndex; iCont++)
            {
                // The first two characters of the item give the month: year "2024" and "03-Março"
                // build "2024-03-01", 1 March 2024.
                DateTime dDataBase = DateTime.Parse(comboBoxEdit_Ano.Text + "-" + comboBoxEdit_Mes_Inicial.Properties.Items[iCont].ToString().Substring(0, 2) + "-01");
                DateTime dDataInicial = DateTime.MinValue;
                DateTime dDataFinal = DateTime.MinValue;

                // Offset 0 fills the period bounds for that base date, which every seller's
                // generation in this month then uses.
                CALTARIX.Funcoes.Datas.Pegar_Periodo(dDataBase, 0, out dDataInicial, out dDataFinal);

                for (int iCont2 = 0; iCont2 < objListaVendedores.Count; iCont2++)
                {
                    // Sellers are loaded on first use only, so months after the first reuse the
                    // loaded data.
                    if (!objListaVendedores[iCont2].Carregado)
                        objListaVendedores[iCont2].Carregar();

                    // For example "Processando - MÊS: 03/2024 - VENDEDOR: 2 de 5 - " followed by
                    // the seller's Fantasia.
                    BriveVan.Util.Trabalho.Atualizar_Aviso(
                        "Processando - MÊS: " + dDataInicial.ToString("MM/yyyy") + " - VENDEDOR: " + (iCont2 + 1).ToString() + " de " + objListaVendedores.Count.ToString() + " - " + objListaVendedores[iCont2].Fantasia
                        , true
                        );

                    //----- Faturamento:
                    BriveVan.Negocios.GR.clsGR_Faturamento.Gerar_Dados_GR(objCon, objMeta, dDataInicial, dDataFinal, objListaVendedores[iCont2], Util.Sessao.Sessao_Atual);

                    //----- Financeiro
                    BriveVan.Negocios.GR.clsGR_Financeiro.Gerar_Dados_GR(objCon, objMeta, dDataInicial, dDataFinal, objListaVendedores[iCont2], Util.Sessao.Sessao_Atual);

                }

            }

            // The connection is closed and the success message shown only once every month and
            // seller has been generated.
            objCon.Fechar();

            BriveVan.Util.Trabalho.Descansar();

            BriveVan.Util.Mensagem.Exibir_Informacao("Período processado com sucesso.");
        }
    }
}

#if !DOTNET_2
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Servicos.Contrato;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    // Aba de apuração do cumprimento do fornecimento do grupo de consumo: barra com os filtros (perfil, cliente e filial), o check de
    // devoluções, a escolha das empresas a consolidar e o botão Processar, e quatro visões (item, cliente/filial, pedidos e notas).
    // A leitura, o cálculo e a gravação vivem em Negocios; aqui só se monta a tela.
    public class uscContrato_Apuracao_Fornecimento_Rol : XtraUserControl, IContrato_Apuracao
    {
        private Contrato_Vigencia myVigencia = null;
        private Contrato_Vigencia_Grupo_Consumo myGrupo = null;
        private Contrato_Apuracao_Fornecimento_Rol_Resultado myResultado = new Contrato_Apuracao_Fornecimento_Rol_Resultado();
        private uscContrato_Apuracao_Fornecimento_Rol_Visao_Item myVisao_Item = new uscContrato_Apuracao_Fornecimento_Rol_Visao_Item();
        private uscContrato_Apuracao_Fornecimento_Rol_Visao_Cliente_Filial myVisao_Cliente_Filial = new uscContrato_Apuracao_Fornecimento_Rol_Visao_Cliente_Filial();
        private uscContrato_Apuracao_Fornecimento_Rol_Visao_Pedidos myVisao_Pedidos = new uscContrato_Apuracao_Fornecimento_Rol_Visao_Pedidos();
        private uscContrato_Apuracao_Fornecimento_Rol_Visao_Notas myVisao_Notas = new uscContrato_Apuracao_Fornecimento_Rol_Visao_Notas();
        private List<IContrato_Apuracao_Fornecimento_Rol_Visao> myVisoes = new List<IContrato_Apuracao_Fornecimento_Rol_Visao>();
        private Int32 myVigencia_Clientes_Carregados = Int32.MinValue;
        private Boolean myCarregando = false;

        // Conexões registradas, as das outras empresas e as escolhidas para consolidar (vazio = só a empresa desta conexão).
        private List<clsDatabase> myPool = new List<clsDatabase>();
        private List<clsDatabase> myPool_Outras = new List<clsDatabase>();
        private List<clsDatabase> myEmpresas_Escolhidas = new List<clsDatabase>();
        private Int32 myVigencia_Empresas_Carregadas = Int32.MinValue;

        public Boolean CALTARIX_Usa_Grupo => true;

        public uscContrato_Apuracao_Fornecimento_Rol()
        {
            this.InitializeComponent();

            this.Inicializar_Componentes();

            this.comboBoxEdit_Perfil.SelectedIndexChanged += (s, e) => { if (!myCarregando) this.Carregar_Grid(); };
            this.comboBoxEdit_Cliente.SelectedIndexChanged += (s, e) => { if (!myCarregando) this.Carregar_Grid(); };
            this.comboBoxEdit_Filial.SelectedIndexChanged += (s, e) => { if (!myCarregando) this.Carregar_Grid(); };

            // Abater as devoluções é só o cálculo de cima da mesma leitura: alternar o check não recarrega nada do banco, recalcula.
            this.checkEdit_Abater_Devolucoes.CheckedChanged += (s, e) =>
            {
                myResultado.Aplicar_Leitura(this.checkEdit_Abater_Devolucoes.Checked);
                this.Carregar_Visoes();
            };

            this.simpleButton_Processar.Click += (s, e) => this.Processar();

            this.simpleButton_Empresas.Click += (s, e) =>
            {
                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objum = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                if (!objum.CALTARIX_Exibir_Janela_Selecao_Empresas("Empresas a Consolidar",
                                                              "Marque as outras empresas cujos pedidos e notas devem somar nesta apuração, além de " +
                                                              Contrato_Apuracao_Fornecimento_Rol.Nome_Base_Atual(myPool) + ". Os documentos de cada empresa são lidos " +
                                                              "pela conexão dela e identificados pela filial que os emitiu.",
                                                              myPool_Outras,
                                                              myEmpresas_Escolhidas.Select(db => db.Nome).ToList(),
                                                              out List<clsDatabase> objLista_Escolhida)) return;

                myEmpresas_Escolhidas = objLista_Escolhida;

                this.Atualizar_Botao_Empresas();
            };
        }
        private void Atualizar_Botao_Empresas()
        {
            this.simpleButton_Empresas.Text = myEmpresas_Escolhidas.Count == 0 ? "Empresas..." : string.Format("Empresas ({0})...", myEmpresas_Escolhidas.Count);
        }

        private void Inicializar_Componentes()
        {
            this.Adicionar_Visao(this.xtraTabPage_Item, myVisao_Item);
            this.Adicionar_Visao(this.xtraTabPage_Cliente_Filial, myVisao_Cliente_Filial);
            this.Adicionar_Visao(this.xtraTabPage_Pedidos, myVisao_Pedidos);
            this.Adicionar_Visao(this.xtraTabPage_Notas, myVisao_Notas);

            myCarregando = true;
            this.comboBoxEdit_Perfil.CALTARIX_Adicionar_Item("QUANTIDADE", "Cumprimento por Quantidade");
            this.comboBoxEdit_Perfil.SelectedIndex = 0;
            myCarregando = false;

            this.Carregar_Visoes();

            // As outras empresas são as conexões registradas cujo banco não é o desta conexão; sem nenhuma, o botão de empresas fica oculto.
            try { myPool = GlobalUtil.Logon.Ler_XML(Application.StartupPath); } catch { myPool = new List<clsDatabase>(); }
            String sBanco_Atual = Util.Logon.SQL_Banco_Dados;
            myPool_Outras = myPool.Where(db => !string.Equals(GlobalUtil.Logon.Descriptografar(db.BancoDados, db.BancoDados), sBanco_Atual, StringComparison.OrdinalIgnoreCase)).ToList();

            this.simpleButton_Empresas.Visible = myPool_Outras.Count > 0;
        }

        private void Adicionar_Visao(XtraTabPage objAba, XtraUserControl objVisao)
        {
            objVisao.Dock = DockStyle.Fill;
            objAba.Controls.Add(objVisao);
            myVisoes.Add((IContrato_Apuracao_Fornecimento_Rol_Visao) objVisao);
        }

        private void Carregar_Visoes()
        {
            foreach (IContrato_Apuracao_Fornecimento_Rol_Visao objili in myVisoes) objili.CALTARIX_Carregar(myResultado);
        }

        public void CALTARIX_Carregar(Contrato_Vigencia vigencia, Contrato_Vigencia_Grupo_Consumo grupo)
        {
            myVigencia = vigencia;
            myGrupo = grupo;

            this.Carregar_Grid();
        }

        private string Pegar_Perfil()
        {
            return this.comboBoxEdit_Perfil.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;
        }

        private void Carregar_Grid()
        {
            if ((myVigencia == null)) return;

            Boolean bRedefinir = myVigencia_Clientes_Carregados != myVigencia.GridCol_ID;
            String sCliente = bRedefinir ? string.Empty : (this.comboBoxEdit_Cliente.CALTARIX_Pegar_Item()?.Chave ?? string.Empty);
            String sFilial = bRedefinir ? string.Empty : (this.comboBoxEdit_Filial.CALTARIX_Pegar_Item()?.Chave ?? string.Empty);

            if (Contrato_Apuracao_Fornecimento_Rol.Carregar(myVigencia.GridCol_ID, this.Pegar_Perfil(), myGrupo == null ? Int32.MinValue : myGrupo.GridCol_ID, sCliente, sFilial,
                                                            out Contrato_Apuracao_Cabecalho objCabecalho, out Contrato_Apuracao_Fornecimento_Rol_Resultado objResultado,
                                                            out DataTable objTabela_Clientes, out DataTable objTabela_Filiais) is Exception objex)
            {
                Form objform = this.FindForm();
                if ((objform != null)) objform.CALTARIX_Trabalho_Descansar();

                Util.Erros.Processar_Erro(objex);
                return;
            }

            if (bRedefinir)
            {
                myCarregando = true;
                this.comboBoxEdit_Cliente.Properties.Items.Clear();
                this.comboBoxEdit_Cliente.CALTARIX_Adicionar_Item(string.Empty, "<TODOS OS CLIENTES DO CONTRATO>");
                foreach (DataRow objlinha in objTabela_Clientes.Rows) this.comboBoxEdit_Cliente.CALTARIX_Adicionar_Item(objlinha["cust_pkey"].ToString(),
                                                                                                                   string.Format("{0} - {1}{2}", objlinha["cust_code"], objlinha["cust_desc"],
                                                                                                                                                 Convert.ToBoolean(objlinha["Principal"]) ? " (principal)" : string.Empty));
                this.comboBoxEdit_Cliente.SelectedIndex = 0;
                myCarregando = false;
                myVigencia_Clientes_Carregados = myVigencia.GridCol_ID;
            }

            myCarregando = true;
            this.comboBoxEdit_Filial.Properties.Items.Clear();
            this.comboBoxEdit_Filial.CALTARIX_Adicionar_Item(string.Empty, "<TODAS AS FILIAIS>");
            foreach (DataRow objlinha in objTabela_Filiais.Rows) this.comboBoxEdit_Filial.CALTARIX_Adicionar_Item(objlinha["Filial_CNPJ"].ToString(),
                                                                                                             string.Format("{0} - {1}/{2} ({3})", objlinha["Filial_Fantasia"], objlinha["Filial_Cidade"], objlinha["Filial_UF"], objlinha["Filial_CNPJ"]));
            this.comboBoxEdit_Filial.CALTARIX_Posicionar_Item(sFilial);
            myCarregando = false;

            // Ao trocar de vigência, as empresas escolhidas voltam às gravadas no último processamento (sem a base atual).
            if (myVigencia_Empresas_Carregadas != myVigencia.GridCol_ID)
            {
                List<String> objlista_Nomes = (objCabecalho == null) ? new List<String>() : objCabecalho.Empresas.Where(emp => !emp.Base_Atual).Select(emp => emp.Nome).ToList();

                myEmpresas_Escolhidas = myPool_Outras.Where(db => objlista_Nomes.Contains(db.Nome)).ToList();

                this.Atualizar_Botao_Empresas();

                myVigencia_Empresas_Carregadas = myVigencia.GridCol_ID;
            }

            if (objCabecalho == null)
                labelControl_Processamento.Text = "Apuração ainda não processada neste perfil. Clique em Processar.";
            else
            {
                labelControl_Processamento.Text = string.Format("Processada em {0:dd/MM/yyyy HH:mm} por {1}", objCabecalho.Processamento_Data, objCabecalho.Processamento_Usuario) +
                                                  string.Format(" | Período apurado: {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", objCabecalho.Periodo_Inicio, objCabecalho.Periodo_Fim);
                if (objCabecalho.Empresas.Count > 1)
                {
                    String sLidas = string.Join(", ", objCabecalho.Empresas.Where(emp => emp.Lida).Select(emp => emp.Nome));
                    String sNao_Lidas = string.Join(", ", objCabecalho.Empresas.Where(emp => !emp.Lida).Select(emp => emp.Nome));
                    labelControl_Processamento.Text += " | Empresas: " + sLidas + (sNao_Lidas == string.Empty ? string.Empty : " (não lidas: " + sNao_Lidas + ")");
                }
            }

            // O resultado carregado já nasce calculado conforme o check de devoluções.
            objResultado.Aplicar_Leitura(checkEdit_Abater_Devolucoes.Checked);

            myResultado = objResultado;
            this.Carregar_Visoes();
        }

        private void Processar()
        {
            if ((myVigencia == null)) return;

            String sConsolidacao = myEmpresas_Escolhidas.Count == 0 ? string.Empty : Environment.NewLine + "Consolidando com: " + string.Join(", ", myEmpresas_Escolhidas.Select(db => db.Nome)) + ".";
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Processar a apuração da vigência " + myVigencia.GridCol_Resumo + "?" + sConsolidacao +
                                                      Environment.NewLine + Environment.NewLine + "O resultado gravado anteriormente para este perfil será substituído.", this) == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            Exception objex = Contrato_Apuracao_Fornecimento_Rol.Processar(myVigencia.GridCol_ID, this.Pegar_Perfil(), Contrato_Apuracao_Fornecimento_Rol.Nome_Base_Atual(myPool), myEmpresas_Escolhidas,
                                                                           out Int32 iQuantidade_Documentos, out List<String> objlista_Nao_Lidas);

            Util.Trabalho.Descansar();

            if (objex != null)
            {
                Util.Erros.Processar_Erro(objex);
                return;
            }

            this.Carregar_Grid();

            if (objlista_Nao_Lidas.Count > 0) Util.Mensagem.Exibir_Aviso("A apuração foi processada sem as empresas abaixo, que não puderam ser lidas:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, objlista_Nao_Lidas), this);
        }

        private PanelControl panelControl_Barra;
        private LabelControl labelControl_Perfil;
        private ComboBoxEdit comboBoxEdit_Perfil;
        private LabelControl labelControl_Cliente;
        private ComboBoxEdit comboBoxEdit_Cliente;
        private CheckEdit checkEdit_Abater_Devolucoes;
        private SimpleButton simpleButton_Processar;
        private SimpleButton simpleButton_Empresas;
        private LabelControl labelControl_Processamento;
        private LabelControl labelControl_Filial;
        private ComboBoxEdit comboBoxEdit_Filial;
        private XtraTabControl xtraTabControl_Visoes;
        private XtraTabPage xtraTabPage_Item;
        private XtraTabPage xtraTabPage_Cliente_Filial;
        private XtraTabPage xtraTabPage_Pedidos;
        private XtraTabPage xtraTabPage_Notas;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscContrato_Apuracao_Fornecimento_Rol));
            this.panelControl_Barra = new PanelControl();
            this.labelControl_Processamento = new LabelControl();
            this.simpleButton_Processar = new SimpleButton();
            this.simpleButton_Empresas = new SimpleButton();
            this.checkEdit_Abater_Devolucoes = new CheckEdit();
            this.comboBoxEdit_Cliente = new ComboBoxEdit();
            this.labelControl_Cliente = new LabelControl();
            this.comboBoxEdit_Perfil = new ComboBoxEdit();
            this.labelControl_Perfil = new LabelControl();
            this.comboBoxEdit_Filial = new ComboBoxEdit();
            this.labelControl_Filial = new LabelControl();
            this.xtraTabControl_Visoes = new XtraTabControl();
            this.xtraTabPage_Item = new XtraTabPage();
            this.xtraTabPage_Cliente_Filial = new XtraTabPage();
            this.xtraTabPage_Pedidos = new XtraTabPage();
            this.xtraTabPage_Notas = new XtraTabPage();
            ((System.ComponentModel.ISupportInitialize) this.panelControl_Barra).BeginInit();
            this.panelControl_Barra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.checkEdit_Abater_Devolucoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.comboBoxEdit_Cliente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.comboBoxEdit_Perfil.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.comboBoxEdit_Filial.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.xtraTabControl_Visoes).BeginInit();
            this.xtraTabControl_Visoes.SuspendLayout();
            this.SuspendLayout();
            //
            // panelControl_Barra
            //
            this.panelControl_Barra.Controls.Add(this.labelControl_Processamento);
            this.panelControl_Barra.Controls.Add(this.simpleButton_Processar);
            this.panelControl_Barra.Controls.Add(this.simpleButton_Empresas);
            this.panelControl_Barra.Controls.Add(this.checkEdit_Abater_Devolucoes);
            this.panelControl_Barra.Controls.Add(this.comboBoxEdit_Cliente);
            this.panelControl_Barra.Controls.Add(this.labelControl_Cliente);
            this.panelControl_Barra.Controls.Add(this.comboBoxEdit_Perfil);
            this.panelControl_Barra.Controls.Add(this.labelControl_Perfil);
            this.panelControl_Barra.Controls.Add(this.comboBoxEdit_Filial);
            this.panelControl_Barra.Controls.Add(this.labelControl_Filial);
            this.panelControl_Barra.Dock = DockStyle.Top;
            this.panelControl_Barra.Location = new Point(0, 0);
            this.panelControl_Barra.Name = "panelControl_Barra";
            this.panelControl_Barra.Size = new Size(1020, 70);
            this.panelControl_Barra.TabIndex = 0;
            //
            // labelControl_Processamento
            //
            this.labelControl_Processamento.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.labelControl_Processamento.Appearance.Options.UseFont = true;
            this.labelControl_Processamento.Location = new Point(10, 51);
            this.labelControl_Processamento.Name = "labelControl_Processamento";
            this.labelControl_Processamento.Size = new Size(180, 13);
            this.labelControl_Processamento.TabIndex = 6;
            this.labelControl_Processamento.Text = "Apuração ainda não processada";
            //
            // simpleButton_Processar
            //
            this.simpleButton_Processar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Processar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage) resources.GetObject("simpleButton_Processar.ImageOptions.SvgImage");
            this.simpleButton_Processar.ImageOptions.SvgImageSize = new Size(16, 16);
            this.simpleButton_Processar.Location = new Point(875, 6);
            this.simpleButton_Processar.Name = "simpleButton_Processar";
            this.simpleButton_Processar.Size = new Size(117, 30);
            this.simpleButton_Processar.TabIndex = 6;
            this.simpleButton_Processar.Text = "Processar";
            //
            // simpleButton_Empresas
            //
            this.simpleButton_Empresas.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Empresas.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage) resources.GetObject("simpleButton_Empresas.ImageOptions.SvgImage");
            this.simpleButton_Empresas.ImageOptions.SvgImageSize = new Size(16, 16);
            this.simpleButton_Empresas.Location = new Point(749, 6);
            this.simpleButton_Empresas.Name = "simpleButton_Empresas";
            this.simpleButton_Empresas.Size = new Size(120, 30);
            this.simpleButton_Empresas.TabIndex = 5;
            this.simpleButton_Empresas.Text = "Empresas...";
            //
            // checkEdit_Abater_Devolucoes
            //
            this.checkEdit_Abater_Devolucoes.Location = new Point(616, 4);
            this.checkEdit_Abater_Devolucoes.Name = "checkEdit_Abater_Devolucoes";
            this.checkEdit_Abater_Devolucoes.Properties.Caption = "Abater devoluções";
            this.checkEdit_Abater_Devolucoes.Size = new Size(127, 20);
            this.checkEdit_Abater_Devolucoes.TabIndex = 4;
            //
            // comboBoxEdit_Cliente
            //
            this.comboBoxEdit_Cliente.Location = new Point(330, 3);
            this.comboBoxEdit_Cliente.Name = "comboBoxEdit_Cliente";
            this.comboBoxEdit_Cliente.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboBoxEdit_Cliente.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Cliente.Size = new Size(275, 20);
            this.comboBoxEdit_Cliente.TabIndex = 3;
            //
            // labelControl_Cliente
            //
            this.labelControl_Cliente.Location = new Point(285, 6);
            this.labelControl_Cliente.Name = "labelControl_Cliente";
            this.labelControl_Cliente.Size = new Size(37, 13);
            this.labelControl_Cliente.TabIndex = 2;
            this.labelControl_Cliente.Text = "Cliente:";
            //
            // comboBoxEdit_Perfil
            //
            this.comboBoxEdit_Perfil.Location = new Point(48, 3);
            this.comboBoxEdit_Perfil.Name = "comboBoxEdit_Perfil";
            this.comboBoxEdit_Perfil.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboBoxEdit_Perfil.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Perfil.Size = new Size(225, 20);
            this.comboBoxEdit_Perfil.TabIndex = 1;
            //
            // labelControl_Perfil
            //
            this.labelControl_Perfil.Location = new Point(10, 6);
            this.labelControl_Perfil.Name = "labelControl_Perfil";
            this.labelControl_Perfil.Size = new Size(28, 13);
            this.labelControl_Perfil.TabIndex = 0;
            this.labelControl_Perfil.Text = "Perfil:";
            //
            // comboBoxEdit_Filial
            //
            this.comboBoxEdit_Filial.Location = new Point(48, 26);
            this.comboBoxEdit_Filial.Name = "comboBoxEdit_Filial";
            this.comboBoxEdit_Filial.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboBoxEdit_Filial.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Filial.Size = new Size(557, 20);
            this.comboBoxEdit_Filial.TabIndex = 7;
            //
            // labelControl_Filial
            //
            this.labelControl_Filial.Location = new Point(10, 29);
            this.labelControl_Filial.Name = "labelControl_Filial";
            this.labelControl_Filial.Size = new Size(24, 13);
            this.labelControl_Filial.TabIndex = 8;
            this.labelControl_Filial.Text = "Filial:";
            //
            // xtraTabControl_Visoes
            //
            this.xtraTabControl_Visoes.Dock = DockStyle.Fill;
            this.xtraTabControl_Visoes.Location = new Point(0, 70);
            this.xtraTabControl_Visoes.Name = "xtraTabControl_Visoes";
            this.xtraTabControl_Visoes.SelectedTabPage = this.xtraTabPage_Item;
            this.xtraTabControl_Visoes.Size = new Size(1020, 388);
            this.xtraTabControl_Visoes.TabIndex = 1;
            this.xtraTabControl_Visoes.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage_Item, this.xtraTabPage_Cliente_Filial, this.xtraTabPage_Pedidos, this.xtraTabPage_Notas });
            //
            // xtraTabPage_Item
            //
            this.xtraTabPage_Item.Name = "xtraTabPage_Item";
            this.xtraTabPage_Item.Size = new Size(1018, 363);
            this.xtraTabPage_Item.Text = "Por Item";
            //
            // xtraTabPage_Cliente_Filial
            //
            this.xtraTabPage_Cliente_Filial.Name = "xtraTabPage_Cliente_Filial";
            this.xtraTabPage_Cliente_Filial.Size = new Size(1018, 349);
            this.xtraTabPage_Cliente_Filial.Text = "Por Cliente e Filial";
            //
            // xtraTabPage_Pedidos
            //
            this.xtraTabPage_Pedidos.Name = "xtraTabPage_Pedidos";
            this.xtraTabPage_Pedidos.Size = new Size(1018, 349);
            this.xtraTabPage_Pedidos.Text = "Pedidos";
            //
            // xtraTabPage_Notas
            //
            this.xtraTabPage_Notas.Name = "xtraTabPage_Notas";
            this.xtraTabPage_Notas.Size = new Size(1018, 349);
            this.xtraTabPage_Notas.Text = "Notas";
            //
            // uscContrato_Apuracao_Fornecimento_Rol
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Visoes);
            this.Controls.Add(this.panelControl_Barra);
            this.Name = "uscContrato_Apuracao_Fornecimento_Rol";
            this.Size = new Size(1020, 458);
            ((System.ComponentModel.ISupportInitialize) this.panelControl_Barra).EndInit();
            this.panelControl_Barra.ResumeLayout(false);
            this.panelControl_Barra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.checkEdit_Abater_Devolucoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.comboBoxEdit_Cliente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.comboBoxEdit_Perfil.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.comboBoxEdit_Filial.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.xtraTabControl_Visoes).EndInit();
            this.xtraTabControl_Visoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
#endif

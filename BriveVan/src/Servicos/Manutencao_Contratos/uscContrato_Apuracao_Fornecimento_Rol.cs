/*
 * Displays the result of an apuração for one contract vigência and lets the user reprocess it,
 * optionally consolidating other companies. A host calls CALTARIX_Carregar with a vigência and
 * group. Carregar_Grid then asks Contrato_Apuracao_Fornecimento_Rol.Carregar for the header,
 * result, clients and branches, refills the filter combos and status label, and pushes the result
 * into the four tab views. The myCarregando flag keeps combo events from re-entering Carregar_Grid
 * while combos are filled in code. Processar confirms with the user, runs the processing with the
 * chosen companies, then reloads through Carregar_Grid.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Servicos.Contrato;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public partial class uscContrato_Apuracao_Fornecimento_Rol : DevExpress.XtraEditors.XtraUserControl, IContrato_Apuracao
    {
        #region Atributos

        /// <summary>
        /// Set only by CALTARIX_Carregar. While it is null, Carregar_Grid and Processar return at
        /// once.
        /// </summary>
        private Contrato_Vigencia myVigencia;
        /// <summary>
        /// May be null. Carregar_Grid then passes int.MinValue as the group id.
        /// </summary>
        private Contrato_Vigencia_Grupo_Consumo myGrupo;

        /// <summary>
        /// Starts empty so the views have something to bind before the first load. Carregar_Grid
        /// replaces the whole object rather than changing it.
        /// </summary>
        private Contrato_Apuracao_Fornecimento_Rol_Resultado myResultado = new Contrato_Apuracao_Fornecimento_Rol_Resultado();
        /// <summary>
        /// True while combos are filled or selected in code, so their SelectedIndexChanged handlers
        /// skip the reload.
        /// </summary>
        private bool myCarregando;

        private uscContrato_Apuracao_Fornecimento_Rol_Visao_Item myVisao_Item = new uscContrato_Apuracao_Fornecimento_Rol_Visao_Item();
        private uscContrato_Apuracao_Fornecimento_Rol_Visao_Cliente_Filial myVisao_Cliente_Filial = new uscContrato_Apuracao_Fornecimento_Rol_Visao_Cliente_Filial();
        private uscContrato_Apuracao_Fornecimento_Rol_Visao_Pedidos myVisao_Pedidos = new uscContrato_Apuracao_Fornecimento_Rol_Visao_Pedidos();
        private uscContrato_Apuracao_Fornecimento_Rol_Visao_Notas myVisao_Notas = new uscContrato_Apuracao_Fornecimento_Rol_Visao_Notas();
        private List<IContrato_Apuracao_Fornecimento_Rol_Visao> myVisoes = new List<IContrato_Apuracao_Fornecimento_Rol_Visao>();

        /// <summary>
        /// int.MinValue means no vigência loaded yet. For example, the first load of vigência 12
        /// differs from it, so the client list is rebuilt; a later filter change on 12 keeps the
        /// user's selection.
        /// </summary>
        private int myVigencia_Clientes_Carregados = int.MinValue;

        /// <summary>
        /// Every entry returned by Logon.Ler_XML. myPool_Outras is this list minus the current
        /// database, and myEmpresas_Escolhidas is the subset the user picked.
        /// </summary>
        private List<clsDatabase> myPool = new List<clsDatabase>();
        private List<clsDatabase> myPool_Outras = new List<clsDatabase>();
        private List<clsDatabase> myEmpresas_Escolhidas = new List<clsDatabase>();
        /// <summary>
        /// The same sentinel idea as myVigencia_Clientes_Carregados, but it guards restoring the
        /// chosen companies from the saved header.
        /// </summary>
        private int myVigencia_Empresas_Carregadas = int.MinValue;

        #endregion

        public bool CALTARIX_Usa_Grupo { get { return true; } }

        #region CONSTRUTORES

        public uscContrato_Apuracao_Fornecimento_Rol()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Any filter change triggers a full reload through Carregar_Grid.
            comboBoxEdit_Perfil.SelectedIndexChanged += (s, e) => { if (!myCarregando) { Carregar_Grid(); } };
            comboBoxEdit_Cliente.SelectedIndexChanged += (s, e) => { if (!myCarregando) { Carregar_Grid(); } };
            comboBoxEdit_Filial.SelectedIndexChanged += (s, e) => { if (!myCarregando) { Carregar_Grid(); } };
            checkEdit_Abater_Devolucoes.CheckedChanged += (s, e) =>
            {
                // Does not query again; it reapplies the reading option to the result already
                // loaded, then refreshes the views.
                myResultado.Aplicar_Leitura(checkEdit_Abater_Devolucoes.Checked);
                Carregar_Visoes();
            };
            simpleButton_Processar.Click += (s, e) => { Processar(); };
            simpleButton_Empresas.Click += (s, e) =>
            {
                // If the dialog returns false, the current choice is kept unchanged.
                if (!(new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios()).CALTARIX_Exibir_Janela_Selecao_Empresas(
                        "Empresas a Consolidar",
                        "Marque as outras empresas cujos pedidos e notas devem somar nesta apuração, além de " + Contrato_Apuracao_Fornecimento_Rol.Nome_Base_Atual(myPool) + ". "
                        + "Os documentos de cada empresa são lidos pela conexão dela e identificados pela filial que os emitiu.",
                        myPool_Outras,
                        myEmpresas_Escolhidas.Select(db => db.Nome).ToList(),
                        out List<clsDatabase> aEmpresas)) { return; }

                // The choice only takes effect when Processar runs. Loading a different vigência
                // overwrites it with the companies saved in that vigência's header.
                myEmpresas_Escolhidas = aEmpresas;
                Atualizar_Botao_Empresas();
            };
        }

        private void Atualizar_Botao_Empresas()
        {
            // For example, two chosen companies give "Empresas (2)...".
            simpleButton_Empresas.Text = myEmpresas_Escolhidas.Count == 0 ? "Empresas..." : string.Format("Empresas ({0})...", myEmpresas_Escolhidas.Count);
        }

        #endregion

        #region INICIALIZAÇÃO

        //Uma instância por visão, feitas uma única vez e atualizadas a cada carga.
        private void Inicializar_Componentes()
        {
            Adicionar_Visao(xtraTabPage_Item, myVisao_Item);
            Adicionar_Visao(xtraTabPage_Cliente_Filial, myVisao_Cliente_Filial);
            Adicionar_Visao(xtraTabPage_Pedidos, myVisao_Pedidos);
            Adicionar_Visao(xtraTabPage_Notas, myVisao_Notas);

            // Setting SelectedIndex below would fire the Perfil handler; the flag stops it from
            // calling Carregar_Grid.
            myCarregando = true;

            comboBoxEdit_Perfil.CALTARIX_Adicionar_Item("QUANTIDADE", "Cumprimento por Quantidade");
            comboBoxEdit_Perfil.SelectedIndex = 0;

            myCarregando = false;

            // Binds the empty initial result to each view.
            Carregar_Visoes();
            
            // If reading the pool fails, the pool is empty, so the companies button is hidden
            // below.
            try { myPool = GlobalUtil.Logon.Ler_XML(System.Windows.Forms.Application.StartupPath); }
            catch { myPool = new List<clsDatabase>(); }

            string sBanco_Atual = Util.Logon.SQL_Banco_Dados;
            // Entries whose BancoDados, after Logon.Descriptografar, equals the current database
            // name (ignoring case) are excluded from the choices.
            myPool_Outras = myPool.Where(db => !string.Equals(GlobalUtil.Logon.Descriptografar(db.BancoDados, db.BancoDados), sBanco_Atual, StringComparison.OrdinalIgnoreCase)).ToList();
            simpleButton_Empresas.Visible = myPool_Outras.Count > 0;
        }

        private void Adicionar_Visao(DevExpress.XtraTab.XtraTabPage objAba, DevExpress.XtraEditors.XtraUserControl objVisao)
        {
            objVisao.Dock = DockStyle.Fill;
            objAba.Controls.Add(objVisao);
            // Each control passed here must implement IContrato_Apuracao_Fornecimento_Rol_Visao,
            // or the cast throws.
            myVisoes.Add((IContrato_Apuracao_Fornecimento_Rol_Visao)objVisao);
        }

        private void Carregar_Visoes()
        {
            foreach (IContrato_Apuracao_Fornecimento_Rol_Visao objVisao in myVisoes) { objVisao.CALTARIX_Carregar(myResultado); }
        }

        #endregion

        #region CALTARIX_Carregar

        public void CALTARIX_Carregar(Contrato_Vigencia vigencia, Contrato_Vigencia_Grupo_Consumo grupo)
        {
            myVigencia = vigencia;
            myGrupo = grupo;

            Carregar_Grid();
        }

        private string Pegar_Perfil()
        {
            return comboBoxEdit_Perfil.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;
        }

        private void Carregar_Grid()
        {
            if (myVigencia == null) { return; }

            //O filtro de cliente é recarregado apenas quando a vigência muda,
            //para não perder a seleção que o usuário fez
            bool bReler_Filtros = myVigencia_Clientes_Carregados != myVigencia.GridCol_ID;
            // On a new vigência both keys are empty, which selects the "all" entries. Otherwise
            // the current selections are sent as filters.
            string sCliente_CALTARIX_Pkey = bReler_Filtros ? string.Empty : (comboBoxEdit_Cliente.CALTARIX_Pegar_Item()?.Chave ?? string.Empty);
            string sFilial_Escolhida = bReler_Filtros ? string.Empty : (comboBoxEdit_Filial.CALTARIX_Pegar_Item()?.Chave ?? string.Empty);

            Exception objExceção = Contrato_Apuracao_Fornecimento_Rol.Carregar(myVigencia.GridCol_ID, Pegar_Perfil(), myGrupo == null ? int.MinValue : myGrupo.GridCol_ID, sCliente_CALTARIX_Pkey, sFilial_Escolhida, out Contrato_Apuracao_Cabecalho objCabecalho, out Contrato_Apuracao_Fornecimento_Rol_Resultado objResultado, out DataTable aClientes, out DataTable aFiliais);
            // On error the form's busy state is ended if the control is hosted, and the error is
            // reported. The views keep showing the previous result.
            if (objExceção != null) { System.Windows.Forms.Form objForm = FindForm(); if (objForm != null) { objForm.CALTARIX_Trabalho_Descansar(); } Util.Erros.Processar_Erro(objExceção); return; }

            if (bReler_Filtros)
            {
                myCarregando = true;

                comboBoxEdit_Cliente.Properties.Items.Clear();
                comboBoxEdit_Cliente.CALTARIX_Adicionar_Item(string.Empty, "<TODOS OS CLIENTES DO CONTRATO>");
                // Clients marked Principal get the " (principal)" suffix in their caption.
                foreach (DataRow objDados in aClientes.Rows) { comboBoxEdit_Cliente.CALTARIX_Adicionar_Item(objDados["cust_pkey"].ToString(), string.Format("{0} - {1}{2}", objDados["cust_code"], objDados["cust_desc"], Convert.ToBoolean(objDados["Principal"]) ? " (principal)" : string.Empty)); }
                comboBoxEdit_Cliente.SelectedIndex = 0;

                myCarregando = false;
                myVigencia_Clientes_Carregados = myVigencia.GridCol_ID;
            }

            //Os documentos são lidos pela filial que os emitiu, então a lista de filiais
            //vem do resultado da apuração (cadastros da base atual e das empresas
            //consolidadas) e não apenas das filiais usadas na vigência
            myCarregando = true;

            // The branch list is rebuilt on every load, unlike the client list. The key saved
            // before the reload is passed back so the user's branch choice survives.
            comboBoxEdit_Filial.Properties.Items.Clear();
            comboBoxEdit_Filial.CALTARIX_Adicionar_Item(string.Empty, "<TODAS AS FILIAIS>");
            foreach (DataRow objDados in aFiliais.Rows) { comboBoxEdit_Filial.CALTARIX_Adicionar_Item(objDados["Filial_CNPJ"].ToString(), string.Format("{0} - {1}/{2} ({3})", objDados["Filial_Fantasia"], objDados["Filial_Cidade"], objDados["Filial_UF"], objDados["Filial_CNPJ"])); }
            comboBoxEdit_Filial.CALTARIX_Posicionar_Item(sFilial_Escolhida, 0);

            myCarregando = false;

            //As empresas consolidadas escolhidas permanecem selecionadas enquanto a vigência não muda
            if (myVigencia_Empresas_Carregadas != myVigencia.GridCol_ID)
            {
                // Companies saved in the header, excluding the current base, are matched by name
                // against the current pool. A saved name missing from the pool is dropped. With no
                // header the choice becomes empty.
                List<string> aEmpresas_Salvas = objCabecalho == null ? new List<string>() : objCabecalho.Empresas.Where(emp => !emp.Base_Atual).Select(emp => emp.Nome).ToList();
                myEmpresas_Escolhidas = myPool_Outras.Where(db => aEmpresas_Salvas.Contains(db.Nome)).ToList();
                Atualizar_Botao_Empresas();
                myVigencia_Empresas_Carregadas = myVigencia.GridCol_ID;
            }

            if (objCabecalho == null)
            {
                labelControl_Processamento.Text = "Apuração ainda não processada neste perfil. Clique em Processar.";
            }
            else
            {
                // For example: "Processada em 05/03/2024 14:30 por ana | Período apurado:
                // 01/02/2024 a 29/02/2024".
                labelControl_Processamento.Text = string.Format("Processada em {0:dd/MM/yyyy HH:mm} por {1} | ", objCabecalho.Processamento_Data, objCabecalho.Processamento_Usuario)
                    + string.Format("Período apurado: {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", objCabecalho.Periodo_Inicio, objCabecalho.Periodo_Fim);
                
                //Quando a apuração consolidou mais de uma empresa, aponta quais foram lidas e quais não foram,
                //para não passar despercebido
                if (objCabecalho.Empresas.Count > 1)
                {
                    string sLidas = string.Join(", ", objCabecalho.Empresas.Where(emp => emp.Lida).Select(emp => emp.Nome));
                    string sNao_Lidas = string.Join(", ", objCabecalho.Empresas.Where(emp => !emp.Lida).Select(emp => emp.Nome));
                    // With A read and B not read, the suffix is " | Empresas: A (não lidas: B)".
                    labelControl_Processamento.Text += " | Empresas: " + sLidas + (sNao_Lidas == string.Empty ? string.Empty : " (não lidas: " + sNao_Lidas + ")");
                }
            }

            // The reading option is applied before the result replaces myResultado, so the views
            // never receive the unadjusted result.
            objResultado.Aplicar_Leitura(checkEdit_Abater_Devolucoes.Checked);
            myResultado = objResultado;
            Carregar_Visoes();
        }

        #endregion

        #region PROCESSAMENTO

        private void Processar()
        {
            if (myVigencia == null) { return; }

            // Empty when no company is chosen, so the question then mentions only the vigência.
            string sEmpresas = myEmpresas_Escolhidas.Count == 0 ? string.Empty : System.Environment.NewLine + "Consolidando com: " + string.Join(", ", myEmpresas_Escolhidas.Select(db => db.Nome)) + ".";
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Processar a apuração da vigência " + myVigencia.GridCol_Resumo + "?" + sEmpresas + System.Environment.NewLine + System.Environment.NewLine
                + "O resultado gravado anteriormente para este perfil será substituído.", this) == System.Windows.Forms.DialogResult.No) { return; }

            Util.Trabalho.Iniciar(true);
            // The current base name and the chosen companies are passed. Companies that could not
            // be read come back in aEmpresas_Erro instead of failing the whole run.
            Exception objExceção = Contrato_Apuracao_Fornecimento_Rol.Processar(myVigencia.GridCol_ID, Pegar_Perfil(), Contrato_Apuracao_Fornecimento_Rol.Nome_Base_Atual(myPool), myEmpresas_Escolhidas, out int iCALTARIX_Apuracao_Cabecalho, out List<string> aEmpresas_Erro);
            // Runs before the error check, so the busy state ends even when processing returned an
            // exception.
            Util.Trabalho.Descansar();

            if (objExceção != null) { Util.Erros.Processar_Erro(objExceção); return; }

            // Reload first, so the new header and results are visible when the warning below
            // appears.
            Carregar_Grid();

            if (aEmpresas_Erro.Count > 0) { Util.Mensagem.Exibir_Aviso("A apuração foi processada sem as empresas abaixo, que não puderam ser lidas:" + System.Environment.NewLine + System.Environment.NewLine + string.Join(System.Environment.NewLine, aEmpresas_Erro), this); }
        }

        #endregion
    }
}

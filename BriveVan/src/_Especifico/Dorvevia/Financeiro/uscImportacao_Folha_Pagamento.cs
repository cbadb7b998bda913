/*
 * Shows payroll payables in a grid and imports a fixed-width bank file chosen by the user.
 * Atualizar_Grid runs a stored procedure filtered by the radio group and binds its first table; it
 * runs on Load, on the filter container's refresh event and after every import. The ribbon's
 * import button opens frmDados_Adicionais, copies the branch, file path, extension and due date
 * into fields, then calls Importar_Arquivo. Importar_Arquivo reads the path from the
 * sCaminho_Arquivo field, not from a parameter, so that field must be set first. The host must
 * call Carregar for the grid options to be applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;

namespace BriveVan._Especifico.Dorvevia.Financeiro
{
    [ToolboxItem(false)]
    public partial class uscImportacao_Folha_Pagamento : UserControl
    {
        /// <summary>
        /// Set by Carregar so that Inicializar_Componentes runs at most once per control instance.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Filled by ObjBotao_Importar_ItemClick; Importar_Arquivo reads sCaminho_Arquivo from
        /// here, while its own parameters named sFilial and dVencimento hide these fields inside
        /// that method.
        /// </summary>
        private string sCaminho_Pasta = string.Empty, sCaminho_Arquivo = string.Empty, sExtensao_Arquivo = string.Empty,sFilial = string.Empty;
        private DateTime dVencimento = DateTime.MinValue;

        #region Metodos de Formulario
        /// <summary>
        /// Builds only the designer controls; the grid options toolbar and grid look are set later
        /// by Carregar.
        /// </summary>
        public uscImportacao_Folha_Pagamento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event subscriptions happen here rather than in the constructor, so refresh requests from
        /// the filter container are only handled once the control is loaded; the first grid load
        /// follows.
        /// </summary>
        private void uscManutencao_OS_Interna_Load(object sender, EventArgs e)
        {
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += new EventHandler<EventArgs>(UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid);
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += new EventHandler<EventArgs>(UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros);

            Atualizar_Grid();
        }

        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reruns the query with whatever the radio group holds at that moment.
        /// </summary>
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e)
        {
            Atualizar_Grid ();
        }
        #endregion

        #region Metodos de Suporte
        /// <summary>
        /// Binds the options toolbar to the payroll grid, showing the columns, expand, collapse,
        /// export and print buttons and hiding mark, unmark, edit and process, then applies the
        /// attribute set through ExtGridView.
        /// </summary>
        private void Inicializar_Componentes ()
        {
            // Opcional
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Folha_Pagamento;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            ExtGridView.GridView_Atributos obj_Atributos = new()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Folha_Pagamento, obj_Atributos);
        }

        /// <summary>
        /// Asks for confirmation first; answering No returns before the busy indicator starts. The
        /// bordero is saved before any line is read, so one is created even when the file yields no
        /// imported record, and this also happens for return files.
        /// </summary>
        private void Importar_Arquivo(string sTipoArquivo, string sFilial, DateTime dVencimento)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Importação?") == DialogResult.No) return;
            Util.Trabalho.Iniciar(true);
            int iImportado = 0;
            // This one connection serves the server date, the return-file update procedure and the
            // payables; it is closed only after the whole file has been read.
            CALTARIX.ConexaoSqlClient objConexao_Secundaria = new(Util.Logon.String_Conexao);
            using (System.IO.StreamReader objArquivo = new (sCaminho_Arquivo))
            {
                clsRemessa_Segmento_A objRemessa_Segmento_A = new();
                clsRemessa_Segmento_B objRemessa_Segmento_B = new();
                // The server date, not the local clock, is used for the bordero validation date,
                // the payable emission date and the payable document prefix.
                DateTime dDataServidor = objConexao_Secundaria.Pegar_Data_Servidor();
                BriveVan.Objetos.clsBordero objBordero = new(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                objBordero.Data_Validacao = dDataServidor;

                clsUsuario objUsuario = new(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                objUsuario.ID = Util.Sessao.Sessao_Atual.ID;
                objUsuario.Carregar();
                objBordero.Usuario_Validacao = objUsuario;
                objBordero.Data_Validacao = dDataServidor;
                objBordero.Observacoes = "Folha de Pagamento";
                objBordero.Salvar();
                // Peek returns -1 at end of stream, so every line is read, including a last line
                // that has no line break.
                while (objArquivo.Peek() >= 0)
                {
                    string sl = objArquivo.ReadLine();
                    // The character at index 7 is the record type; of the handled codes 0, 1, 3, 5
                    // and 9, only type 3 does any work. A line shorter than 8 characters makes
                    // Substring throw ArgumentOutOfRangeException, and a type 3 line needs at
                    // least 14.
                    if (sl.Substring(7,1) == "0") 
                    {
                    } 

                    if (sl.Substring(7, 1) == "1") 
                    {
                    } 

                    if (sl.Substring(7, 1) == "3") 
                    {
                        // The character at index 13 is the segment letter. A fresh segment A
                        // object replaces the previous one and stays in place for the segment B
                        // lines that follow. The extension test ignores case because of ToUpper.
                        if (sl.Substring(13,1) == "A")
                        {
                            objRemessa_Segmento_A = new();
                            objRemessa_Segmento_A.FromLine(sl);                            
                            if (sTipoArquivo.ToUpper() == ".RET")
                            {
                                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Dorvevia_uscImportacao_Folha_Pagamento_Update");
                                objStored.Adicionar_Parametro("@Numero_Inscricao_beneficiario", System.Data.SqlDbType.VarChar, objRemessa_Segmento_A.myNumero_Inscricao_Favorecido, false);
                                objConexao_Secundaria.Executar_Stored_Procedure(objStored);
                                iImportado++;
                            }                            
                        }
                        // Segment B creates the payable only when the file is not a return file.
                        // The document number and value both come
                        // from the last segment A, not from segment B.
                        if (sl.Substring(13, 1) == "B" && sTipoArquivo.ToUpper() != ".RET")
                        {
                            objRemessa_Segmento_B = new();
                            objRemessa_Segmento_B.FromLine(sl);

                            // The cost center split is a single fixed entry at 100 percent, and
                            // the cash flow account and movement type IDs are fixed. The document
                            // is the server date as ddMMyyyy plus four characters of the
                            // inscription number from index 3; for an inscription "12345678901"
                            // the suffix is "4567". An inscription shorter than 7 characters
                            // throws. The supplier ID comes from the server database name in upper
                            // case, matched against a chain of names, with the first ID as the
                            // fallback when no name matches.
                            BriveVan.Objetos.clsTitulo_Pagar objTitulo = new (Util.Sessao.Sessao_Atual, objConexao_Secundaria)
                            {
                                Auditado = true,
                                Centros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>() {
                                    new clsCentro_Custo_Receita_Rateio (){Centro_Custo_Receita = new clsCentro_Custo_Receita (null) {ID = "01001001", Nome = "NÃO DEFINIDO", Tipo_Centro = clsCentro_Custo_Receita.eTipo_Centro.Centro_de_Custo},Percentual_Rateio = 100 } },
                                Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) {ID = "010010160" },
                                Data_Emissao = dDataServidor,
                                Descricao = "Folha Pagamento",
                                Documento = dDataServidor.ToString("ddMMyyyy")+"/"+objRemessa_Segmento_A.myNumero_Inscricao_Favorecido.Substring(3,4),
                                Filial = new clsFilial(null) {ID = sFilial},
                                Fornecedor = new clsFornecedor(null) {ID = ((objConexao_Secundaria.Pegar_Nome_Banco_Dados_Servidor().ToUpper () == "DORVEVIA")? "01000138":((objConexao_Secundaria.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "BLUMENAU") ? "01001093": ((objConexao_Secundaria.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "FABRICA_VALINHOS") ? "01001843":((objConexao_Secundaria.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "MANAUS") ? "01001094": ((objConexao_Secundaria.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORVEVIA_TROQUEL") ? "01000004":((objConexao_Secundaria.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORVEVIA_TROQUEL_SERV") ? "01000125": ((objConexao_Secundaria.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "PACAJUS") ? "01002644" : ((objConexao_Secundaria.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORVEVIA_EUA") ? "01000015" : "01000138")))))))) },
                                Numero_Parcela = 1,
                                Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) {ID = "010001" },
                                Valor_Emissao = Convert.ToDecimal(objRemessa_Segmento_A.myValor_Pagamento_Previsto),
                                Vencimento_Atual = dVencimento,
                            };
                            // The payable is saved before the bordero link is built, because the
                            // link refers to this payable object.
                            objTitulo.Salvar();

                            // Each link starts unapproved and keeps the beneficiary inscription
                            // number in its observations; every segment B line adds one link and
                            // adds one to the import count.
                            clsBordero_Titulo objBordero_Titulo = new (Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                            objBordero_Titulo.Bordero = objBordero;
                            objBordero_Titulo.Aprovado = false;
                            objBordero_Titulo.Titulo_Pagar = objTitulo;
                            objBordero_Titulo.Observacoes = objRemessa_Segmento_A.myNumero_Inscricao_Favorecido;
                            objBordero_Titulo.Salvar();
                            iImportado++;                           
                        }
                    }

                    // Trailer record types produce no action; they are only read past.
                    if (sl.Substring(7, 1) == "5") 
                    {
                    } 

                    if (sl.Substring(7,1) == "9") 
                    {
                    }
                }
            }
            // The busy indicator ends before the message, and the count decides between success
            // and warning. The grid is reloaded with the current filter after the connection
            // closes.
            Util.Trabalho.Descansar();
            if (iImportado > 0) Util.Mensagem.Exibir_Informacao("Arquivo importado com sucesso!"); else Util.Mensagem.Exibir_Aviso ("Nenhum registro localizado!");            
            objConexao_Secundaria.Fechar();
            Atualizar_Grid();
        }

        /// <summary>
        /// The first call configures the grid options; later calls only set the flag again.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes ();
            myCarregado = true;
        }

        /// <summary>
        /// Opens its own connection for each refresh and binds the first table of the result set
        /// directly as the grid data source.
        /// </summary>
        private void Atualizar_Grid ()
        {
            Util.Trabalho.Iniciar (true);
            CALTARIX.ConexaoSqlClient objCon = new (Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure ("sp_Dorvevia_UcsImportacao_Pagamento_Carregar");
            if (((BaseEdit)radioGroup_Situacao).EditValue.ToString () == "Pendentes") objStored.Adicionar_Parametro ("@Situacao", System.Data.SqlDbType.Int, 1, false); else objStored.Adicionar_Parametro ("@Situacao", System.Data.SqlDbType.Int, 0, false);
            objCon.Carregar_Stored_Procedure (objStored);
            gridControl_Folha_Pagamento.DataSource = objStored.Retorno_DataSet.Tables [0];
            objCon.Fechar ();
            objCon = null;
            Util.Trabalho.Descansar ();
        }
        #endregion

        #region Metodos de Ribbon
        /// <summary>
        /// Adds two groups to the page the host passes in: one with the import button wired to
        /// ObjBotao_Importar_ItemClick, and one with a close button that closes the form hosting
        /// this control.
        /// </summary>
        public void Criar_Ribbon (DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroupPrincipal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo (objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroupPrincipal.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Importar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao (objRibbonPageGroupPrincipal, "Importar Arquivos Remessa/Retorno", "barButtonItem_Importar",CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM,CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM);
            objBotao_Importar.ItemClick += ObjBotao_Importar_ItemClick;
            // Criar página Fechar
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroupFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo (objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroupFechar.Tag = "##";            
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao (objRibbonPageGroupFechar, "Fechar","barButtonItem_Fechar",CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM,CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM);
            objBotao_Fechar.ItemClick += delegate { this.ParentForm.Close (); };
        }

        /// <summary>
        /// Cancelling the dialog changes nothing. Path.GetExtension keeps the leading dot, so
        /// "folha.ret" gives ".ret", which matches ".RET" in Importar_Arquivo after ToUpper; any
        /// other extension is treated as a remittance file.
        /// </summary>
        private void ObjBotao_Importar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmDados_Adicionais frmDados_Adicionais = new();
            if (frmDados_Adicionais.ShowDialog() == DialogResult.OK)
            {
                sFilial = frmDados_Adicionais.Filial_ID;
                sCaminho_Arquivo = frmDados_Adicionais.Caminho_Arquivo;
                sExtensao_Arquivo = System.IO.Path.GetExtension(frmDados_Adicionais.Caminho_Arquivo);
                dVencimento = frmDados_Adicionais.dVencimento;
                Importar_Arquivo(sExtensao_Arquivo,sFilial,dVencimento);
            }
        }
        #endregion
    }
}

/*
 * Handles an internal-use entry point on the main ribbon form. A click on the about item asks for
 * a text code and, if the prompt succeeds, dispatches on that code to open one of many forms. Most
 * codes go through Util.Abrir_Formulario_Filho with the form named by strings; a few build a form
 * directly and show it modal or modeless. The NFP, ORC and FIIN codes accept an optional argument
 * after the code, parse it as a positive integer ID and load the record behind a busy indicator
 * before showing it. FIIN COMPARAR runs Comparar_Pre_Notas_Motor, which compares pre-notes over a
 * date range and exports the differences to a CSV file.
 */
using DevExpress.XtraBars;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using System;
using System.IO;
using System.Linq;

namespace BriveVan
{

    public partial class mdiPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Codes are matched after ToUpper only, so "fin" works but " FIN" with a leading space
        /// matches nothing; only the NFP, ORC and FIIN branches trim first. An unknown code falls
        /// through every branch with no message.
        /// </summary>
        private void IAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            // sID starts empty so the prompt opens blank; it is passed by ref and receives the
            // typed text.
            string sID = string.Empty;
            // When the prompt returns false, none of the branches below run.
            if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit(Mensagens_Telas.mdiPrincipal___Uso_Interno_Titulo, Mensagens_Telas.mdiPrincipal___Uso_Interno_ID, false, ref sID))
            {
                if (sID.ToUpper() == "CONECTOR")
                {
                    // Forms here are named by two strings rather than by a type reference, so the
                    // compiler does not check these names; a renamed form or folder is only
                    // noticed when its code is entered.
                    Util.Abrir_Formulario_Filho(this, "_Especifico.CALTARIX_EVRANO", "frmTeste_Conector");
                }
                else if (sID.ToUpper() == "FORM1")
                {
                    Util.Abrir_Formulario_Filho(this, "", "Form1");
                }
                else if (sID.ToUpper() == "FORM2")
                {
                    Util.Abrir_Formulario_Filho(this, "", "Form2");
                }
                else if (sID.ToUpper() == "FORM3")
                {
                    Util.Abrir_Formulario_Filho(this, "", "Form3");
                }
                else if (sID.ToUpper() == "FORM4")
                {
                    Util.Abrir_Formulario_Filho(this, "", "Form4");
                }
                else if (sID.ToUpper() == "IO")
                {
                    Util.Abrir_Formulario_Filho(this, "Utilitario.Repositorio.Explorer", "frmDrive_Explorer");
                }
                else if (sID.ToUpper() == "IODOC")
                {
                    // Prefilled value shown in the second prompt, which the user can edit before
                    // confirming.
                    string sCaminho = "#1:\\";

                    if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("DRIVE DE DOCUMENTO", "Caminho do repositório. Ex: #10:\\B241521\\", true, ref sCaminho))
                    {
                        // The null guard lets Trim run even if the prompt leaves the ref string
                        // null.
                        sCaminho = (sCaminho ?? string.Empty).Trim();

                        // A trailing backslash is appended when missing, so an entry typed without
                        // the final separator is validated as a folder path; an entry that already
                        // ends in one is left unchanged.
                        if (!sCaminho.EndsWith("\\"))
                        {
                            sCaminho += "\\";
                        }

                        // Validation runs on the normalized path; a failure only shows a warning
                        // and opens nothing.
                        if (!CALTARIX.IO.Diretorio.Possui_Formato_Valido(sCaminho))
                        {
                            // The warning echoes the normalized path, including any backslash
                            // appended above.
                            Global.GlobalUtil.Mensagem.Exibir_Aviso($"Caminho inválido: {sCaminho}. Informe unidade e ao menos uma pasta, como #10:\\B241521\\");
                        }
                        else
                        {
                            // This form is modal and disposed right after it closes, so Carregar
                            // must run before ShowDialog for the form to have content.
                            Utilitario.frmDrive_Documentos frmDrive_Documentos = new Utilitario.frmDrive_Documentos();
                            frmDrive_Documentos.Carregar(sCaminho);
                            frmDrive_Documentos.ShowDialog();
                            frmDrive_Documentos.Dispose();
                        }
                    }
                }
                else if (sID.ToUpper() == "ETIQ")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.Dorvevia", "frmEtiquetas");
                }
                else if (sID.ToUpper() == "IMP")
                {
                    Util.Abrir_Formulario_Filho(this, "Integracoes.Importador", "frmImportador");
                }
                else if (sID.ToUpper() == "FENVETOR_FIN")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.FENVETOR.Financeiro.Analise_Profissional", "frmAnalise_Profissional");
                }
                else if (sID.ToUpper() == "FLUXO")
                {
                    Util.Abrir_Formulario_Filho(this, "Vendas.Fluxo_Vendas", "frmFluxo_Vendas");
                }
                else if (sID.ToUpper() == "CHEQUES")
                {
                    Util.Abrir_Formulario_Filho(this, "Financeiro.Cheques", "frmManutencao_Cheques");
                }
                else if (sID.ToUpper() == "HISTFIN")
                {
                    Util.Abrir_Formulario_Filho(this, "Cadastros.Financeiro.Manutencao_Historico_Financeiro", "frmManutencao_Historico_Financeiro");
                }
                else if (sID.ToUpper() == "CARTAO")
                {
                    Util.Abrir_Formulario_Filho(this, "Cadastros.Financeiro.Manutencao_Cartao", "frmManutencao_Cartao");
                }
                else if (sID.ToUpper() == "BANDEIRA")
                {
                    Util.Abrir_Formulario_Filho(this, "Cadastros.Financeiro.Manutencao_Bandeira_Cartao", "frmManutencao_Bandeira_Cartao");
                }
                else if (sID.ToUpper() == "DESPCARTAO")
                {
                    Util.Abrir_Formulario_Filho(this, "Integracoes.Despesa_Cartao", "frmManutencao_Despesa_Cartao");
                }
                else if (sID.ToUpper() == "FOLHA")
                {
                    Util.Abrir_Formulario_Filho(this, "Integracoes.Folha_Pagamento", "frmManutencao_Folha_Pagamento");
                }
                else if (sID.ToUpper() == "ADMCARTAO")
                {
                    Util.Abrir_Formulario_Filho(this, "Cadastros.Financeiro.Manutencao_Administradora_Cartao", "frmManutencao_Administradora_Cartao");
                }
                else if (sID.ToUpper() == "CNAB")
                {
                    // Shown modal with the main form as owner; the handler blocks until it closes.
                    Financeiro.CNAB.frmConferencia_Remessa frm = new Financeiro.CNAB.frmConferencia_Remessa();
                    frm.ShowDialog(this);
                }
                else if (sID.ToUpper() == "TIPONO")
                {
                    Util.Abrir_Formulario_Filho(this, "Cadastros.Vendas.Tipo_No_Estrutura", "frmManutencao_Tipo_No_Estrutura");
                }
                else if (sID.ToUpper() == "WIZ")
                {
                    _Especifico.Alrera.Codigo_Inteligente.Gerador.frmAssistente frmAssistente = new _Especifico.Alrera.Codigo_Inteligente.Gerador.frmAssistente();
                    // Shown modal without an owner argument.
                    frmAssistente.ShowDialog();
                }
                else if (sID.ToUpper() == "PENTA")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.RalneRel.Penta", "frmSync");
                }
                else if (sID.ToUpper() == "AGRO")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.Torrirel", "frmManutencao_Liberacoes");
                }
                else if (sID.ToUpper() == "EQUIPA")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.PrisaVel", "frmManutencao_WooCommerce");
                }
                else if (sID.ToUpper() == "FL")
                {
                    // Show is modeless, so the handler returns at once while this form stays open
                    // on its own.
                    _Frente_Loja.frmMain frmFL = new _Frente_Loja.frmMain();
                    frmFL.Show();
                }
                else if (sID.ToUpper() == "IMPORTADOR")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.Temp", "frmImportador");
                }
                else if (sID.ToUpper() == "CALTARIX")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.CALTARIX", "frmGestor");
                }
                else if (sID.ToUpper() == "CONTRATO")
                {
                    Util.Abrir_Formulario_Filho(this, "Servicos.Manutencao_Contratos", "frmManutencao_Contratos");
                }
                else if (sID.ToUpper() == "DALSALIN")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.Dalsalin", "frmProcesso_Produtivo");
                }
                else if (sID.ToUpper() == "PELTEDOR")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.PELTEDOR", "frmManutencao_Importador_Produto");
                }
                else if (sID.ToUpper() == "NUVEM")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.Lanvoro.PV_Importacao", "frmManutencao_Importacao_Pedido_Venda");
                }
                else if (sID.ToUpper() == "CRM")
                {
                    Util.Abrir_Formulario_Filho(this, "CRM.Manutencao_Eventos", "frmManutencao_Eventos");
                }
                else if (sID.ToUpper() == "PERFIL")
                {
                    Util.Abrir_Formulario_Filho(this, "Vendas.Perfis_de_Prazo", "frmManutencao_Perfil_Prazo");
                }
                else if (sID.ToUpper() == "GESTAOPV")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.Dorvevia.Gestao_PV", "frmManutencao_Liberacoes");
                }
                else if (sID.ToUpper() == "FIRECUSTO")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.PELTEDOR", "frmImportacao_Preco_Custo");
                }
                else if (sID.ToUpper() == "INVENTARIO2")
                {
                    // Two forms are opened in this order, the list first and the counting form
                    // after it.
                    Util.Abrir_Formulario_Filho(this, "Estoque", "frmLista_Inventario");
                    Util.Abrir_Formulario_Filho(this, "Estoque.Manutencao_Inventario.Contagem", "frmManutencao_Contagem");
                }
                else if (sID.ToUpper() == "RENTABILIDADE")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.FENVETOR.Rentabilidade", "frmManutencao_Rentabilidade");
                }
                else if (sID.ToUpper() == "VENDEDORES")
                {
                    Util.Abrir_Formulario_Filho(this, "Cadastros.Vendas.Vendedores", "frmManutencao_Vendedores");
                }
                else if (sID.ToUpper() == "NFT")
                {
                    Util.Abrir_Formulario_Filho(this, "Fiscal.Manutencao_Nota_Terceiros", "frmManutencao_Nota_Terceiros");
                }
                else if (sID.ToUpper() == "AZVENDAS")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.AZ.Vendas.Apuracao", "frmAZ_Apuracao_Vendas");
                }
                else if (sID.ToUpper() == "FIN")
                {
                    Util.Abrir_Formulario_Filho(this, "Financeiro.Manutencao_Titulos", "frmManutencao_Titulos");
                }
                else if (sID.ToUpper() == "USER")
                {
                    Util.Abrir_Formulario_Filho(this, "_Painel_Controle.Manutencao_Usuarios", "frmManutencao_Usuarios_Grupos");
                }
                else if (sID.ToUpper() == "ROMANEIO")
                {
                    Util.Abrir_Formulario_Filho(this, "Faturamento.Manutencao_Romaneio_Embarque", "frmManutencao_Romaneio_Embarque");
                }
                else if (sID.ToUpper() == "INFO_CLI")
                {
                    // The client ID is a fixed literal, so this code always opens the same client
                    // record.
                    Consultas.Central_Informacoes.Cliente.frmInfo_Cliente frmInfo_Cliente = new Consultas.Central_Informacoes.Cliente.frmInfo_Cliente(new clsCliente { ID = "01000064" });
                    frmInfo_Cliente.Carregar();
                    frmInfo_Cliente.ShowDialog();
                }
                else if (sID.ToUpper() == "INFO_PV")
                {
                    Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV frmInfo_PV = new Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV();
                    // Loads the order view for a fixed key, with the order object built on the
                    // current session; nothing typed by the user is used.
                    frmInfo_PV.Carregar(new clsPedido_Venda(Util.Sessao.Sessao_Atual) { Pkey = "34964A03-B070-443C-B674-ED10A3E6A0E3" });
                    frmInfo_PV.ShowDialog();
                }
                else if (sID.ToUpper() == "INCLUSAO")
                {
                    // Delegates entirely to the static Incluir with the main form as argument.
                    Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao.frmNota_Fiscal_Propria_Inclusao.Incluir(this);
                }
                else if (sID.Trim().ToUpper() == "NFP" || sID.Trim().ToUpper().StartsWith("NFP "))
                {
                    // Substring(3) drops the three-letter code: for "NFP 123" the remainder " 123"
                    // trims to "123", and for plain "NFP" it is empty.
                    string sIDNota = sID.Trim().Substring(3).Trim();
                    if (sIDNota == string.Empty)
                    {
                        // With no ID typed after the code, the prompt is prefilled with this
                        // literal; cancelling it leaves the handler.
                        sIDNota = "72791";
                        if (!caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Nota Fiscal Própria", "ID da nota fiscal (fiou_id):", true, ref sIDNota))
                        {
                            return;
                        }
                    }

                    int iIDNota;
                    // TryParse fails on non-digits and on values beyond the int range, and zero or
                    // negatives are rejected too, so "abc", "0", "-5" and "99999999999" all end in
                    // the warning.
                    if (!int.TryParse(sIDNota.Trim(), out iIDNota) || iIDNota <= 0)
                    {
                        Util.Mensagem.Exibir_Aviso("O ID da nota fiscal deve ser um número inteiro maior que zero.");
                        return;
                    }

                    Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria frmNota_Fiscal_Propria = new Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria();
                    bool bCarregou;

                    try
                    {
                        // Iniciar and Descansar bracket the load in try/finally, so the busy
                        // indicator is cleared even when Carregar throws; the exception still
                        // propagates out of the handler.
                        Util.Trabalho.Iniciar(true);
                        bCarregou = frmNota_Fiscal_Propria.Carregar(new clsNota_Fiscal_Propria { ID = iIDNota });
                    }
                    finally
                    {
                        Util.Trabalho.Descansar();
                    }

                    // Only a successful load shows the form; after a failed one the form is
                    // disposed without being displayed.
                    if (bCarregou)
                    {
                        frmNota_Fiscal_Propria.ShowDialog();
                    }
                    else
                    {
                        frmNota_Fiscal_Propria.Dispose();
                    }
                }
                else if (sID.Trim().ToUpper() == "ORC" || sID.Trim().ToUpper().StartsWith("ORC "))
                {
                    // Same split as NFP with a three-letter code: "ORC 12" yields "12", "ORC novo"
                    // yields "novo", and plain "ORC" yields an empty string.
                    string sParametro = sID.Trim().Substring(3).Trim();

                    // The comparison ignores case, so "orc novo" also creates a new quote instead
                    // of loading one.
                    if (sParametro.ToUpper() == "NOVO")
                    {
                        Vendas.Fluxo_Vendas.Orcamento.frmOrcamento frmNovoOrcamento = new Vendas.Fluxo_Vendas.Orcamento.frmOrcamento(true);

                        // Novo decides whether a blank quote can be prepared; when it returns
                        // false the form is disposed unseen.
                        if (frmNovoOrcamento.Novo())
                        {
                            frmNovoOrcamento.ShowDialog();
                        }
                        else
                        {
                            frmNovoOrcamento.Dispose();
                        }
                    }
                    else
                    {
                        string sIDOrcamento = sParametro;

                        if (sIDOrcamento == string.Empty)
                        {
                            // Prefill used when no ID followed the code; cancelling the prompt
                            // returns.
                            sIDOrcamento = "58706";
                            if (!caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Orçamento", "ID do orçamento (sebu_id):", true, ref sIDOrcamento))
                            {
                                return;
                            }
                        }

                        int iIDOrcamento;
                        // Same rule as the note ID: only integers from 1 to int.MaxValue pass.
                        if (!int.TryParse(sIDOrcamento.Trim(), out iIDOrcamento) || iIDOrcamento <= 0)
                        {
                            Util.Mensagem.Exibir_Aviso("O ID do orçamento deve ser um número inteiro maior que zero.");
                            return;
                        }

                        Vendas.Fluxo_Vendas.Orcamento.frmOrcamento frmOrcamento = new Vendas.Fluxo_Vendas.Orcamento.frmOrcamento(true);
                        bool bCarregou;

                        try
                        {
                            Util.Trabalho.Iniciar(true);
                            // The quote object is built on the current session with only its ID
                            // set; the bool from Carregar decides whether the form is shown.
                            bCarregou = frmOrcamento.Carregar(new clsOrcamento(Util.Sessao.Sessao_Atual) { ID = iIDOrcamento });
                        }
                        finally
                        {
                            Util.Trabalho.Descansar();
                        }

                        if (bCarregou)
                        {
                            frmOrcamento.ShowDialog();
                        }
                        else
                        {
                            frmOrcamento.Dispose();
                        }
                    }
                }
                else if (sID.Trim().ToUpper() == "FIIN" || sID.Trim().ToUpper().StartsWith("FIIN "))
                {
                    // Substring(4) removes the four-letter code: "FIIN 15" gives "15", and "FIIN"
                    // alone gives an empty string.
                    string sIDNota = sID.Trim().Substring(4).Trim();

                    // COMPARAR and NOVO are keywords checked before the numeric path, ignoring
                    // case, so they are never parsed as IDs.
                    if (sIDNota.ToUpper() == "COMPARAR")
                    {
                        Comparar_Pre_Notas_Motor();
                    }
                    else if (sIDNota.ToUpper() == "NOVO")
                    {
                        Fiscal.Entrada_Documentos.frmEntrada_Documentos frmNovaEntradaDocumento = new Fiscal.Entrada_Documentos.frmEntrada_Documentos();

                        if (frmNovaEntradaDocumento.Novo())
                        {
                            frmNovaEntradaDocumento.ShowDialog();
                        }
                        else
                        {
                            frmNovaEntradaDocumento.Dispose();
                        }
                    }
                    else
                    {
                        // The && short-circuits: the prompt opens only when no ID followed the
                        // code, and here it starts blank rather than prefilled; a cancel returns.
                        if (sIDNota == string.Empty && !caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Entrada de Documentos", "ID da nota fiscal de entrada (fiin_id):", true, ref sIDNota))
                        {
                            return;
                        }

                        int iIDNota;
                        if (!int.TryParse(sIDNota.Trim(), out iIDNota) || iIDNota <= 0)
                        {
                            Util.Mensagem.Exibir_Aviso("O ID da nota fiscal de entrada deve ser um número inteiro maior que zero.");
                            return;
                        }

                        Fiscal.Entrada_Documentos.frmEntrada_Documentos frmEntradaDocumentos = new Fiscal.Entrada_Documentos.frmEntrada_Documentos();
                        bool bCarregou;

                        try
                        {
                            Util.Trabalho.Iniciar(true);
                            // Unlike the NFP and ORC branches, this Carregar takes the integer ID
                            // directly rather than an entity object.
                            bCarregou = frmEntradaDocumentos.Carregar(iIDNota);
                        }
                        finally
                        {
                            Util.Trabalho.Descansar();
                        }

                        if (bCarregou == true)
                        {
                            frmEntradaDocumentos.ShowDialog();
                        }
                        else
                        {
                            frmEntradaDocumentos.Dispose();
                        }
                    }
                }
                else if (sID.ToUpper() == "GRUPO")
                {
                    Util.Abrir_Formulario_Filho(this, "Cadastros.Materiais.Manutencao_Grupo_Produtos", "frmManutencao_Grupo_Produtos");
                }
                else if (sID.ToUpper() == "OPER")
                {
                    Util.Abrir_Formulario_Filho(this, "Cadastros.Producao.Manutencao_Atividades", "frmManutencao_Atividades");
                }
                else if (sID.ToUpper() == "ZALTAZO")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.FenbeVo.Gerador", "frmZALTAZO_Gerador");
                }
                else if (sID.ToUpper() == "GERADOR")
                {
                    Util.Abrir_Formulario_Filho(this, "Utilitario.Gerador_Produto.Configurador", "frmGerador_Configurador");
                }
                else if (sID.ToUpper() == "AGUIA")
                {
                    Util.Abrir_Formulario_Filho(this, "Fiscal.Solicitacao_Tratativa_Fiscal", "frmManutencao_Solicitacao_Tratativa_Fiscal");
                }
                else if (sID.ToUpper() == "FATURAMENTO")
                {
                    Util.Abrir_Formulario_Filho(this, "Faturamento.Manutencao_Faturamento", "frmManutencao_Faturamento");
                }
                else if (sID.ToUpper() == "VAN")
                {
                    // The form is constructed with two empty strings and shown modal.
                    _Especifico.RalneRel.Importacao_PV.frmImportacao_PV frmLogin = new _Especifico.RalneRel.Importacao_PV.frmImportacao_PV("", "");
                    frmLogin.ShowDialog();
                }
                else if (sID.ToUpper() == "DOMINIO")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.AZ.Dominio", "frmDominio");
                }
                else if (sID.ToUpper() == "PDF")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.IXTEREL.Importacao_PDF", "frmImportacao_PDF");
                }
                else if (sID.ToUpper() == "POWER")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.Power.Importador", "frmManutencao_Produtos");
                }
                else if (sID.ToUpper() == "IDFACE")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.AZ.IDFace", "frmIDFace");
                }
                else if (sID.ToUpper() == "BORDERO")
                {
                    // This call passes an extra true argument that no other call in this handler
                    // uses.
                    Util.Abrir_Formulario_Filho(this, "Financeiro.Bordero", "frmManutencao_Borderos", true);
                }
                else if (sID.ToUpper() == "365")
                {
                    // The using block disposes the form once the modal dialog closes.
                    using (BriveVan.frmTesteOffice365OAuth frm = new frmTesteOffice365OAuth())
                    {
                        frm.ShowDialog();
                    }
                }
                else if (sID.ToUpper() == "TABELA")
                {
                    Util.Abrir_Formulario_Filho(this, "_Especifico.FENVETOR.Importador_Tabelas", "frmManutencao_Importador");
                }
                else if (sID.ToUpper() == "REGRASMP")
                {
                    Util.Abrir_Formulario_Filho(this, "Cadastros.Producao.Manutencao_Regras_Atribuicao_MP", "frmRegras_Atribuicao_MP");
                }
                else if (sID.ToUpper() == "POSICOES")
                {
                    Util.Abrir_Formulario_Filho(this, "Cadastros.Vendas.Manutencao_Posicoes_Orcamento", "frmManutencao_Posicoes_Orcamento");
                }
            }
        }

        /// <summary>
        /// Asks for a creation-date period and runs the pre-note comparison over it behind a busy
        /// indicator with per-note progress text. It then summarizes expected and unexpected
        /// differences and, if any exist, writes them all to a CSV file chosen by the user. A
        /// cancelled step or an error returned by the comparison ends the method with no file
        /// written.
        /// </summary>
        private void Comparar_Pre_Notas_Motor()
        {
            // The default period runs from 30 days before today through today, written in the same
            // "dd/MM/yyyy a dd/MM/yyyy" form the parser below expects.
            string sPeriodo = string.Format("{0:dd/MM/yyyy} a {1:dd/MM/yyyy}", DateTime.Today.AddDays(-30), DateTime.Today);
            // A new local instance is used here, and within this method it hides the form field of
            // the same name.
            Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios();

            if (!caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Comparar pré-nota pelo motor", "Período de criação das notas (dd/mm/aaaa a dd/mm/aaaa):", true, ref sPeriodo))
            {
                return;
            }

            // Splitting on " a " or " A " must yield exactly two parts; a range typed with a dash,
            // or without spaces around the separator, produces one part and is rejected.
            string[] sDatas = sPeriodo.Split(new string[] { " a ", " A " }, StringSplitOptions.RemoveEmptyEntries);
            DateTime dInicio;
            DateTime dFim;
            // Dates are parsed with pt-BR rules, so the day comes before the month: a value like
            // 05/10 reads as day 5 of month 10.
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo("pt-BR");

            // The input is rejected when the split count is wrong, when either side fails to parse
            // or when the end precedes the start; equal dates pass and cover a single day.
            if (sDatas.Length != 2 || !DateTime.TryParse(sDatas[0].Trim(), culture, System.Globalization.DateTimeStyles.None, out dInicio) || !DateTime.TryParse(sDatas[1].Trim(), culture, System.Globalization.DateTimeStyles.None, out dFim) || dFim < dInicio)
            {
                Util.Mensagem.Exibir_Aviso("Informe o período como 01/10/2026 a 31/10/2026.");
                return;
            }

            System.Collections.Generic.List<Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Divergencia> lDivergencias = null;
            int iNotas = 0;
            Exception exErro;

            try
            {
                Util.Trabalho.Iniciar(true);
                // Comparar_Pre_Notas reports failure by returning an Exception rather than
                // throwing; a null return means success and fills the list and the note count. The
                // callback receives the current and total counts, for example "Comparando a nota 3
                // de 40...", and updates the busy message.
                exErro = Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Motor_Entrada_Documentos.Comparar_Pre_Notas(dInicio, dFim, out lDivergencias, out iNotas, (iAtual, iTotal) =>
                {
                    Util.Trabalho.Atualizar_Aviso(string.Format("Comparando a nota {0} de {1}...", iAtual, iTotal), true);
                });
            }
            finally
            {
                // The busy indicator is cleared in finally, so it closes even if the comparison
                // throws instead of returning an error.
                Util.Trabalho.Descansar();
            }

            // A returned error goes to the common error handler, and nothing is summarized or
            // saved.
            if (exErro != null)
            {
                Util.Erros.Processar_Erro(exErro);
                return;
            }

            // Expected differences are the remainder: with 12 differences of which 3 are not
            // expected, the summary reports 3 not expected and 9 expected.
            int iNaoEsperadas = lDivergencias.Count(d => !d.Esperada);
            string sResumo = string.Format("{0} nota(s) comparada(s), {1} diferença(s) não esperada(s) e {2} esperada(s).", iNotas, iNaoEsperadas, lDivergencias.Count - iNaoEsperadas);

            // With no differences only the summary is shown, and the save dialog never opens.
            if (lDivergencias.Count == 0)
            {
                Util.Mensagem.Exibir_Informacao(sResumo);
                return;
            }

            // Lists up to ten fields with the most unexpected differences, one "Campo: count" line
            // each, highest count first. OrderByDescending is stable, so fields with equal counts
            // keep the order in which they first appear.
            string sTop = string.Join(Environment.NewLine,
                lDivergencias.Where(d => !d.Esperada).GroupBy(d => d.Campo)
                    .OrderByDescending(g => g.Count())
                    .Take(10)
                    .Select(g => string.Format("{0}: {1}", g.Key, g.Count())));

            // If every difference is expected, sTop is empty and the heading for frequent ones is
            // left out, but the request to choose a save location is always appended.
            Util.Mensagem.Exibir_Informacao(sResumo + (sTop == string.Empty ? string.Empty : Environment.NewLine + Environment.NewLine + "Não esperadas mais frequentes:" + Environment.NewLine + sTop) + Environment.NewLine + Environment.NewLine + "Escolha onde salvar o arquivo com todas as diferenças.");

            using (System.Windows.Forms.SaveFileDialog saveDialog = new System.Windows.Forms.SaveFileDialog())
            {
                saveDialog.Title = "Salvar diferenças da comparação";
                saveDialog.Filter = "CSV (*.csv)|*.csv";
                // The suggested file name embeds the start and end dates as yyyyMMdd.
                saveDialog.FileName = string.Format("Comparacao_Pre_Nota_{0:yyyyMMdd}_{1:yyyyMMdd}.csv", dInicio, dFim);

                // Cancelling here returns after the summary has already been shown, so no file is
                // written.
                if (saveDialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // Quotes a text field and doubles any embedded quote, following CSV rules: a"b
                // becomes "a""b", and null becomes "" so empty cells stay quoted.
                Func<string, string> fAspas = s => "\"" + (s ?? string.Empty).Replace("\"", "\"\"") + "\"";
                System.Text.StringBuilder sbCSV = new System.Text.StringBuilder();
                // The header has eleven semicolon-separated columns, matching the eleven values
                // joined for each row below in the same order.
                sbCSV.AppendLine("Base;Build;Pre_Nota;Nota_ID;Numero;Item;Campo;Gravado;Motor;Esperada;Motivo");

                foreach (Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Divergencia oDivergencia in lDivergencias)
                {
                    // Numeric fields (pre-note ID, note ID, item) are written unquoted through
                    // their ToString, text fields go through fAspas, and Esperada becomes "Sim" or
                    // "Não".
                    sbCSV.AppendLine(string.Join(";",
                        fAspas(oDivergencia.Base), fAspas(oDivergencia.Build), oDivergencia.Pre_Nota_ID, oDivergencia.Fiin_ID, fAspas(oDivergencia.Numero), oDivergencia.Item,
                        fAspas(oDivergencia.Campo), fAspas(oDivergencia.Gravado), fAspas(oDivergencia.Motor), oDivergencia.Esperada ? "Sim" : "Não", fAspas(oDivergencia.Motivo)));
                }

                // UTF8Encoding(true) writes a byte-order mark, so programs opening the file detect
                // UTF-8 and keep accented text such as "Não" intact; WriteAllText replaces any
                // existing file at that path.
                System.IO.File.WriteAllText(saveDialog.FileName, sbCSV.ToString(), new System.Text.UTF8Encoding(true));
            }
        }

        /// <summary>
        /// The designer components container is released only on an explicit dispose and only when
        /// it exists, while the base class is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

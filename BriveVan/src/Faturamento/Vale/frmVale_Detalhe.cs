/*
 * Shows a vale in four tabs (general, items, billing and invoices), each filled by a user control
 * from the same Vale_Detalhe. It also lets the user save the general data, cancel items and print.
 * Carregar loads the vale on a short-lived connection, pushes it into the four controls, applies
 * read-only mode and builds the print menu once. Cancelar_Item opens frmVale_Cancelamento and then
 * calls Carregar again. clsVale_Impressao builds the CALTARIXCustomRPT. Its three print-mode
 * handlers turn the current or marked vale keys into a selection formula or a procedure parameter,
 * and one model variant prints the real report with a zero-values formula switched on.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento.Vale;
using BriveVan._Util.Seguranca;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Vale
{
    // TELA DE DETALHES DO VALE. ABAS GERAL / ITENS / COBRANÇA / NOTAS FISCAIS.
    public class frmVale_Detalhe : XtraForm
    {
        private uscVale_Detalhe_Geral myUscGeral = new uscVale_Detalhe_Geral();
        private uscVale_Detalhe_Itens myUscItens = new uscVale_Detalhe_Itens();
        private uscVale_Detalhe_Cobranca myUscCobranca = new uscVale_Detalhe_Cobranca();
        private uscVale_Detalhe_Notas myUscNotas = new uscVale_Detalhe_Notas();
        private Vale_Detalhe myVale;
        /// <summary>
        /// Set to true after a confirmed item cancellation, so that Fechar returns OK and the
        /// caller knows the vale changed.
        /// </summary>
        private bool myAlterou;
        /// <summary>
        /// Carregar only ever sets this to true, so once a load is read-only, every later reload
        /// from Cancelar_Item stays read-only.
        /// </summary>
        private bool mySomente_Consulta;
        /// <summary>
        /// Stays null when the footer panel or confirmation button is not found, which makes
        /// Carregar_Impressao do nothing.
        /// </summary>
        private DropDownButton myDropDownButton_Imprimir;
        /// <summary>
        /// Created on the first successful Carregar and kept for the life of the form.
        /// </summary>
        private CALTARIXCustomRPT myCustomRPT;
        private IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Vale;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Geral;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Itens;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Cobranca;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Notas;

        public frmVale_Detalhe()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Binds the close button to Fechar and the confirmation button to Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Fechar, Fechar, ExtXtraForm.eTP_Conf.Salvar, Salvar, true);
            Adicionar_Bloco(xtraTabPage_Geral, myUscGeral);
            Adicionar_Bloco(xtraTabPage_Itens, myUscItens);
            Adicionar_Bloco(xtraTabPage_Cobranca, myUscCobranca);
            Adicionar_Bloco(xtraTabPage_Notas, myUscNotas);
            // The items tab raises this with an item key, and the form handles the cancellation.
            myUscItens.CALTARIX_Cancelar_Item += (s, sItem_Pkey) => Cancelar_Item(sItem_Pkey);
            Criar_Botao_Imprimir();
        }

        // CRIA O BOTÃO "IMPRIMIR" NO PAINEL DE BOTÕES DO RODAPÉ, ALINHADO AO BOTÃO DE CONFIRMAÇÃO,
        // ESCONDIDO ATÉ SE SABER SE HÁ MODELO DE IMPRESSÃO CADASTRADO (Carregar_Impressao).
        private void Criar_Botao_Imprimir()
        {
            PanelControl panelBotoes = this.CALTARIX_Pegar_Panel_Botoes();
            SimpleButton botaoConfirmacao = this.CALTARIX_Pegar_Botao_Confirmacao();

            if (panelBotoes == null || botaoConfirmacao == null) return;

            myDropDownButton_Imprimir = new DropDownButton();
            myDropDownButton_Imprimir.Name = "dropDownButton_Imprimir";
            myDropDownButton_Imprimir.Text = "Imprimir";
            myDropDownButton_Imprimir.ImageOptions.Image = CALTARIX.Resources.Icones_16.Imprimir;
            myDropDownButton_Imprimir.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            // Matches the confirmation button's height and top so the print button sits on the
            // same row at the left edge, 4 pixels in.
            myDropDownButton_Imprimir.Size = new System.Drawing.Size(130, botaoConfirmacao.Height);
            myDropDownButton_Imprimir.Location = new System.Drawing.Point(4, botaoConfirmacao.Top);
            myDropDownButton_Imprimir.Visible = false;

            panelBotoes.Controls.Add(myDropDownButton_Imprimir);
        }

        // O MENU DE IMPRESSÃO É MONTADO UMA ÚNICA VEZ, APÓS O PRIMEIRO Carregar. A CHAVE DO VALE
        // É LIDA NA HORA DA IMPRESSÃO, ENTÃO ACOMPANHA OS RECARREGAMENTOS DA TELA.
        private void Carregar_Impressao()
        {
            // The null check on myCustomRPT keeps reloads from adding a second popup menu.
            if (myDropDownButton_Imprimir == null || myCustomRPT != null) return;
            // The lambda reads myVale when printing, not now. After Cancelar_Item reloads, it
            // returns the new instance's key. While the vale is not loaded, it returns an empty
            // string, so the SingleKey handler returns without printing.
            myCustomRPT = clsVale_Impressao.Criar(() => myVale != null && myVale.Carregado ? myVale.Pkey : string.Empty);
            try
            {
                myCustomRPT.Carregar_PopupMenu(myDropDownButton_Imprimir, clsVale_Impressao.Classe_Local, "Imprimir");
                // The button appears only when a model exists; if loading the menu throws, it
                // stays hidden and the error is shown.
                myDropDownButton_Imprimir.Visible = myCustomRPT.Possui_Modelo;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        private void Fechar()
        {
            this.DialogResult = myAlterou ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        // CHAMADO PELA ABA ITENS. ABRE A TELA DE CANCELAMENTO PARA O ITEM E, SE CONFIRMADO,
        // RECARREGA O DETALHE COM O ESTADO JÁ ATUALIZADO PELO BANCO.
        private void Cancelar_Item(string sItem_Pkey)
        {
            // Ignores the request until a vale has loaded successfully.
            if (myVale == null || !myVale.Carregado) return;
            using (var form = new frmVale_Cancelamento())
            {
                // A false result means frmVale_Cancelamento already showed why; the using block
                // disposes the form in every case.
                if (!form.Carregar(myVale.Pkey, sItem_Pkey)) return;
                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
            }
            myAlterou = true;
            // Reloads so that all four tabs show the quantities the database now holds.
            Carregar(myVale.Pkey);
        }

        private void Adicionar_Bloco(Control objPagina, Control objBloco)
        {
            objBloco.Dock = DockStyle.Fill;
            objPagina.Controls.Add(objBloco);
        }

        public bool Carregar(string sVale_Pkey)
        {
            return Carregar(sVale_Pkey, true);
        }

        /// <summary>
        /// With bPermitir_Editar false, the screen becomes read-only for this and every later load.
        /// </summary>
        public bool Carregar(string sVale_Pkey, bool bPermitir_Editar)
        {
            if (!bPermitir_Editar) mySomente_Consulta = true;
            // Set before myUscItens.Carregar so the items control loads already knowing whether it
            // may offer cancellation.
            myUscItens.Somente_Consulta = mySomente_Consulta;
            ConexaoSqlClient myConexao = null;
            Exception myErro = null;
            try
            {
                Util.Trabalho.Iniciar();
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myVale = new Vale_Detalhe(Util.Sessao.Sessao_Atual, myConexao);
                myErro = myVale.Carregar(sVale_Pkey);
            }
            catch (Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    myConexao.Fechar();
                Util.Trabalho.Descansar();
            }
            // On error, the tabs keep whatever they showed before and the caller receives false.
            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro);
                return false;
            }
            this.Text = "Detalhes do Vale " + myVale.Codigo;

            myUscGeral.Carregar(myVale);
            myUscItens.Carregar(myVale);
            myUscCobranca.Carregar(myVale);
            myUscNotas.Carregar(myVale);

            // Locks the general tab and hides and disables the confirmation button, so Salvar
            // cannot be reached in read-only mode.
            if (mySomente_Consulta)
            {
                myUscGeral.Travar_Para_Consulta();
                var botaoConfirmacao = this.CALTARIX_Pegar_Botao_Confirmacao();
                if (botaoConfirmacao != null)
                {
                    botaoConfirmacao.Enabled = false;
                    botaoConfirmacao.Visible = false;
                }
            }
            Carregar_Impressao();
            return true;
        }

        private void Salvar()
        {
            // Does nothing until a vale has loaded.
            if (myVale == null || !myVale.Carregado) return;
            var en = new clsRestricoes();
            en.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_VALE_ALTERAR");
            // Requires the DRTV_VALE_ALTERAR edit permission before saving Quem_Retirou and
            // Observacoes.
            if (!en.Validar(myVale.Codigo, myVale.Pkey, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", myVale.Cliente_Fantasia)) return;
            Util.Trabalho.Iniciar();
            // The out variable is a local that shadows the field of the same name, so this save
            // does not change the field Fechar reads; Salvar closes with OK itself instead.
            Exception myErro = Vale_Alteracao.Alterar(myVale.Pkey, myUscGeral.Quem_Retirou, myUscGeral.Observacoes, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", out bool myAlterou);
            Util.Trabalho.Descansar();
            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro);
                return;
            }
            // When Alterar reports that nothing changed, the form stays open.
            if (!myAlterou)
            {
                Util.Mensagem.Exibir_Informacao("Nenhuma alteração para salvar.");
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            xtraTabControl_Vale = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Geral = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage_Itens = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage_Cobranca = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage_Notas = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Vale).BeginInit();
            xtraTabControl_Vale.SuspendLayout();
            SuspendLayout();
            // 
            // xtraTabControl_Vale
            // 
            xtraTabControl_Vale.Dock = DockStyle.Fill;
            xtraTabControl_Vale.Location = new System.Drawing.Point(0, 0);
            xtraTabControl_Vale.Name = "xtraTabControl_Vale";
            xtraTabControl_Vale.SelectedTabPage = xtraTabPage_Geral;
            xtraTabControl_Vale.Size = new System.Drawing.Size(1004, 526);
            xtraTabControl_Vale.TabIndex = 0;
            xtraTabControl_Vale.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Geral, xtraTabPage_Itens, xtraTabPage_Cobranca, xtraTabPage_Notas });
            // 
            // xtraTabPage_Geral
            // 
            xtraTabPage_Geral.Name = "xtraTabPage_Geral";
            xtraTabPage_Geral.Size = new System.Drawing.Size(1002, 501);
            xtraTabPage_Geral.Text = "Geral";
            // 
            // xtraTabPage_Itens
            // 
            xtraTabPage_Itens.Name = "xtraTabPage_Itens";
            xtraTabPage_Itens.Size = new System.Drawing.Size(1002, 501);
            xtraTabPage_Itens.Text = "Itens";
            // 
            // xtraTabPage_Cobranca
            // 
            xtraTabPage_Cobranca.Name = "xtraTabPage_Cobranca";
            xtraTabPage_Cobranca.Size = new System.Drawing.Size(1002, 501);
            xtraTabPage_Cobranca.Text = "Cobrança";
            // 
            // xtraTabPage_Notas
            // 
            xtraTabPage_Notas.Name = "xtraTabPage_Notas";
            xtraTabPage_Notas.Size = new System.Drawing.Size(1002, 501);
            xtraTabPage_Notas.Text = "Notas Fiscais";
            // 
            // frmVale_Detalhe
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1004, 526);
            Controls.Add(xtraTabControl_Vale);
            Name = "frmVale_Detalhe";
            Text = "Detalhes do Vale";
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Vale).EndInit();
            xtraTabControl_Vale.ResumeLayout(false);
            ResumeLayout(false);
        }
    }

    // FÁBRICA DO CALTARIXCustomRPT DO VALE: MONTA A SELEÇÃO DO RELATÓRIO PELO VALE ATUAL OU PELOS VALES
    // MARCADOS, NOS MODOS MULTIKEY, PROCEDURE E SINGLEKEY. UM MODELO TERMINADO EM
    // Sufixo_Valores_Zerados IMPRIME O RELATÓRIO REAL COM A FÓRMULA cntFormula_Zerado LIGADA.
    public static class clsVale_Impressao
    {
        public const string Sufixo_Valores_Zerados = ".VALORES_ZERADOS";
        private const string cntFormula_Zerado = "f_print_zerado";

        /// <summary>
        /// Without Pegar_Marcados, the MultiKey and Procedure modes print only the current vale
        /// from Pegar_Vale.
        /// </summary>
        public static CALTARIXCustomRPT Criar(Func<string> Pegar_Vale, Func<List<string>> Pegar_Marcados = null)
        {
            var myCustomRPT = new CALTARIXCustomRPT();

            myCustomRPT.CALTARIX_Imprimir_Modo_MultiKey += (s, e) =>
            {
                var sKeys = _Marcados(Pegar_Vale, Pegar_Marcados);
                // With no keys, the handler returns without setting Cancelar to false; _Marcados
                // has already shown the warning.
                if (sKeys.Count == 0) return;
                // For keys A and B, this gives {Buyer_Account.buac_pkey} in ['A','B'].
                e.SelectionFormula = "{Buyer_Account.buac_pkey} in [" + string.Join(",", sKeys.Select(v => "'" + v + "'")) + "]";
                e.Cancelar = false;
            };
            myCustomRPT.CALTARIX_Imprimir_Modo_Procedure += (s, e) =>
            {
                var sKeys = _Marcados(Pegar_Vale, Pegar_Marcados);
                if (sKeys.Count == 0) return;
                // For keys A and B, the procedure receives @buac_pkeys = "A,B", and the selection
                // formula is cleared so the procedure alone filters.
                e.caltarixCrystalReports.CALTARIX_Adicionar_Parametro("@buac_pkeys", string.Join(",", sKeys));
                e.SelectionFormula = string.Empty;
                e.Cancelar = false;
            };
            myCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, e) =>
            {
                var sValue = Convert.ToString(Pegar_Vale()).Trim();
                // An empty key, such as the one the detail form gives before loading, prints
                // nothing.
                if (sValue == string.Empty) return;
                // The suffix test ignores case.
                if (e.RPT.EndsWith(Sufixo_Valores_Zerados, StringComparison.OrdinalIgnoreCase))
                {
                    // Strips the 16-character suffix; for example, "Vale.rpt.VALORES_ZERADOS"
                    // becomes "Vale.rpt".
                    var sRpt_Real = e.RPT.Substring(0, e.RPT.Length - Sufixo_Valores_Zerados.Length);
                    // If the real report lacks the formula, the user is warned and nothing is
                    // printed with this model.
                    if (!Possui_Formula(sRpt_Real, cntFormula_Zerado))
                    {
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso("O relatório " + sRpt_Real + " desta empresa não tem a versão com valores zerados (fórmula " + cntFormula_Zerado + "). Use o modelo comum ou peça ao suporte a versão atual do relatório.");
                        return;
                    }
                    e.RPT = sRpt_Real;
                    // The zero-values variant prints the real report with cntFormula_Zerado set to
                    // "1".
                    e.caltarixCrystalReports.CALTARIX_Adicionar_Formula(cntFormula_Zerado, "1");
                }
                // Filters the report to the single current vale key.
                e.SelectionFormula = "{Buyer_Account.buac_pkey} = '" + sValue + "'";
                e.Cancelar = false;
            };
            return myCustomRPT;
        }

        // SEM Pegar_Marcados, USA SÓ O VALE ATUAL. AVISA QUANDO NÃO SOBRA NENHUMA CHAVE.
        private static List<string> _Marcados(Func<string> Pegar_Vale, Func<List<string>> Pegar_Marcados)
        {
            var sMarcados = Pegar_Marcados == null
                ? new List<string> { Convert.ToString(Pegar_Vale()) }
                : Pegar_Marcados();
            // Trims, drops empty strings and removes duplicates; for example, [" A ", "", "A",
            // "B"] becomes ["A", "B"].
            var sKeys = sMarcados.Select(v => Convert.ToString(v).Trim()).Where(v => v != string.Empty).Distinct().ToList();
            if (sKeys.Count == 0)
            {
                // Calls Descansar before showing the warning that no key remains.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00026);
            }
            return sKeys;
        }

        private static bool Possui_Formula(string sRPT, string sFormula)
        {
            ConexaoSqlClient myConn = null;
            CrystalDecisions.CrystalReports.Engine.ReportDocument myRPT = null;
            try
            {
                myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Reads the report folder from the REPORT_DIRECTORY parameter; a null value
                // becomes an empty string, so the path is sRPT alone.
                var sDir = BriveVan.Objetos.clsParametro.Pegar(myConn, "REPORT_DIRECTORY").Valor;
                myConn.Fechar();
                sDir = sDir ?? string.Empty;
                var sArq = System.IO.Path.Combine(sDir, sRPT);
                if (!System.IO.File.Exists(sArq)) return true; // DEIXA O CALTARIXCustomRPT ACHAR E AVISAR PELO CAMINHO NORMAL
                myRPT = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Loads through a temporary copy to list the report's formula fields.
                myRPT.Load(sArq, CrystalDecisions.Shared.OpenReportMethod.OpenReportByTempCopy);
                // The formula name comparison ignores case.
                foreach (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition f in myRPT.DataDefinition.FormulaFields)
                    if (string.Equals(f.Name, sFormula, StringComparison.OrdinalIgnoreCase)) return true;
                return false;
            }
            catch
            {
                return true; // EM DÚVIDA, SEGUE COM A IMPRESSÃO
            }
            finally
            {
                // Closes the connection only if it is still open, since the try block may already
                // have closed it, and closes and disposes the report if it was created.
                if (myConn != null && myConn.Estado_Conexao == System.Data.ConnectionState.Open) myConn.Fechar();
                if (myRPT != null) { myRPT.Close(); myRPT.Dispose(); }
            }
        }

        /// <summary>
        /// Passed to Carregar_PopupMenu as the class key, with "Imprimir", to choose the print
        /// models.
        /// </summary>
        public static readonly string Classe_Local = typeof(uscManutencao_Vales_Sintetico).FullName;
    }
}

/*
 * Loads one item of an existing own invoice into a detail user control and lets the user edit and
 * save it, or view its import (DI) and export blocks in modal windows. Carregar must run after
 * construction: it reads the item by key, stores the note and key in fields, and sets which
 * buttons and fields are enabled. Salvar, the import window and the export window all use that
 * stored note and key. Salvar runs checks and confirmations, writes through Gravacao, sets Alterou
 * and closes the form with OK.
 */
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;

using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Gravacao = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class frmNota_Fiscal_Propria_Item : XtraForm
    {
        //Nota em edição (referência viva para as abas de DI e Exportação)
        private Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;

        //Propriedades
        public bool Alterou { get; private set; }

        //Detalhe do Item (painel Detalhe)
        private readonly uscNota_Fiscal_Propria_Item_Detalhe myUscDetalhe =
            new uscNota_Fiscal_Propria_Item_Detalhe();

        //Item carregado (Pkey), vazio antes do carregamento
        private string myItem_Pkey = string.Empty;

        public frmNota_Fiscal_Propria_Item()
        {
            // The designer call must come first, because Inicializar_Componentes adds the detail
            // control to panelControl_Detalhe, which is created there.
            InitializeComponent();
            Inicializar_Componentes();

            // Fechar returns Cancel and Salvar returns OK only after a successful write, so the
            // caller can use DialogResult together with Alterou.
            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Importacao.Click += (s, e) => Abrir_Importacao();
            simpleButton_Exportacao.Click += (s, e) => Abrir_Exportacao();
            simpleButton_Fechar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        //Inicializar componentes da tela
        private void Inicializar_Componentes()
        {
            //Padronizar a janela
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);

            //Monta o painel Detalhe
            myUscDetalhe.Dock = DockStyle.Fill;
            // The detail control is a readonly field created with the form, so the same instance
            // is loaded, locked and read by Carregar and Salvar.
            panelControl_Detalhe.Controls.Add(myUscDetalhe);
        }

        //Carregar item e preparar os botões
        public bool Carregar(Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal, string sItem_Pkey)
        {
            // This connection serves only the item load; the finally block closes it whether the
            // load succeeds, finds nothing or throws.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(
                    Util.Sessao.Sessao_Atual, objConexao);

                objItem.Pkey = sItem_Pkey;

                // On a missing item the method returns false before the fields are assigned, so
                // myNota_Fiscal and myItem_Pkey keep their earlier values and the buttons keep
                // their designer state.
                if (!objItem.Carregar())
                {
                    // The work indicator is ended before the warning, as in the catch path below.
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Item da nota fiscal não encontrado.");
                    return false;
                }

                myUscDetalhe.Carregar(objItem);
            }
            catch (Exception e)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(e);
                return false;
            }
            finally
            {
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // The note and key are stored only after a successful load; the DI and export windows
            // and Salvar read them later.
            myNota_Fiscal = objNota_Fiscal;
            myItem_Pkey = sItem_Pkey;

            // A null note counts as not editable, so the detail control is locked and Salvar stays
            // disabled, while the DI and export buttons are still enabled.
            bool bPermitir_Editar = myNota_Fiscal != null && myNota_Fiscal.Permite_Editar;

            myUscDetalhe.Bloquear(!bPermitir_Editar);
            simpleButton_Salvar.Enabled = bPermitir_Editar;
            simpleButton_Importacao.Enabled = true;
            simpleButton_Exportacao.Enabled = true;
            return true;
        }

        #region Telas dos blocos de DI e Exportação
        private void Abrir_Importacao()
        {
            // The using block disposes the list control once the modal window has closed.
            using (uscNota_Fiscal_Propria_Item_DI_Lista objLista =
                new uscNota_Fiscal_Propria_Item_DI_Lista())
            {
                // If the load throws, Carregar_Bloco has already ended the indicator and reported
                // the error, so no window opens.
                if (!Carregar_Bloco(() => objLista.Carregar(myNota_Fiscal, myItem_Pkey)))
                {
                    return;
                }

                // Changes in this window are written as they are made, so nothing is read back
                // afterwards and Alterou is not set here.
                new CALTARIXFormularios().CALTARIX_Exibir_Janela_UserControl(
                    "Declarações de Importação do Item",
                    "Declarações de importação (DI, DSI ou DA) do item, grupo DI da NF-e. " +
                        "Adicionar, Alterar e Remover gravam na hora.",
                    objLista,
                    new System.Drawing.Size(820, 480),
                    new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));
            }
        }

        private void Abrir_Exportacao()
        {
            using (uscNota_Fiscal_Propria_Item_Exportacao_Lista objLista =
                new uscNota_Fiscal_Propria_Item_Exportacao_Lista())
            {
                if (!Carregar_Bloco(() => objLista.Carregar(myNota_Fiscal, myItem_Pkey)))
                {
                    return;
                }

                new CALTARIXFormularios().CALTARIX_Exibir_Janela_UserControl(
                    "Exportação do Item",
                    "Informações de exportação do item (drawback e exportação indireta), " +
                        "grupo detExport da NF-e. Adicionar, Alterar e Remover gravam na hora.",
                    objLista,
                    new System.Drawing.Size(820, 440),
                    new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));
            }
        }

        //Carrega o bloco com indicador de trabalho e tratamento de erro
        private static bool Carregar_Bloco(Action actCarregar)
        {
            // The indicator is started before the action runs and ended on both the success and
            // the error path; the method is static, so the lambda passed in supplies the list
            // control, note and key.
            Util.Trabalho.Iniciar(true);

            try
            {
                actCarregar();
            }
            catch (Exception e)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(e);
                return false;
            }

            Util.Trabalho.Descansar();
            return true;
        }
        #endregion

        #region Operações
        private void Salvar()
        {
            // Repeats the edit check from Carregar, so Salvar does nothing without an editable
            // note even if it is reached.
            if (myNota_Fiscal == null || !myNota_Fiscal.Permite_Editar)
            {
                return;
            }

            //Confere a diretiva de alteração
            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Salvar()"))
            {
                return;
            }

            //Monta os dados do item a partir dos controles
            Gravacao.Dados objDados = new Gravacao.Dados
            {
                Pkey = myItem_Pkey
            };

            // Pkey is set before the detail control copies its field values into objDados, so the
            // data names the loaded item.
            myUscDetalhe.Atualizar_Dados(objDados);

            //Conferências antes da gravação
            Util.Trabalho.Iniciar(true);

            Gravacao.Conferencia objAviso;
            // Conferir returns a status for Tratar_Retorno and, through objAviso, the Valor_Zerado
            // and Importacao flags that decide which questions follow.
            var objRetorno = Gravacao.Conferir(myNota_Fiscal, objDados, out objAviso);

            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(objRetorno))
            {
                return;
            }

            // The zero-value question appears only when Conferir flagged it; answering No aborts
            // before the general confirmation.
            if (objAviso.Valor_Zerado
                && Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    "O preço unitário ou a quantidade do item está zerado. Esta posição só deve " +
                        "ser usada em casos de complemento." + Environment.NewLine + Environment.NewLine +
                        "Confirma essa posição?")
                    == DialogResult.No)
            {
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                "Confirma alteração do item?" + Environment.NewLine + Environment.NewLine +
                    "ATENÇÃO! Esta tela não recalcula os impostos do item. Esteja atento às " +
                    "modificações para que a nota fiscal não se torne inválida." +
                    Environment.NewLine + Environment.NewLine +
                    "Depois de gravar, os totais da nota são somados de novo a partir dos itens " +
                    "e a nota é recarregada. O que foi digitado e não salvo nas outras abas " +
                    "da nota se perde.") == DialogResult.No)
            {
                return;
            }

            // Because of the short-circuit, the ICMS question is shown only for import notes;
            // otherwise the flag is false without asking.
            bool bAplicar_Total_ICMS = objAviso.Importacao
                && Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    "A nota foi identificada como de importação (CFOP iniciando com 3)." +
                        Environment.NewLine + Environment.NewLine +
                        "Deseja que o total da nota fiscal seja o mesmo valor da base do " +
                        "ICMS?") == DialogResult.Yes;

            Util.Trabalho.Iniciar(true);

            Gravacao.Resultado objResultado;
            // The flag travels into Gravacao.Salvar, and objResultado carries the totals used by
            // the final message.
            var objGravacao = Gravacao.Salvar(
                myNota_Fiscal, objDados, bAplicar_Total_ICMS, out objResultado);

            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(objGravacao))
            {
                return;
            }

            // Alterou becomes true only after Tratar_Retorno accepts the write result.
            Alterou = true;

            Util.Mensagem.Exibir_Informacao(Montar_Mensagem_Gravacao(objResultado));

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Extra text is added only when the note total changed. Example: Total_Antes 100,
        /// Total_Depois 120, Total_Duplicatas 100 with Duplicatas_Divergentes set gives "passou de
        /// 100.00 para 120.00" and a difference of 20.00, shown in the current culture's N2 format.
        /// </summary>
        private static string Montar_Mensagem_Gravacao(Gravacao.Resultado objResultado)
        {
            string sInformacao = "Item alterado com sucesso!";

            if (!objResultado.Total_Mudou)
            {
                return sInformacao;
            }

            sInformacao += Environment.NewLine + Environment.NewLine + string.Format(
                "O total da nota passou de {0:N2} para {1:N2}.",
                objResultado.Total_Antes, objResultado.Total_Depois);

            if (objResultado.Duplicatas_Divergentes)
            {
                sInformacao += Environment.NewLine + Environment.NewLine + string.Format(
                    "As duplicatas não foram alteradas e somam {0:N2}, uma diferença de {1:N2}. ",
                    objResultado.Total_Duplicatas,
                    objResultado.Total_Depois - objResultado.Total_Duplicatas) +
                    "Ajuste as duplicatas para que somem o total da nota antes de emiti-la.";
            }

            return sInformacao;
        }
        #endregion
    }
}

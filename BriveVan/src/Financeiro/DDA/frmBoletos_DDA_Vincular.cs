/*
 * Shows one classified DDA boleto in a highlighted label and lists the títulos it can be linked
 * to, as returned by DDA_Boletos.Titulos_Para_Vincular. The list reloads when the form is shown
 * and each time the all-suppliers checkbox changes. The user picks a row by double-click or
 * through Vincular, which reads the row's key and document and hands them to Confirmar_E_Vincular.
 * That method runs the check, asks for confirmation with any warnings, and then writes the link.
 * The boleto and source string given to the constructor are kept in fields and reused by every
 * load, row style and link.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Integracao.Bancos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Financeiro.DDA
{
    /// <summary>
    /// O usuário escolhe o título ao qual o boleto pertence. Ao vincular, o
    /// código de barras do boleto é gravado no título escolhido.
    /// </summary>
    public partial class frmBoletos_DDA_Vincular : XtraForm
    {
        /// <summary>
        /// Boleto being linked. Its ID drives the load and link calls, and its barcode is compared
        /// against each row to decide the gray styling.
        /// </summary>
        private DDA_Boletos.Boleto_Classificado myBoleto;
        /// <summary>
        /// Passed unchanged to DDA_Boletos.Vincular when the link is written.
        /// </summary>
        private string myFonte;

        public frmBoletos_DDA_Vincular(DDA_Boletos.Boleto_Classificado objBoleto, string sFonte)
        {
            InitializeComponent();
            myBoleto = objBoleto;
            myFonte = sFonte;
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Vincular, true);

            labelControl_Boleto.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            // The final beneficiary is added only when it has a name and a different document. If
            // both documents are equal, nothing is appended even when the name is filled.
            string sEnderecoFinal = objBoleto.Beneficiario_Final_Nome.Length > 0 &&
                objBoleto.Beneficiario_Final_Documento != objBoleto.Beneficiario_Documento
                    ? ", beneficiário final " + objBoleto.Beneficiario_Final_Nome + " (" + objBoleto.Beneficiario_Final_Documento + ")"
                    : string.Empty;
            // For example, "Boleto de X (123): R$ 50,00, vencimento 10/03/2025, seu número 77.
            // Escolha...". The currency symbol follows the current culture, while the date format
            // is fixed.
            labelControl_Boleto.Text = string.Format("Boleto de {0} ({1}){2}: {3:C2}, vencimento {4:dd/MM/yyyy}",
                    objBoleto.Beneficiario_Nome, objBoleto.Beneficiario_Documento, sEnderecoFinal,
                    objBoleto.Valor, objBoleto.Vencimento) +
                (objBoleto.Seu_Numero.Length > 0 ? ", seu número " + objBoleto.Seu_Numero : string.Empty) +
                ". Escolha o título e confirme. Os mais parecidos com o boleto vêm primeiro.";

            gridView_Titulos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            });

            // título enviado ao banco, com outro boleto ou com outro código de barras: fica em cinza
            gridView_Titulos.RowCellStyle += delegate (object s, RowCellStyleEventArgs e)
            {
                // A row turns gray when it is flagged as sent to the bank, flagged as having
                // another boleto, or holds a non-empty barcode different from this boleto's. A row
                // whose barcode equals this boleto's, or has none, keeps the normal color.
                bool bOutroBoleto = Marcado(e.RowHandle, "GridCol_No_Banco") || Marcado(e.RowHandle, "GridCol_Outro_Boleto") ||
                    (Texto(e.RowHandle, "GridCol_Codigo_Barras").Length > 0 && Texto(e.RowHandle, "GridCol_Codigo_Barras") != myBoleto.Codigo_Barras);
                if (bOutroBoleto)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Gray;
                }
            };

            gridView_Titulos.DoubleClick += delegate
            {
                // Negative handles, such as the auto-filter row or no focused row, are ignored so
                // a stray double-click never triggers a link.
                if (gridView_Titulos.FocusedRowHandle >= 0)
                {
                    Vincular();
                }
            };
            checkEdit_Todos_Fornecedores.CheckedChanged += delegate { Carregar(); };
            // The first load waits for Shown, and later loads come from the checkbox, so every
            // load reads the checkbox's current state.
            Shown += delegate { Carregar(); };
        }

        /// <summary>
        /// Carrega os títulos que podem receber o boleto.
        /// </summary>
        private void Carregar()
        {
            Exception objErro = null;
            DataTable objTitulos = null;
            try
            {
                this.CALTARIX_Trabalho_Iniciar();
                // Errors can arrive as a returned Exception or a thrown one. Both end up in
                // objErro and are handled the same way below.
                objErro = DDA_Boletos.Titulos_Para_Vincular(myBoleto.Boleto_ID, checkEdit_Todos_Fornecedores.Checked, out objTitulos, null);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                // Runs in finally so the busy state ends even when the call throws.
                this.CALTARIX_Trabalho_Descansar();
            }
            if (objErro != null)
            {
                Erros.Processar_Erro_Flyout(objErro, this);
                return;
            }

            // Reached only on success. On error the grid keeps whatever it showed before.
            gridControl_Titulos.DataSource = objTitulos;
            // The warning appears only for the restricted search. With all suppliers checked, an
            // empty grid shows with no message.
            if (objTitulos.Rows.Count == 0 && !checkEdit_Todos_Fornecedores.Checked)
            {
                Mensagem.Exibir_Aviso("Nenhum título em aberto do emitente do boleto nas filiais deste CNPJ. Marque \"Mostrar títulos de todos os fornecedores\" para procurar em outro fornecedor.", this);
            }
        }

        /// <summary>
        /// Vincula o boleto ao título posicionado e fecha a tela se confirmado.
        /// </summary>
        private void Vincular()
        {
            if (gridView_Titulos.FocusedRowHandle < 0)
            {
                Mensagem.Exibir_Aviso("Posicione no título a vincular.", this);
                return;
            }
            // Key and document are read as trimmed text, and an empty cell becomes an empty
            // string.
            if (Confirmar_E_Vincular(this, myBoleto, Texto(gridView_Titulos.FocusedRowHandle, "GridCol_Titulo_Pkey"),
                    Texto(gridView_Titulos.FocusedRowHandle, "GridCol_Documento"), myFonte))
            {
                // The form closes with OK only after a successful link. A cancel or error leaves
                // it open so another row can be tried.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Confere o vínculo, mostra os avisos e pede confirmação; vincula se confirmado.
        /// Retorna false se o usuário cancelou ou se houve erro.
        /// </summary>
        internal static bool Confirmar_E_Vincular(System.Windows.Forms.Control objDono, DDA_Boletos.Boleto_Classificado objBoleto,
            string sTitulo_Pkey, string sDocumento, string sFonte)
        {
            // Static and bound only to the owner control passed in, so it can be called without an
            // instance of this form. This is why it uses Trabalho instead of the form extension
            // methods.
            Exception objErro = null;
            List<string> objConferencia = null;
            try
            {
                Trabalho.Iniciar(true);
                objErro = DDA_Boletos.Conferir_Vinculo(objBoleto.Boleto_ID, sTitulo_Pkey, out objConferencia, null);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Trabalho.Descansar();
            }
            if (objErro != null)
            {
                Erros.Processar_Erro_Flyout(objErro, objDono);
                return false;
            }

            string sPergunta = string.Format("Vincular o boleto de {0}, {1:C2}, ao título {2}? O código de barras será gravado no título.",
                objBoleto.Beneficiario_Nome, objBoleto.Valor, sDocumento);
            // With warnings "A" and "B", the text becomes "Confira antes:", a blank line, "- A",
            // "- B", a blank line, then the question.
            if (objConferencia.Count > 0)
            {
                sPergunta = "Confira antes:" + Environment.NewLine + Environment.NewLine +
                    "- " + string.Join(Environment.NewLine + "- ", objConferencia) + Environment.NewLine + Environment.NewLine + sPergunta;
            }
            // Any answer other than Yes returns false before anything is written.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta, objDono) != DialogResult.Yes)
            {
                return false;
            }

            try
            {
                Trabalho.Iniciar(true);
                // Runs only after confirmation and calls the same boleto ID and key that were
                // checked above.
                objErro = DDA_Boletos.Vincular(objBoleto.Boleto_ID, sTitulo_Pkey, sFonte, null);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Trabalho.Descansar();
            }
            if (objErro != null)
            {
                Erros.Processar_Erro_Flyout(objErro, objDono);
                return false;
            }
            // True only when both the check and the link succeeded.
            return true;
        }

        private string Texto(int iHandle, string sCampo)
        {
            object objValor = gridView_Titulos.GetRowCellValue(iHandle, sCampo);
            // Null and DBNull both become an empty string, so callers can test Length without a
            // null check.
            return objValor != null && objValor != DBNull.Value ? objValor.ToString().Trim() : string.Empty;
        }

        private bool Marcado(int iHandle, string sCampo)
        {
            object objValor = gridView_Titulos.GetRowCellValue(iHandle, sCampo);
            // Null and DBNull count as unchecked. Any other value goes through Convert.ToBoolean,
            // so text must read "True" or "False" to convert.
            return objValor != null && objValor != DBNull.Value && Convert.ToBoolean(objValor);
        }
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    public partial class uscEntrada_Documentos_Impostos : XtraUserControl
    {
        //
        //   Estados internos
        //
        //   myCarregando: true enquanto o componente exibe valores, para que o
        // CheckedChanged de uma caixa ou o Validated de um campo não sejam
        // tratados como escolha do usuário.
        //
        //   myTotal_Informado: total da nota que o usuário definiu à mão
        // (entrada.Total_Nota_Informado).
        //
        //   myTotal_Calculado: total calculado no último cálculo exibido.
        // Se o campo traz esse valor, a nota conta como calculada.
        //
        //   myTotal_Exibido: valor que a tela exibiu por último, para não
        // avisar mudança quando nada muda de fato.
        //
        //   myRateio_Do_XML: frete, seguro, despesas e desconto vêm do XML,
        // só para leitura, e o rateio deixa de ser automático.
        //
        //   myBloqueado: o componente inicia bloqueado; enquanto bloqueado,
        // nenhuma mudança é avisada.
        //
        private bool myCarregando;
        private decimal? myTotal_Informado;
        private decimal myTotal_Calculado;
        private decimal myTotal_Exibido;
        private bool myRateio_Do_XML;
        private bool myBloqueado = true;


        public uscEntrada_Documentos_Impostos()
        {
            InitializeComponent();

            foreach (TextEdit campo in Campos_Valor())
                campo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Validated, not a per-keystroke event, so the event is raised once per edited field.
            foreach (TextEdit campo in Campos_Digitaveis())
                campo.Validated += (s, e) => Avisar_Valores_Alterados();

            foreach (CheckEdit caixa in Caixas())
                caixa.CheckedChanged += (s, e) => Avisar_Valores_Alterados();

            // The total is not in Campos_Digitaveis because it must pass through Informar_Total's
            // checks, not just signal a change.
            textEdit_Total_Nota.Validated += (s, e) =>
                Informar_Total(textEdit_Total_Nota.CALTARIX_ToDecimal());
        }

        //
        //   Evento publicado quando frete, seguro, despesas, desconto, as
        // caixas das bases ou o total informado mudam.
        //
        public event EventHandler Valores_Alterados;

        //
        //   Chamado quando o usuário confirma o total no campo. Se o número
        // bate com o total calculado, a nota continua calculada; só um
        // número divergente, maior que zero, vira total informado pelo
        // usuário.
        //
        public void Informar_Total(decimal dValor)
        {
            if (myBloqueado || myCarregando)
                return;

            // Rounded before comparing because Exibir_Totais stores myTotal_Exibido rounded to 2
            // places. Typing 1500.004 over a shown 1500.00 therefore counts as no change.
            dValor = Math.Round(dValor, 2);
            // Validated fires whenever focus leaves the field, even if nothing was typed. This
            // check keeps that from raising Valores_Alterados.
            if (dValor == myTotal_Exibido)
                return;

            // With a calculated total of 1500.00, typing 1500.00 or 0 clears the override (null)
            // and typing 1480.50 stores 1480.50. Negative values also clear it.
            myTotal_Informado = dValor > 0M && dValor != myTotal_Calculado ? (decimal?)dValor : null;

            Valores_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private TextEdit[] Campos_Digitaveis()
        {
            return new TextEdit[] { textEdit_Frete, textEdit_Seguro, textEdit_Despesas, textEdit_Desconto };
        }

        private CheckEdit[] Caixas()
        {
            return new CheckEdit[] { checkEdit_Despesas_Base_ICMS, checkEdit_Frete_Base_ICMS, checkEdit_Seguro_Base_ICMS, checkEdit_IPI_Base_ICMS, checkEdit_Frete_Base_IPI, checkEdit_Frete_Destacado };
        }

        private void Avisar_Valores_Alterados()
        {
            if (myBloqueado || myCarregando)
                return;

            Valores_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private TextEdit[] Campos_Valor()
        {
            return new TextEdit[] { textEdit_Base_ICMS, textEdit_Valor_ICMS , textEdit_Base_ICMS_ST, textEdit_Valor_ICMS_ST,
                    textEdit_Base_IPI, textEdit_Valor_IPI, textEdit_Base_ISS, textEdit_Valor_ISS, textEdit_Total_Produtos,
                    textEdit_Frete, textEdit_Seguro, textEdit_Despesas, textEdit_Desconto, textEdit_Total_Nota };
        }

        //
        //   Exibe os valores guardados na nota fiscal de terceiros, sem
        // calcular nada.
        //
        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Terceiros objNota_Fiscal)
        {
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Base_ICMS, objNota_Fiscal.ICMS_BC);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Valor_ICMS, objNota_Fiscal.ICMS_Valor);

            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Base_ICMS_ST, objNota_Fiscal.ICMS_BC_ST);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Valor_ICMS_ST, objNota_Fiscal.ICMS_Valor_ST);

            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Base_IPI, objNota_Fiscal.IPI_BC);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Valor_IPI, objNota_Fiscal.IPI_Valor);

            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Base_ISS, objNota_Fiscal.ISS_BC);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Valor_ISS, objNota_Fiscal.ISS_Valor);

            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Produtos, objNota_Fiscal.Total_Produtos_Servicos);

            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Frete, objNota_Fiscal.Frete);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Seguro, objNota_Fiscal.Seguro);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Despesas, objNota_Fiscal.Despesas_Acessorias);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Desconto, objNota_Fiscal.Desconto);

            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Nota, objNota_Fiscal.Total_Nota);

            checkEdit_Despesas_Base_ICMS.Checked = objNota_Fiscal.Despesas_Acessorias_na_Base_ICMS;
            checkEdit_Frete_Base_ICMS.Checked = objNota_Fiscal.Frete_na_Base_ICMS;
            checkEdit_Seguro_Base_ICMS.Checked = objNota_Fiscal.Seguro_na_Base_ICMS;
            checkEdit_IPI_Base_ICMS.Checked = objNota_Fiscal.IPI_na_Base_ICMS;

            checkEdit_Frete_Base_IPI.Checked = objNota_Fiscal.Frete_na_Base_IPI;
            checkEdit_Frete_Destacado.Checked = objNota_Fiscal.Frete_Embutido;
        }

        //
        //   Preenche a tela em branco, sem calcular: todos os valores a
        // zero, só a caixa do frete destacado marcada, e libera a edição.
        //
        public void Novo()
        {
            // Set inside try/finally so an exception while filling the fields cannot leave the
            // flag stuck true, which would silence every later notification.
            myCarregando = true;
            try
            {
                foreach (TextEdit campo in Campos_Valor())
                    campo.EditValue = 0M;

                foreach (CheckEdit caixa in Caixas())
                    caixa.Checked = false;

                // Must come after the loop above, which clears every box including this one.
                checkEdit_Frete_Destacado.Checked = true;

                myTotal_Informado = null;
                myTotal_Calculado = 0M;
                myTotal_Exibido = 0M;
                myRateio_Do_XML = false;

                layoutControlItem_Total_Nota.Text = Rotulo_Total_Nota(false);
            }
            finally
            {
                myCarregando = false;
            }

            // Runs after myCarregando is cleared; it only changes ReadOnly and TabStop, so it
            // raises no event itself.
            Bloquear(false);
        }

        public void Bloquear(bool bBloquear)
        {
            myBloqueado = bBloquear;

            // Tax bases, tax values and product total are in neither list, so they stay read-only
            // whatever the block state.
            foreach (TextEdit campo in Campos_Digitaveis())
            {
                campo.Properties.ReadOnly = bBloquear;
                campo.TabStop = !bBloquear;
            }

            foreach (CheckEdit caixa in Caixas())
            {
                caixa.Properties.ReadOnly = bBloquear;
                caixa.TabStop = !bBloquear;
            }

            // The total field follows the block too, but its changes go through Informar_Total.
            textEdit_Total_Nota.Properties.ReadOnly = bBloquear;
            textEdit_Total_Nota.TabStop = !bBloquear;
        }

        //
        //   Exibe frete, seguro, despesas e desconto vindos do XML e deixa
        // esses campos só para leitura.
        //
        public void Aplicar_XML(Entrada_Documento_XML objXML)
        {
            myCarregando = true;
            try
            {
                textEdit_Frete.EditValue = objXML.Frete;
                textEdit_Seguro.EditValue = objXML.Seguro;
                textEdit_Despesas.EditValue = objXML.Despesas;
                textEdit_Desconto.EditValue = objXML.Desconto;
            }
            finally
            {
                myCarregando = false;
            }
            
            // Read by Descarregar, which sends Ratear_Automatico as its negation.
            myRateio_Do_XML = true;
            foreach (TextEdit campo in Campos_Digitaveis())
            {
                // Applied after the values are shown, so the XML values cannot be typed over from
                // here.
                campo.Properties.ReadOnly = true;
                campo.TabStop = false;
            }

        }

        //
        //   Copia o que interessa da tela para a entrada, que serão usados pelo motor.
        //
        public void Descarregar(Entrada_Documento objEntrada)
        {
            objEntrada.Ratear_Automatico = !myRateio_Do_XML;

            objEntrada.Frete = textEdit_Frete.CALTARIX_ToDecimal();
            objEntrada.Seguro = textEdit_Seguro.CALTARIX_ToDecimal();
            objEntrada.Despesas = textEdit_Despesas.CALTARIX_ToDecimal();
            objEntrada.Desconto = textEdit_Desconto.CALTARIX_ToDecimal();

            objEntrada.Despesas_na_Base_ICMS = checkEdit_Despesas_Base_ICMS.Checked;
            objEntrada.Frete_na_Base_ICMS = checkEdit_Frete_Base_ICMS.Checked;
            objEntrada.Seguro_na_Base_ICMS = checkEdit_Seguro_Base_ICMS.Checked;
            objEntrada.IPI_na_Base_ICMS = checkEdit_IPI_Base_ICMS.Checked;

            objEntrada.Frete_na_Base_IPI = checkEdit_Frete_Base_IPI.Checked;
            objEntrada.Frete_Destacado_na_Nota = checkEdit_Frete_Destacado.Checked;

            // Null tells the entry there is no user total, so the calculated one applies.
            objEntrada.Total_Nota_Informado = myTotal_Informado;
        }

        //
        //   Mostra o retorno do motor, sem avisar mudança; o rótulo diz se
        // o total exibido foi calculado ou informado.
        //
        public void Exibir_Totais(Entrada_Documento objEntrada)
        {
            myCarregando = true;
            try
            {
                UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Base_ICMS, objEntrada.ICMS_Base);
                UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Valor_ICMS, objEntrada.ICMS_Valor);

                UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Base_ICMS_ST, objEntrada.ICMS_ST_Base);
                UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Valor_ICMS_ST, objEntrada.ICMS_ST_Valor);

                UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Base_IPI, objEntrada.IPI_Base);
                UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Valor_IPI, objEntrada.IPI_Valor);

                UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Produtos, objEntrada.Total_Produtos);
                UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Nota, objEntrada.Total_Nota);

                // Both rounded to 2 places to match how Informar_Total rounds the typed value.
                // They differ only when the shown total is the user's.
                myTotal_Calculado = Math.Round(objEntrada.Total_Nota_Calculado, 2);
                myTotal_Exibido = Math.Round(objEntrada.Total_Nota, 2);

                // The label follows the entry's own flag, not myTotal_Informado, so it shows what
                // the engine actually used.
                layoutControlItem_Total_Nota.Text = Rotulo_Total_Nota(objEntrada.Total_Nota_Foi_Informado);
            }
            finally
            {
                myCarregando = false;
            }
        }

        /// <summary>
        /// Static so other screens can build the same label without an instance.
        /// </summary>
        public static string Rotulo_Total_Nota(bool bInformado)
        {
            if (!bInformado)
                return "Total da Nota (calculado):";

            return "Total da Nota (informado):";
        }
    }
}

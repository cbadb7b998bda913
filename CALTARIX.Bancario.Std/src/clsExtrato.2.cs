/*
 * Loads a bank statement file into one list of clsExtrato_Lancamento, whatever the file's format.
 * Carregar_Arquivo acts only when the file extension and the chosen type agree. Otherwise it loads
 * nothing and reports nothing. The OFX branch keeps its parsed clsOFX and copies its transactions.
 * The BBT branch keeps its parsed clsBBT, sets bank "001", and converts the date and value texts.
 * New entries are appended to the existing list, so repeated calls add up, while the bank and
 * account fields reflect the last load.
 */
using CALTARIX.Bancario.BB.Std;
using CALTARIX.Bancario.OFX.Std;
using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;
using System.IO;

namespace CALTARIX.Bancario.Std
{
    public class clsExtrato
    {
        #region Atributos Privados
        private string myBanco = string.Empty;
        private string myAgencia_Conta = string.Empty;
        private string myAgencia = string.Empty;
        private string myConta = string.Empty;
        /// <summary>
        /// Returned directly by Lancamentos, so callers change this same list. It is never cleared
        /// between loads.
        /// </summary>
        private List<clsExtrato_Lancamento> myLancamentos = new List<clsExtrato_Lancamento>();
        private clsOFX myOrigem_OFX = null;
        private clsBBT myOrigem_BBT = null;
        #endregion

        #region Enmuns

        /// <summary>
        /// Tipos de Arquivo de Extrato processados atualmente no sistema
        /// </summary>
        public enum eTipo_Arquivo { Generico_OFX, BB_BBT, ITAU_TXT };
        #endregion

        #region Propriedades
        /// <summary>
        /// Código do banco do qual este extrato é representante
        /// </summary>
        public string Banco
        {
            get
            {
                return this.myBanco;
            }
        }

        /// <summary>
        /// Agência e Conta do Banco do qual este extrato é representante
        /// </summary>
        public string Agencia_Conta
        {
            get
            {
                return this.myAgencia_Conta;
            }
        }

        /// <summary>
        /// Agência do Banco do qual este extrato é representante
        /// </summary>
        public string Agencia
        {
            get
            {
                return this.myAgencia;
            }
        }

        /// <summary>
        /// Conta corrente do Banco do qual este extrato é representante
        /// </summary>
        public string Conta
        {
            get
            {
                return this.myConta;
            }
        }        

        /// <summary>
        /// Lista de transações de um extrato bancário
        /// </summary>
        public List<clsExtrato_Lancamento> Lancamentos
        {
            get
            {
                return this.myLancamentos;
            }
        }

        /// <summary>
        /// Origem do extrato carregado, caso tenha sido escolhido uma arquivo .OFX
        /// </summary>
        public clsOFX Origem_OFX
        {
            get
            {
                return this.myOrigem_OFX;
            }
        }

        /// <summary>
        /// Origem do extrato carregado, caso tenha sido escolhido uma arquivo .OFX
        /// </summary>
        public clsOFX Origem_BBT
        {
            get
            {
                return this.myOrigem_OFX;
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Fills the bank, account and entry data from the file, dispatching on the extension and
        /// Tipo_Arquivo together.
        /// </summary>
        public void Carregar_Arquivo(string sArquivo, eTipo_Arquivo Tipo_Arquivo)
        {
            // The extension comparison ignores case through ToUpper. Pairs that don't match, and
            // ITAU_TXT, fall past both branches.
            if (Path.GetExtension(sArquivo).ToUpper() == ".OFX" && Tipo_Arquivo == eTipo_Arquivo.Generico_OFX)
            {
                this.myOrigem_OFX = new clsOFX();
                this.myOrigem_OFX.Carregar_Arquivo(sArquivo);

                // For OFX, only Banco and Agencia_Conta are set, and Agencia and Conta keep their
                // previous values.
                this.myBanco = this.myOrigem_OFX.Conta_Corrente.BANKID;
                this.myAgencia_Conta = this.myOrigem_OFX.Conta_Corrente.ACCTID;

                foreach (clsSTMTTRN transacao in this.myOrigem_OFX.Transacoes)
                {
                    clsExtrato_Lancamento lancamento = new clsExtrato_Lancamento();
                    // The amount keeps the sign given by TRNAMT, and the complement is left empty.
                    lancamento.ID = transacao.FITID;
                    lancamento.Data_Lancamento = transacao.DTPOSTED;
                    lancamento.Historico = transacao.MEMO;
                    lancamento.Complemento = string.Empty;
                    lancamento.Valor = transacao.TRNAMT;
                    lancamento.Importado = false;
                    this.myLancamentos.Add(lancamento);
                }

                return;
            }
            else if (Path.GetExtension(sArquivo).ToUpper() == ".BBT" && Tipo_Arquivo == eTipo_Arquivo.BB_BBT)
            {
                this.myOrigem_BBT = new clsBBT();
                this.myOrigem_BBT.Carregar_Arquivo(sArquivo);

                // A BBT file sets the bank code "001".
                this.myBanco = "001";
                this.myAgencia = this.myOrigem_BBT.Agencia;
                // Leading zeros are removed, so "0001234" becomes "1234". Agencia_Conta joins the
                // agency and account with no separator.
                this.myConta = this.myOrigem_BBT.Conta_Corrente.TrimStart(new char[] { '0' });

                this.myAgencia_Conta = this.myAgencia + this.myConta;

                foreach (clsTransacao transacao in myOrigem_BBT.Transacoes)
                {
                    clsExtrato_Lancamento lancamento = new clsExtrato_Lancamento();
                    lancamento.ID = transacao.Documento;
                    // Pieces of the date text are joined with hyphens in year-month-day order,
                    // using Substring(2, 2) as the middle part. DateTime.Parse then reads the
                    // result and throws if it is not a valid date.
                    lancamento.Data_Lancamento = DateTime.Parse(Texto.Pegar_Direita(transacao.Data, 4) + "-" + transacao.Data.Substring(2, 2) + "-" + Texto.Pegar_Esquerda(transacao.Data, 2));
                    lancamento.Historico = transacao.Historico_Descricao;
                    lancamento.Complemento = transacao.Complemento;

                    // When the bank sends no complement, one is built from the origin agency and
                    // the batch, so the field is never blank.
                    if (string.IsNullOrWhiteSpace(lancamento.Complemento))
                    {
                        lancamento.Complemento = "AG ORIGEM " + transacao.Agencia_Origem + " LOTE " + transacao.Lote;
                    }

                    // The "en" culture makes "." the decimal separator, whatever the machine's
                    // culture.
                    System.Globalization.CultureInfo cultura = new System.Globalization.CultureInfo("en");
                    // The value text has no decimal point, so a "." is inserted before its last
                    // two characters. For example, "000000012345" becomes 123.45.
                    lancamento.Valor = Decimal.Parse(Texto.Pegar_Esquerda(transacao.Valor, transacao.Valor.Length - 2) + "." + Texto.Pegar_Direita(transacao.Valor, 2), cultura);

                    // Only operation "D" makes the amount negative, and all other operations stay
                    // positive.
                    if (transacao.Operacao == "D") lancamento.Valor = lancamento.Valor * -1;

                    // Every loaded entry starts as not imported.
                    lancamento.Importado = false;
                    this.myLancamentos.Add(lancamento);
                }
            }
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CALTARIX.Bancario.Std
{
#region Classe responsável por todo o Extrato Bancário.

    /// <summary>
    /// Loads one statement file into a uniform entry list. Lancamentos is never cleared, so each
    /// successful call appends to entries already loaded, while Banco and Agencia_Conta take the
    /// values of the latest file.
    /// </summary>
    public class clsExtrato
    {
        private string myBanco = string.Empty;
        private string myAgencia_Conta = string.Empty;
        private string myAgencia = string.Empty;
        private string myConta = string.Empty;

        private List<clsExtrato_Lancamento> myLancamentos = new List<clsExtrato_Lancamento>();

        private OFX.clsOFX myOrigem_OFX;
        private BB.clsBBT myOrigem_BBT;

        /// <summary>
        /// Tipos de Arquivo.
        /// </summary>
        public enum eTipo_Arquivo
        {
            Generico_OFX,
            BB_BBT,
            ITAU_TXT
        }

        /// <summary>
        /// Código do Banco da Conta Corrente para a carga do mesmo.
        /// </summary>
        public string Banco { get { return myBanco; } }

        /// <summary>
        /// Agência e Conta da Conta Corrente para a carga do mesmo.
        /// </summary>
        public string Agencia_Conta { get { return myAgencia_Conta; } }

        /// <summary>
        /// Agência da Conta Corrente para a carga do mesmo.
        /// </summary>
        public string Agencia { get { return myAgencia; } }

        /// <summary>
        /// Conta da Conta Corrente para a carga do mesmo.
        /// </summary>
        public string Conta { get { return myConta; } }

        /// <summary>
        /// Lançamentos do arquivo.
        /// </summary>
        public List<clsExtrato_Lancamento> Lancamentos { get { return myLancamentos; } }

        /// <summary>
        /// Lançamentos do arquivo carregado no Origem_OFX.
        /// </summary>
        public CALTARIX.Bancario.OFX.clsOFX Origem_OFX { get { return myOrigem_OFX; } }

        /// <summary>
        /// Lançamentos do arquivo carregado no Origem_BBT.
        /// </summary>
        public BB.clsBBT Origem_BBT { get { return myOrigem_BBT; } }

        /// <summary>
        /// Carregar o arquivo OFX ou BBT.
        /// </summary>
        /// <param name="sArquivo">Caminho físico do arquivo.</param>
        /// <param name="Tipo_Arquivo">Tipo do arquivo.</param>
        public void Carregar_Arquivo(string sArquivo, eTipo_Arquivo Tipo_Arquivo)
        {
            // The extension is compared case-insensitively and must agree with Tipo_Arquivo. Any
            // other pairing loads nothing, changes nothing and raises no error.
            if (Path.GetExtension(sArquivo).ToUpper() == ".OFX" && Tipo_Arquivo == eTipo_Arquivo.Generico_OFX) //OFX.
            {
                //Carrega no Origem_OFX.
                myOrigem_OFX = new OFX.clsOFX();
                myOrigem_OFX.Carregar_Arquivo(sArquivo);

                //Seta o que serão as informações principais do Extrato (Banco e Conta Corrente).
                myBanco = myOrigem_OFX.Conta_Corrente.BANKID;
                myAgencia_Conta = myOrigem_OFX.Conta_Corrente.ACCTID;

                //Percorre todos os lançamentos carregados no ORIGEM_OFX (especificamente nas transações).
                foreach (OFX.clsSTMTTRN myTransacao in myOrigem_OFX.Transacoes)
                {
                    clsExtrato_Lancamento myLancamento = new clsExtrato_Lancamento();
                    myLancamento.ID = myTransacao.FITID;
                    myLancamento.Data_Lancamento = myTransacao.DTPOSTED;
                    myLancamento.Historico = myTransacao.MEMO;
                    myLancamento.Complemento = string.Empty;
                    myLancamento.Valor = (decimal)myTransacao.TRNAMT;
                    // Every entry starts as not imported; the other status properties are left at
                    // their defaults for the caller to set.
                    myLancamento.Importado = false;

                    myLancamentos.Add(myLancamento);
                }
            }
            else if (Path.GetExtension(sArquivo).ToUpper() == ".BBT" && Tipo_Arquivo == eTipo_Arquivo.BB_BBT) //BB_BBT.
            {
                //Carrega no Origem_BBT.
                myOrigem_BBT = new BB.clsBBT();
                myOrigem_BBT.Carregar_Arquivo(sArquivo);

                //Seta o que serão as informações principais do Extrato (Banco e Conta Corrente).
                myBanco = "001";
                myAgencia = myOrigem_BBT.Agencia;
                myConta = myOrigem_BBT.Conta_Corrente.TrimStart(new[] { '0' }); //NA CONCILIAÇÃO JÁ CONSISTE SE O CARACTER 0/ZERO É USADO NO BANCO CONCILIAÇÃO PORQUE EM ALGUNS CASOS E Só QUANDO FOR PROGRAMADO POR UM ANALISTA, VAI GRAVAR A CONTA COM UM ZERO ZERO OU MAIS ZEROS DO QUE O BANCO REALMENTE SUBENTENDE... :(
                // Agencia_Conta is a plain concatenation with no separator, e.g. agency "1234" and
                // account "0056789" give "123456789".
                myAgencia_Conta = myAgencia + myConta;

                //Percorre todos os lançamentos carregados no Origem_BBT (especificamente nas transações).
                foreach (BB.clsTransacao myTransacao in myOrigem_BBT.Transacoes)
                {
                    clsExtrato_Lancamento myLancamento = new clsExtrato_Lancamento();
                    myLancamento.ID = myTransacao.Documento;
                    // The 8-digit day-month-year text is rebuilt as year-month-day, so
                    // DateTime.Parse reads it the same under any culture.
                    myLancamento.Data_Lancamento = DateTime.Parse(CALTARIX.Funcoes.Texto.Pegar_Direita(myTransacao.Data, 4) + "-" + myTransacao.Data.Substring(2, 2) + "-" + CALTARIX.Funcoes.Texto.Pegar_Esquerda(myTransacao.Data, 2));
                    myLancamento.Historico = myTransacao.Historico_Descricao;
                    myLancamento.Complemento = myTransacao.Complemento;
                    // A blank complement becomes origin branch plus batch, e.g. "AG ORIGEM 1234
                    // LOTE 7".
                    if (String.IsNullOrWhiteSpace(myLancamento.Complemento)) myLancamento.Complemento = "AG ORIGEM " + myTransacao.Agencia_Origem + " LOTE " + myTransacao.Lote;

                    // The "en" culture fixes "." as the decimal separator whatever the machine
                    // culture is.
                    var minhaCultura = new CultureInfo("en");
                    // The value text has no separator and its last two digits are cents, e.g.
                    // "000000012345" becomes "0000000123.45", which is 123.45.
                    myLancamento.Valor = Decimal.Parse(CALTARIX.Funcoes.Texto.Pegar_Esquerda(myTransacao.Valor, myTransacao.Valor.Length - 2) + "." + CALTARIX.Funcoes.Texto.Pegar_Direita(myTransacao.Valor, 2), minhaCultura);

                    // Only "D" turns the value negative; every other code stays positive, matching
                    // the OFX TRNAMT sign convention.
                    if (myTransacao.Operacao == "D")    //Débito.
                        myLancamento.Valor = myLancamento.Valor * (-1);

                    myLancamento.Importado = false;

                    myLancamentos.Add(myLancamento);
                }
            }
        }
    }

#endregion Classe responsável por todo o Extrato Bancário.

}

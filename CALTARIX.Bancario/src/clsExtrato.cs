/*
 * Builds one bank statement from a file by picking a parser from the file's extension and the
 * requested type. It then copies the parser's account data and transactions into its own fields
 * and list. It handles two routes, OFX and BBT, and loads only when the extension and the
 * requested type agree; otherwise the object is left unchanged. Each call appends to Lancamentos,
 * so loading twice into one instance mixes both files' entries.
 */
using CALTARIX.Std;
using CALTARIX.Std.Funcoes;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CALTARIX.Bancario
{
    public class clsExtrato
    {
        private string myBanco = string.Empty;
        public string Banco
        {
            get { return myBanco; }
        }

        private string myAgencia_Conta = string.Empty;
        public string Agencia_Conta
        {
            get { return myAgencia_Conta; }
        }

        private string myAgencia = string.Empty;
        public string Agencia
        {
            get { return myAgencia; }
        }

        private string myConta = string.Empty;
        public string Conta
        {
            get { return myConta; }
        }

        /// <summary>
        /// The list is created once and never cleared, so entries from successive Carregar_Arquivo
        /// calls pile up here.
        /// </summary>
        private List<clsExtrato_Lancamento> myLancamentos = new List<clsExtrato_Lancamento>();
        public List<clsExtrato_Lancamento> Lancamentos
        {
            get { return myLancamentos; }
        }

        /// <summary>
        /// Returns the parsed OFX source after an OFX load, and null before one.
        /// </summary>
        public OFX.clsOFX Origem_OFX
        {
            get { return myOrigem_OFX; }
        }

        /// <summary>
        /// Returns the parsed BBT source after a BBT load, and null before one.
        /// </summary>
        public BB.clsBBT Origem_BBT
        {
            get { return myOrigem_BBT; }
        }

        public enum eTipo_Arquivo
        {
            Generico_OFX,
            BB_BBT,
            ITAU_TXT
        }
        public void Carregar_Arquivo(string sArquivo, eTipo_Arquivo Tipo_Arquivo)
        {
            // The extension check ignores case because both sides are upper-cased, so ".ofx" and
            // ".OFX" both match.
            if (System.IO.Path.GetExtension(sArquivo).ToUpper() == ".OFX")
            {
                if (Tipo_Arquivo == eTipo_Arquivo.Generico_OFX)
                {
                    myOrigem_OFX = new OFX.clsOFX();
                    myOrigem_OFX.Carregar_Arquivo(sArquivo);

                    // The OFX route fills only Banco and Agencia_Conta, so Agencia and Conta stay
                    // empty for these statements.
                    myBanco = myOrigem_OFX.Conta_Corrente.BANKID;
                    myAgencia_Conta = myOrigem_OFX.Conta_Corrente.ACCTID;

                    foreach(var ofx_Lancamento in myOrigem_OFX.Transacoes)
                    {
                        clsExtrato_Lancamento ext_Lancamento = new clsExtrato_Lancamento();
                        ext_Lancamento.ID = ofx_Lancamento.FITID;
                        ext_Lancamento.Data_Lancamento = ofx_Lancamento.DTPOSTED;
                        ext_Lancamento.Historico = ofx_Lancamento.MEMO;
                        ext_Lancamento.Complemento = string.Empty;
                        ext_Lancamento.Valor = ofx_Lancamento.TRNAMT;
                        ext_Lancamento.Importado = false;

                        myLancamentos.Add(ext_Lancamento);
                    }

                }
            }
            else if (System.IO.Path.GetExtension(sArquivo).ToUpper() == ".BBT")
            {
                if (Tipo_Arquivo == eTipo_Arquivo.BB_BBT)
                {
                    myOrigem_BBT = new BB.clsBBT();
                    myOrigem_BBT.Carregar_Arquivo(sArquivo);

                    // The bank code is fixed here rather than read from the file.
                    myBanco = "001";
                    myAgencia = myOrigem_BBT.Agencia;
                    // Leading zeros are stripped from the account, which is then joined to the
                    // agency with no separator to form Agencia_Conta.
                    myConta = myOrigem_BBT.Conta_Corrente.TrimStart(new char[] { '0' });
                    myAgencia_Conta = myAgencia + myConta;

                    foreach (var bbt_lancamento in myOrigem_BBT.Transacoes)
                    {
                        clsExtrato_Lancamento ext_Lancamento = new clsExtrato_Lancamento();
                        ext_Lancamento.ID = bbt_lancamento.Documento;
                        // Rearranges the Data text into a year-month-day string before parsing it:
                        // the right four characters, then the characters at index 2 and 3, then
                        // the left two.
                        ext_Lancamento.Data_Lancamento = DateTime.Parse(Textos.Pegar_Direita(bbt_lancamento.Data, 4) + "-" + bbt_lancamento.Data.Substring(2, 2) + "-" + Textos.Pegar_Esquerda(bbt_lancamento.Data, 2));
                        ext_Lancamento.Historico = bbt_lancamento.Historico_Descricao;
                        ext_Lancamento.Complemento = bbt_lancamento.Complemento;
                        // When the file gives no complement, one is made from the origin agency
                        // and batch so the entry still carries some detail.
                        if (string.IsNullOrWhiteSpace(ext_Lancamento.Complemento))
                        {
                            ext_Lancamento.Complemento = "AG ORIGEM " + bbt_lancamento.Agencia_Origem + " LOTE " + bbt_lancamento.Lote;
                        }

                        CultureInfo ci = new CultureInfo("en");
                        // Puts a decimal point before the last two digits of Valor, so "12345"
                        // becomes 123.45. Parsing with the "en" culture makes '.' the separator
                        // whatever the machine's culture is.
                        ext_Lancamento.Valor = double.Parse(Textos.Pegar_Esquerda(bbt_lancamento.Valor, bbt_lancamento.Valor.Length - 2) + "."+ Textos.Pegar_Direita(bbt_lancamento.Valor, 2), ci);
                        // Only operation "D" is negated, so debits come out negative and every
                        // other operation stays positive.
                        if (bbt_lancamento.Operacao == "D")
                            ext_Lancamento.Valor = ext_Lancamento.Valor * -1;

                        ext_Lancamento.Importado = false;
                        myLancamentos.Add(ext_Lancamento);
                    }
                }
            }                
        }

        private OFX.clsOFX myOrigem_OFX = null;
        private BB.clsBBT myOrigem_BBT = null;
    }

}
